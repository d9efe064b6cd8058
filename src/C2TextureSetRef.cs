/*
 * Holds a reference to a texture library plus a texture set name, and converts it between
 * data-contract members, a positional file stream and a tagged packet stream. The file writer and
 * reader handle the two fields in the same order, with the reference first and the string second.
 * The packet reader accepts fields by index in any order and sets only the fields it meets.
 */
using System;
using System.Runtime.Serialization;
using Gibbed.Cryptic.FileFormats.Serialization;

namespace Gibbed.StarTrekOnline.Serialization
{
    [DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public partial class C2TextureSetRef : IStructure
    {
        /// <summary>
        /// Order values 2 and 4 match the packet indices that fill these members; index 3, between
        /// them, is rejected by the packet reader.
        /// </summary>
        [DataMember(Name = "C2TextureLib", Order = 2, EmitDefaultValue = false)]
        public System.String C2TextureLib;

        [DataMember(Name = "TextureSet", Order = 4, EmitDefaultValue = false)]
        public System.String TextureSet;

        public override void Serialize(IFileWriter writer, object state)
        {
            if (writer == null)
            {
                throw new ArgumentNullException("writer");
            }

            // This member is written as a reference rather than a plain string, so
            // Deserialize(IFileReader) must read it back with ReadValueReference.
            writer.WriteValueReference(this.C2TextureLib, null);
            writer.WriteValueString(this.TextureSet, null);
        }

        public override void Deserialize(IFileReader reader, object state)
        {
            if (reader == null)
            {
                throw new ArgumentNullException("reader");
            }

            this.C2TextureLib = reader.ReadValueReference(null);
            this.TextureSet = reader.ReadValueString(null);
        }

        public override void Deserialize(IPacketReader reader, object state)
        {
            // A true leading flag is rejected outright, so each later leadingFlag == false always
            // passes true.
            var leadingFlag = reader.ReadNativeBoolean();
            if (leadingFlag == true)
            {
                throw new FormatException();
            }

            int index;
            // A false presence flag ends the loop, and any field absent from the stream stays
            // null.
            while (true)
            {
                bool exists = reader.ReadNativeBoolean();
                if (exists == false)
                {
                    break;
                }

                index = reader.ReadNativeInt32Packed();
                // Nine indices, 0 through 8, are in range; for example, 9 throws FormatException.
                if (index < 0 || index >= 9)
                {
                    throw new FormatException("invalid field index");
                }

                switch (index)
                {
                case 0: throw new InvalidOperationException("cannot serialize C2TextureSetRef");
                case 1: throw new InvalidOperationException("cannot serialize {");
                case 2: this.C2TextureLib = reader.ReadValueReference(leadingFlag == false); break;
                // Indices 3, 5, 6 and 7 are in range but map to no field here, so any of them
                // stops the read with InvalidOperationException.
                case 3: throw new InvalidOperationException("cannot serialize hTextureLib");
                case 4: this.TextureSet = reader.ReadValueString(leadingFlag == false); break;
                case 5: throw new InvalidOperationException("cannot serialize pcTextureSet");
                case 6: throw new InvalidOperationException("cannot serialize Channel");
                case 7: throw new InvalidOperationException("cannot serialize pcChannel");
                case 8: throw new InvalidOperationException("cannot serialize }");
                default: throw new InvalidOperationException("cannot serialize unknown field");
                }
            }
        }
    }
}
