/*
 * Holds one float array, Near, and moves it between data-contract members, a positional file
 * stream and a tagged packet stream. The writer and both readers all pass an element count of 3.
 * In the packet stream only index 3 fills Near, and the other in-range indices throw.
 */
using System;
using System.Runtime.Serialization;
using Gibbed.Cryptic.FileFormats.Serialization;

namespace Gibbed.StarTrekOnline.Serialization
{
    [DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public partial class CachedFrameTargetNode : IStructure
    {
        [DataMember(Name = "Near", Order = 3, EmitDefaultValue = false)]
        public System.Single[] Near;

        public override void Serialize(IFileWriter writer, object state)
        {
            if (writer == null)
            {
                throw new ArgumentNullException("writer");
            }

            // Both readers pass the same count of 3, so the writer and readers agree on how many
            // floats make up Near.
            writer.WriteArrayFloat(this.Near, 3, null);
        }

        public override void Deserialize(IFileReader reader, object state)
        {
            if (reader == null)
            {
                throw new ArgumentNullException("reader");
            }

            this.Near = reader.ReadArrayFloat(3, null);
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
                // Indices 0 through 4 are in range, and only index 3 sets Near.
                if (index < 0 || index >= 5)
                {
                    throw new FormatException("invalid field index");
                }

                switch (index)
                {
                case 0: throw new InvalidOperationException("cannot serialize CachedFrameTargetNode");
                case 1: throw new InvalidOperationException("cannot serialize {");
                // Index 2 throws InvalidOperationException, as do indices 0, 1 and 4.
                case 2: throw new InvalidOperationException("cannot serialize Node");
                case 3: this.Near = reader.ReadArrayFloat(3, leadingFlag == false); break;
                case 4: throw new InvalidOperationException("cannot serialize }");
                default: throw new InvalidOperationException("cannot serialize unknown field");
                }
            }
        }
    }
}
