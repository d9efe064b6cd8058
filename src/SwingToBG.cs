/*
 * Carries a single Int32 member named unused through the binary file writer and reader and the
 * packet reader, with no lists and no DataContract hooks.
 */
using System;
using System.Runtime.Serialization;
using Gibbed.Cryptic.FileFormats;
using Gibbed.Cryptic.FileFormats.Serialization;

namespace Gibbed.StarTrekOnline.Serialization
{
    [DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public partial class SwingToBG : IStructure
    {
        /// <summary>
        /// Order 2 matches packet field index 2, the only index that reads data for this type.
        /// </summary>
        [System.ComponentModel.DefaultValue(0), DataMember(Name = "unused", Order = 2, EmitDefaultValue = false)]
        public System.Int32 unused;

        public override void Serialize(IFileWriter writer, object state)
        {
            if (writer == null)
            {
                throw new ArgumentNullException("writer");
            }

            // The whole file form is this one Int32; Deserialize(IFileReader) reads it back the
            // same way.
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
            // A true leading flag is rejected before any field is read.
            bool leadingFlag = reader.ReadNativeBoolean();
            if (leadingFlag == true)
            {
                throw new FormatException();
            }

            // If the first presence flag is false, the read ends at once and leaves unused
            // unchanged.
            while (reader.ReadNativeBoolean() == true)
            {
                var index = reader.ReadNativeInt32Packed();
                // Indices 0 to 3 are in range, but 0, 1 and 3 throw InvalidOperationException, so
                // a valid stream uses only index 2.
                if (index < 0 || index >= 4)
                {
                    throw new FormatException("invalid field index");
                }

                switch (index)
                {
                    case 0:
                    {
                        throw new InvalidOperationException("cannot serialize SwingToBG");
                    }

                    case 1:
                    {
                        throw new InvalidOperationException("cannot serialize {");
                    }

                    case 2:
                    {
                        // Passes !leadingFlag, which is true here; a repeated index 2 overwrites
                        // the earlier value.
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
