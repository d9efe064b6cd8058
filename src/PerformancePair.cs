/*
 * Holds a name/value pair of strings and converts it between DataContract XML, an untagged file
 * stream and a tagged packet stream. The file methods write Name then Value with no tags, so the
 * two calls must stay in that order on both sides. The packet reader loops over flagged (index,
 * value) pairs, setting Name for index 2 and Value for index 3. Indexes 0, 1 and 4 are markers
 * that throw.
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
    public partial class PerformancePair
        : IStructure
    {
        /// <summary>
        /// With EmitDefaultValue false, a null Name or Value is left out of DataContract output and
        /// comes back as null.
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name = "Name", Order = 2, EmitDefaultValue = false)]
        public System.String Name;

        [System.Runtime.Serialization.DataMember(Name = "Value", Order = 3, EmitDefaultValue = false)]
        public System.String Value;

        public override void Serialize(IFileWriter writer, object state)
        {
            if (writer == null)
            {
                throw new ArgumentNullException("writer");
            }

            // Both values are strings written by the same call, so swapping these lines would
            // cause no read error, only Name and Value exchanged.
            writer.WriteValueString(this.Name, null);
            writer.WriteValueString(this.Value, null);
        }

        public override void Deserialize(IFileReader reader, object state)
        {
            if (reader == null)
            {
                throw new ArgumentNullException("reader");
            }

            this.Name = reader.ReadValueString(null);
            this.Value = reader.ReadValueString(null);
        }

        public override void Deserialize(IPacketReader reader, object state)
        {
            // A set leading flag rejects the whole packet before any field is read, so leadingFlag is
            // always false past this check.
            var leadingFlag = reader.ReadNativeBoolean();

            if (leadingFlag == true)
            {
                throw new FormatException();
            }

            // Example: true, index 3, x, then false sets Value to x and leaves Name null on a new
            // object. Fields can arrive in any order, and a repeated index keeps the last value.
            while (reader.ReadNativeBoolean() == true)
            {
                var field = reader.ReadNativeInt32Packed();
                // The bound 5 is one past the closing marker at 4. Out-of-range input raises
                // FormatException, while 0, 1 and 4 reach the switch and raise
                // InvalidOperationException.
                if (field < 0 || field >= 5)
                {
                    throw new FormatException("invalid field index");
                }

                switch (field)
                {
                    case 0:
                    {
                        throw new InvalidOperationException("cannot serialize PerformancePair");
                    }
                    case 1:
                    {
                        throw new InvalidOperationException("cannot serialize {");
                    }
                    case 2:
                    {

                        // leadingFlag is always false here, so true is passed to the reader.
                        this.Name = reader.ReadValueString(leadingFlag == false);

                        break;
                    }
                    case 3:
                    {

                        this.Value = reader.ReadValueString(leadingFlag == false);

                        break;
                    }
                    case 4:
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
