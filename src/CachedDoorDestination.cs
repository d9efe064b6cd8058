/*
 * Holds a nested WorldInteractionPropertyEntry, an Int32 expiry value and a DoorKey string, and
 * moves them between data-contract members, a positional file stream and a tagged packet stream.
 * The file writer and reader both handle Entry, then uiExpireTime, then DoorKey. The nested entry
 * goes through the structure helpers with true as the first argument in every call, in the file
 * and packet paths alike.
 */
using System;
using System.Runtime.Serialization;
using Gibbed.Cryptic.FileFormats.Serialization;

namespace Gibbed.StarTrekOnline.Serialization
{
    [DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public partial class CachedDoorDestination : IStructure
    {
        [DataMember(Name = "Entry", Order = 2, EmitDefaultValue = false)]
        public WorldInteractionPropertyEntry Entry;

        [System.ComponentModel.DefaultValue(0), DataMember(Name = "uiExpireTime", Order = 3, EmitDefaultValue = false)]
        public System.Int32 uiExpireTime;

        [DataMember(Name = "DoorKey", Order = 4, EmitDefaultValue = false)]
        public System.String DoorKey;

        public override void Serialize(IFileWriter writer, object state)
        {
            if (writer == null)
            {
                throw new ArgumentNullException("writer");
            }

            // Both readers pass the same true as the first argument when reading Entry back.
            writer.WriteValueStructure(this.Entry, true, null);
            writer.WriteValueInt32(this.uiExpireTime, null);
            writer.WriteValueString(this.DoorKey, null);
        }

        public override void Deserialize(IFileReader reader, object state)
        {
            if (reader == null)
            {
                throw new ArgumentNullException("reader");
            }

            // The nested entry is read first, so its own fields are consumed from the stream
            // before uiExpireTime.
            this.Entry = reader.ReadValueStructure<WorldInteractionPropertyEntry>(true, null);
            this.uiExpireTime = reader.ReadValueInt32(null);
            this.DoorKey = reader.ReadValueString(null);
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
                bool exists = reader.ReadNativeBoolean();
                if (exists == false)
                {
                    break;
                }

                index = reader.ReadNativeInt32Packed();
                // Indices 0 through 5 are in range: 2 sets Entry, 3 sets uiExpireTime and 4 sets
                // DoorKey.
                if (index < 0 || index >= 6)
                {
                    throw new FormatException("invalid field index");
                }

                switch (index)
                {
                // Indices 0, 1 and 5 have no field and throw InvalidOperationException.
                case 0: throw new InvalidOperationException("cannot serialize CachedDoorDestination");
                case 1: throw new InvalidOperationException("cannot serialize {");
                // Entry is assigned whatever the structure read returns, replacing any prior
                // value.
                case 2: this.Entry = reader.ReadValueStructure<WorldInteractionPropertyEntry>(true, leadingFlag == false); break;
                case 3: this.uiExpireTime = reader.ReadValueInt32(leadingFlag == false); break;
                case 4: this.DoorKey = reader.ReadValueString(leadingFlag == false); break;
                case 5: throw new InvalidOperationException("cannot serialize }");
                default: throw new InvalidOperationException("cannot serialize unknown field");
                }
            }
        }
    }
}
