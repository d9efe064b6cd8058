/*
 * Holds four fields (bin, lastDigits, a digit count and expireDate) and moves them between
 * data-contract members, a positional file stream and a tagged packet stream. The file methods
 * handle the fields in a fixed order, with one Int32 placed between strings, and reading must
 * mirror writing. The packet reader takes fields by index in any order until it reads a false
 * presence flag.
 */
using System;
using System.Runtime.Serialization;
using Gibbed.Cryptic.FileFormats.Serialization;

namespace Gibbed.StarTrekOnline.Serialization
{
    [DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public partial class CachedCreditCard : IStructure
    {
        [DataMember(Name = "bin", Order = 2, EmitDefaultValue = false)]
        public System.String bin;

        [DataMember(Name = "lastDigits", Order = 3, EmitDefaultValue = false)]
        public System.String lastDigits;

        /// <summary>
        /// DefaultValue(0) together with EmitDefaultValue = false means a zero count is left out of
        /// data-contract output, and the field stays 0 when read back.
        /// </summary>
        [System.ComponentModel.DefaultValue(0), DataMember(Name = "numDigits", Order = 4, EmitDefaultValue = false)]
        public System.Int32 numDigits;

        [DataMember(Name = "expireDate", Order = 5, EmitDefaultValue = false)]
        public System.String expireDate;

        public override void Serialize(IFileWriter writer, object state)
        {
            if (writer == null)
            {
                throw new ArgumentNullException("writer");
            }

            writer.WriteValueString(this.bin, null);
            writer.WriteValueString(this.lastDigits, null);
            // numDigits is the only non-string field and sits third, so the file reader must read
            // it right after two strings.
            writer.WriteValueInt32(this.numDigits, null);
            writer.WriteValueString(this.expireDate, null);
        }

        public override void Deserialize(IFileReader reader, object state)
        {
            if (reader == null)
            {
                throw new ArgumentNullException("reader");
            }

            this.bin = reader.ReadValueString(null);
            this.lastDigits = reader.ReadValueString(null);
            this.numDigits = reader.ReadValueInt32(null);
            this.expireDate = reader.ReadValueString(null);
        }

        public override void Deserialize(IPacketReader reader, object state)
        {
            // Any leading flag other than false throws FormatException before any field is read.
            var leadingFlag = reader.ReadNativeBoolean();
            if (leadingFlag == true)
            {
                throw new FormatException();
            }

            int index;
            while (true)
            {
                bool exists = reader.ReadNativeBoolean();
                if (exists == false)
                {
                    break;
                }

                index = reader.ReadNativeInt32Packed();
                // Indices 0 through 6 are in range, and fields sit at 2 through 5; for example,
                // index 4 sets numDigits.
                if (index < 0 || index >= 7)
                {
                    throw new FormatException("invalid field index");
                }

                switch (index)
                {
                // Indices 0, 1 and 6 name no field here and throw InvalidOperationException.
                case 0: throw new InvalidOperationException("cannot serialize CachedCreditCard");
                case 1: throw new InvalidOperationException("cannot serialize {");
                case 2: this.bin = reader.ReadValueString(leadingFlag == false); break;
                case 3: this.lastDigits = reader.ReadValueString(leadingFlag == false); break;
                // If an index appears twice in one stream, the later value overwrites the earlier
                // one.
                case 4: this.numDigits = reader.ReadValueInt32(leadingFlag == false); break;
                case 5: this.expireDate = reader.ReadValueString(leadingFlag == false); break;
                case 6: throw new InvalidOperationException("cannot serialize }");
                default: throw new InvalidOperationException("cannot serialize unknown field");
                }
            }
        }
    }
}
