/*
 * Pairs two strings, a texture input and a texture name, and moves them between data-contract
 * members, a positional file stream and a tagged packet stream. File writing and reading both go
 * TextureInput then TextureName, and they must keep that shared order. The packet reader loops
 * over index-tagged fields until it reads a false presence flag, setting only the fields it finds.
 */
using System;
using System.Runtime.Serialization;
using Gibbed.Cryptic.FileFormats.Serialization;

namespace Gibbed.StarTrekOnline.Serialization
{
    [DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public partial class C2TextureValue : IStructure
    {
        /// <summary>
        /// Order values 2 and 4 equal the packet indices that fill TextureInput and TextureName.
        /// </summary>
        [DataMember(Name = "TextureInput", Order = 2, EmitDefaultValue = false)]
        public System.String TextureInput;

        [DataMember(Name = "TextureName", Order = 4, EmitDefaultValue = false)]
        public System.String TextureName;

        public override void Serialize(IFileWriter writer, object state)
        {
            if (writer == null)
            {
                throw new ArgumentNullException("writer");
            }

            writer.WriteValueString(this.TextureInput, null);
            writer.WriteValueString(this.TextureName, null);
        }

        public override void Deserialize(IFileReader reader, object state)
        {
            if (reader == null)
            {
                throw new ArgumentNullException("reader");
            }

            this.TextureInput = reader.ReadValueString(null);
            this.TextureName = reader.ReadValueString(null);
        }

        public override void Deserialize(IPacketReader reader, object state)
        {
            // A true leading flag throws FormatException at once, so every field read below
            // receives true.
            var leadingFlag = reader.ReadNativeBoolean();
            if (leadingFlag == true)
            {
                throw new FormatException();
            }

            int index;
            while (true)
            {
                // Fields may arrive in any order, and a repeated index overwrites the earlier
                // value.
                bool exists = reader.ReadNativeBoolean();
                if (exists == false)
                {
                    break;
                }

                index = reader.ReadNativeInt32Packed();
                // Valid indices run from 0 to 7; for example, 8 throws FormatException.
                if (index < 0 || index >= 8)
                {
                    throw new FormatException("invalid field index");
                }

                switch (index)
                {
                case 0: throw new InvalidOperationException("cannot serialize C2TextureValue");
                case 1: throw new InvalidOperationException("cannot serialize {");
                case 2: this.TextureInput = reader.ReadValueString(leadingFlag == false); break;
                // Indices 3, 5 and 6 are in range but carry no field here, so they throw
                // InvalidOperationException instead of being skipped.
                case 3: throw new InvalidOperationException("cannot serialize pcTextureInput");
                case 4: this.TextureName = reader.ReadValueString(leadingFlag == false); break;
                case 5: throw new InvalidOperationException("cannot serialize TexName");
                case 6: throw new InvalidOperationException("cannot serialize pcTextureName");
                case 7: throw new InvalidOperationException("cannot serialize }");
                default: throw new InvalidOperationException("cannot serialize unknown field");
                }
            }
        }
    }
}
