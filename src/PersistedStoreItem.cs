/*
 * Describes one inventory entry: a restock string and four Int32 values (UID, uSeed, uExpireTime,
 * iRewardIndex). It converts between DataContract XML, an untagged file stream and a tagged packet
 * stream. PersistedStore holds these in eaInventory and passes this type to its list reads and
 * writes. The file methods handle the five values in one fixed order, and the packet reader fills
 * them from flagged (index, value) pairs in any order.
 */
using System;
using Gibbed.Cryptic.FileFormats;
using Gibbed.Cryptic.FileFormats.Serialization;
using Gibbed.Cryptic.FileFormats.Serialization.Serializers;
using Gibbed.StarTrekOnline.FileFormats;
using Gibbed.StarTrekOnline.FileFormats.Serialization.Polymorphics;
using Gibbed.StarTrekOnline.Serialization;
using Gibbed.StarTrekOnline.Serialization.Polymorphics;

namespace Gibbed.StarTrekOnline.Serialization
{
    [System.Runtime.Serialization.DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public partial class PersistedStoreItem
        : IStructure
    {
        /// <summary>
        /// Handled with the plain String calls, whereas PersistedStore uses the Reference calls for
        /// its hStoreDef.
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name = "pchRestockDef", Order = 2, EmitDefaultValue = false)]
        public System.String pchRestockDef;

        /// <summary>
        /// Zero is omitted from DataContract output because EmitDefaultValue is false, and it reads
        /// back as 0. The same applies to the three Int32 fields after this one.
        /// </summary>
        [System.ComponentModel.DefaultValue(0), System.Runtime.Serialization.DataMember(Name = "UID", Order = 3, EmitDefaultValue = false)]
        public System.Int32 UID;

        [System.ComponentModel.DefaultValue(0), System.Runtime.Serialization.DataMember(Name = "uSeed", Order = 4, EmitDefaultValue = false)]
        public System.Int32 uSeed;

        [System.ComponentModel.DefaultValue(0), System.Runtime.Serialization.DataMember(Name = "uExpireTime", Order = 5, EmitDefaultValue = false)]
        public System.Int32 uExpireTime;

        [System.ComponentModel.DefaultValue(0), System.Runtime.Serialization.DataMember(Name = "iRewardIndex", Order = 6, EmitDefaultValue = false)]
        public System.Int32 iRewardIndex;

        public override void Serialize(IFileWriter writer, object state)
        {
            if (writer == null)
            {
                throw new ArgumentNullException("writer");
            }

            // The order pchRestockDef, UID, uSeed, uExpireTime, iRewardIndex must match
            // Deserialize(IFileReader). The four Int32 writes use the same call, so a swap among
            // them would give no read error, only misplaced values.
            writer.WriteValueString(this.pchRestockDef, null);
            writer.WriteValueInt32(this.UID, null);
            writer.WriteValueInt32(this.uSeed, null);
            writer.WriteValueInt32(this.uExpireTime, null);
            writer.WriteValueInt32(this.iRewardIndex, null);
        }

        public override void Deserialize(IFileReader reader, object state)
        {
            if (reader == null)
            {
                throw new ArgumentNullException("reader");
            }

            // Reads the five values in the same order Serialize writes them, because nothing in
            // the stream identifies them.
            this.pchRestockDef = reader.ReadValueString(null);
            this.UID = reader.ReadValueInt32(null);
            this.uSeed = reader.ReadValueInt32(null);
            this.uExpireTime = reader.ReadValueInt32(null);
            this.iRewardIndex = reader.ReadValueInt32(null);
        }

        public override void Deserialize(IPacketReader reader, object state)
        {
            // Packets whose leading flag is set are refused outright, so leadingFlag is false for
            // each field read.
            var leadingFlag = reader.ReadNativeBoolean();

            if (leadingFlag == true)
            {
                throw new FormatException();
            }

            // Example: true, index 6, 2, then false sets iRewardIndex to 2 and leaves the other
            // four fields as they were. A repeated index keeps the last value.
            while (reader.ReadNativeBoolean() == true)
            {
                var field = reader.ReadNativeInt32Packed();
                // The range is 0 to 9. Data sits at 2 to 6, following DataMember Order, and 0, 1,
                // 7, 8 and 9 throw InvalidOperationException in the switch.
                if (field < 0 || field >= 10)
                {
                    throw new FormatException("invalid field index");
                }

                switch (field)
                {
                    case 0:
                    {
                        throw new InvalidOperationException("cannot serialize PersistedStoreItem");
                    }
                    case 1:
                    {
                        throw new InvalidOperationException("cannot serialize {");
                    }
                    case 2:
                    {

                        this.pchRestockDef = reader.ReadValueString(leadingFlag == false);

                        break;
                    }
                    case 3:
                    {

                        this.UID = reader.ReadValueInt32(leadingFlag == false);

                        break;
                    }
                    case 4:
                    {

                        this.uSeed = reader.ReadValueInt32(leadingFlag == false);

                        break;
                    }
                    case 5:
                    {

                        this.uExpireTime = reader.ReadValueInt32(leadingFlag == false);

                        break;
                    }
                    case 6:
                    {

                        this.iRewardIndex = reader.ReadValueInt32(leadingFlag == false);

                        break;
                    }
                    case 7:
                    {
                        // Indexes 7 and 8 name values with no member in this class, so a packet
                        // carrying either is rejected rather than having the value skipped.
                        throw new InvalidOperationException("cannot serialize hStoreItemDef");
                    }
                    case 8:
                    {
                        throw new InvalidOperationException("cannot serialize pchStoreItemName");
                    }
                    case 9:
                    {
                        throw new InvalidOperationException("cannot serialize }");
                    }
                    default:
                    {
                        throw new InvalidOperationException("cannot serialize unknown field");
                    }
                }
            }
        }
    }
}
