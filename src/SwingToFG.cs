/*
 * Moves one 32-bit integer field between a record object and three forms: the file form, the XML
 * form given by its data contract attributes, and a packet form. Serialize and the file
 * Deserialize handle the single value in matching order. The packet reader takes a false leading
 * flag, then loops over flagged, packed field indexes until a false flag, assigning only index 2
 * and throwing on any other. A packet with no fields leaves the field at whatever value the record
 * already held.
 */
using System;
using System.Runtime.Serialization;
using Gibbed.Cryptic.FileFormats;
using Gibbed.Cryptic.FileFormats.Serialization;

namespace Gibbed.StarTrekOnline.Serialization
{
    [DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public partial class SwingToFG : IStructure
    {
        /// <summary>
        /// EmitDefaultValue false drops the element from the XML when the value is 0.
        /// </summary>
        [System.ComponentModel.DefaultValue(0), DataMember(Name = "unused", Order = 2, EmitDefaultValue = false)]
        public System.Int32 unused;

        /// <summary>
        /// Same layout as the background counterpart: a single 32-bit integer and nothing else.
        /// </summary>
        public override void Serialize(IFileWriter writer, object state)
        {
            if (writer == null)
            {
                throw new ArgumentNullException("writer");
            }

            writer.WriteValueInt32(this.unused);
        }

        public override void Deserialize(IFileReader reader, object state)
        {
            if (reader == null)
            {
                throw new ArgumentNullException("reader");
            }

            this.unused = reader.ReadValueInt32();
        }

        public override void Deserialize(IPacketReader reader, object state)
        {
            // A true leading flag is refused, so reads below are always done as required.
            bool leadingFlag = reader.ReadNativeBoolean();
            if (leadingFlag == true)
            {
                throw new FormatException();
            }

            while (reader.ReadNativeBoolean() == true)
            {
                var index = reader.ReadNativeInt32Packed();
                // Four indexes exist; values outside 0 to 3 are treated as corrupt input.
                if (index < 0 || index >= 4)
                {
                    throw new FormatException("invalid field index");
                }

                switch (index)
                {
                    // Index 2 is the only data field; name and brace markers throw.
                    case 0:
                    {
                        throw new InvalidOperationException("cannot serialize SwingToFG");
                    }

                    case 1:
                    {
                        throw new InvalidOperationException("cannot serialize {");
                    }

                    case 2:
                    {
                        // If index 2 appears more than once in a packet, each read overwrites the
                        // field, so the last value wins.
                        this.unused = reader.ReadValueInt32(!leadingFlag);
                        break;
                    }

                    case 3:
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
