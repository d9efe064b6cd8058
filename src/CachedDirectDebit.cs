/*
 * Holds three strings (Account, bankSortCode and ribCode) and moves them between data-contract
 * members, a positional file stream and a tagged packet stream. The file writer and reader process
 * the three strings in one shared order. The packet reader assigns each string by its tagged index
 * until a false presence flag ends the record.
 */
using System;
using System.Runtime.Serialization;
using Gibbed.Cryptic.FileFormats.Serialization;

namespace Gibbed.StarTrekOnline.Serialization
{
    [DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public partial class CachedDirectDebit : IStructure
    {
        [DataMember(Name = "Account", Order = 2, EmitDefaultValue = false)]
        public System.String Account;

        [DataMember(Name = "bankSortCode", Order = 3, EmitDefaultValue = false)]
        public System.String bankSortCode;

        [DataMember(Name = "ribCode", Order = 4, EmitDefaultValue = false)]
        public System.String ribCode;

        public override void Serialize(IFileWriter writer, object state)
        {
            if (writer == null)
            {
                throw new ArgumentNullException("writer");
            }

            // The order Account, bankSortCode, ribCode must match Deserialize(IFileReader), since
            // nothing in the file stream marks which string is which.
            writer.WriteValueString(this.Account, null);
            writer.WriteValueString(this.bankSortCode, null);
            writer.WriteValueString(this.ribCode, null);
        }

        public override void Deserialize(IFileReader reader, object state)
        {
            if (reader == null)
            {
                throw new ArgumentNullException("reader");
            }

            this.Account = reader.ReadValueString(null);
            this.bankSortCode = reader.ReadValueString(null);
            this.ribCode = reader.ReadValueString(null);
        }

        public override void Deserialize(IPacketReader reader, object state)
        {
            var leadingFlag = reader.ReadNativeBoolean();
            if (leadingFlag == true)
            {
                throw new FormatException();
            }

            int index;
            while (true)
            {
                // The loop ends on a false presence flag; if the stream ends at once, nothing is
                // set and all three fields keep their prior values.
                bool exists = reader.ReadNativeBoolean();
                if (exists == false)
                {
                    break;
                }

                index = reader.ReadNativeInt32Packed();
                // Only indices 0 through 5 pass this check, and the fields sit at 2, 3 and 4,
                // matching their DataMember Order values.
                if (index < 0 || index >= 6)
                {
                    throw new FormatException("invalid field index");
                }

                switch (index)
                {
                // Indices 0, 1 and 5 have no field here and throw InvalidOperationException.
                case 0: throw new InvalidOperationException("cannot serialize CachedDirectDebit");
                case 1: throw new InvalidOperationException("cannot serialize {");
                case 2: this.Account = reader.ReadValueString(leadingFlag == false); break;
                case 3: this.bankSortCode = reader.ReadValueString(leadingFlag == false); break;
                case 4: this.ribCode = reader.ReadValueString(leadingFlag == false); break;
                case 5: throw new InvalidOperationException("cannot serialize }");
                default: throw new InvalidOperationException("cannot serialize unknown field");
                }
            }
        }
    }
}
