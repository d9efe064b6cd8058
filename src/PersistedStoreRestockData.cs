/*
 * Pairs a restock string with the Int32 uNextReplenishTime and converts them between DataContract
 * XML, an untagged file stream and a tagged packet stream. PersistedStore keeps a list of these in
 * eaRestockData. The file methods write and read the string, then the Int32, in a fixed untagged
 * order. The packet reader takes indexes 2 and 3 for the two fields and throws on 0, 1, 4 and 5.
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
    public partial class PersistedStoreRestockData
        : IStructure
    {
        /// <summary>
        /// A null string is omitted from DataContract output, and so is a zero uNextReplenishTime,
        /// because EmitDefaultValue is false on both.
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name = "pchRestockDef", Order = 2, EmitDefaultValue = false)]
        public System.String pchRestockDef;

        [System.ComponentModel.DefaultValue(0), System.Runtime.Serialization.DataMember(Name = "uNextReplenishTime", Order = 3, EmitDefaultValue = false)]
        public System.Int32 uNextReplenishTime;

        public override void Serialize(IFileWriter writer, object state)
        {
            if (writer == null)
            {
                throw new ArgumentNullException("writer");
            }

            // String first, then Int32. Deserialize(IFileReader) reads them in this order with no
            // tags to check against.
            writer.WriteValueString(this.pchRestockDef, null);
            writer.WriteValueInt32(this.uNextReplenishTime, null);
        }

        public override void Deserialize(IFileReader reader, object state)
        {
            if (reader == null)
            {
                throw new ArgumentNullException("reader");
            }

            this.pchRestockDef = reader.ReadValueString(null);
            this.uNextReplenishTime = reader.ReadValueInt32(null);
        }

        public override void Deserialize(IPacketReader reader, object state)
        {
            // A set leading flag rejects the packet outright, so the field reads below always see
            // leadingFlag as false.
            var leadingFlag = reader.ReadNativeBoolean();

            if (leadingFlag == true)
            {
                throw new FormatException();
            }

            // Example: true, index 3, 60, then false sets uNextReplenishTime to 60 and keeps
            // pchRestockDef. A false first flag leaves both fields unchanged.
            while (reader.ReadNativeBoolean() == true)
            {
                var field = reader.ReadNativeInt32Packed();
                // The bound 6 is one past the closing marker at 5. Anything outside 0 to 5 raises
                // FormatException before the switch.
                if (field < 0 || field >= 6)
                {
                    throw new FormatException("invalid field index");
                }

                switch (field)
                {
                    case 0:
                    {
                        throw new InvalidOperationException("cannot serialize PersistedStoreRestockData");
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

                        this.uNextReplenishTime = reader.ReadValueInt32(leadingFlag == false);

                        break;
                    }
                    case 4:
                    {
                        // Index 4 has no member here, so a packet carrying it fails instead of
                        // having the value skipped.
                        throw new InvalidOperationException("cannot serialize eCategory");
                    }
                    case 5:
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
