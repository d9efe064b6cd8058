/*
 * Holds two byte values, Camera and LoS, and moves them between data-contract members, a
 * positional file stream and a tagged packet stream. The file methods handle Camera then LoS as
 * single bytes. The packet reader sets these two by index and throws on the other in-range
 * indices.
 */
using System;
using System.Runtime.Serialization;
using Gibbed.Cryptic.FileFormats.Serialization;

namespace Gibbed.StarTrekOnline.Serialization
{
    [DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public partial class CachedFrameTargetLoS : IStructure
    {
        /// <summary>
        /// Order values 4 and 5 match packet indices 4 and 5, while indices 2 and 3 have no field
        /// in this class.
        /// </summary>
        [System.ComponentModel.DefaultValue(0), DataMember(Name = "Camera", Order = 4, EmitDefaultValue = false)]
        public System.Byte Camera;

        [System.ComponentModel.DefaultValue(0), DataMember(Name = "LoS", Order = 5, EmitDefaultValue = false)]
        public System.Byte LoS;

        public override void Serialize(IFileWriter writer, object state)
        {
            if (writer == null)
            {
                throw new ArgumentNullException("writer");
            }

            // Two bytes are written in the order Camera, LoS, and the file reader must take them
            // in that same order.
            writer.WriteValueByte(this.Camera, null);
            writer.WriteValueByte(this.LoS, null);
        }

        public override void Deserialize(IFileReader reader, object state)
        {
            if (reader == null)
            {
                throw new ArgumentNullException("reader");
            }

            this.Camera = reader.ReadValueByte(null);
            this.LoS = reader.ReadValueByte(null);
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
                // Indices 0 through 6 are in range; for example, 7 throws FormatException.
                if (index < 0 || index >= 7)
                {
                    throw new FormatException("invalid field index");
                }

                switch (index)
                {
                case 0: throw new InvalidOperationException("cannot serialize CachedFrameTargetLoS");
                case 1: throw new InvalidOperationException("cannot serialize {");
                // Indices 2 and 3 are in range but throw InvalidOperationException, so a packet
                // that tags either one fails the whole read.
                case 2: throw new InvalidOperationException("cannot serialize Entity");
                case 3: throw new InvalidOperationException("cannot serialize Node");
                case 4: this.Camera = reader.ReadValueByte(leadingFlag == false); break;
                case 5: this.LoS = reader.ReadValueByte(leadingFlag == false); break;
                case 6: throw new InvalidOperationException("cannot serialize }");
                default: throw new InvalidOperationException("cannot serialize unknown field");
                }
            }
        }
    }
}
