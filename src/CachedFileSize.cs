/*
 * Records a file name together with an Int64 size, and moves the pair between data-contract
 * members, a positional file stream and a tagged packet stream. The file methods write and read
 * FileName before Size. The packet reader sets whichever of the two fields the stream tags, in any
 * order.
 */
using System;
using System.Runtime.Serialization;
using Gibbed.Cryptic.FileFormats.Serialization;

namespace Gibbed.StarTrekOnline.Serialization
{
    [DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public partial class CachedFileSize : IStructure
    {
        [DataMember(Name = "FileName", Order = 2, EmitDefaultValue = false)]
        public System.String FileName;

        /// <summary>
        /// Int64 lets sizes above Int32.MaxValue (2147483647) fit, and a size of zero is dropped
        /// from data-contract output by EmitDefaultValue = false.
        /// </summary>
        [System.ComponentModel.DefaultValue(0), DataMember(Name = "Size", Order = 3, EmitDefaultValue = false)]
        public System.Int64 Size;

        public override void Serialize(IFileWriter writer, object state)
        {
            if (writer == null)
            {
                throw new ArgumentNullException("writer");
            }

            writer.WriteValueString(this.FileName, null);
            // Size is written after FileName, and Deserialize(IFileReader) reads the two fields in
            // that same order.
            writer.WriteValueInt64(this.Size, null);
        }

        public override void Deserialize(IFileReader reader, object state)
        {
            if (reader == null)
            {
                throw new ArgumentNullException("reader");
            }

            this.FileName = reader.ReadValueString(null);
            this.Size = reader.ReadValueInt64(null);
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
                // Only indices 0 through 4 pass this check; FileName is at 2 and Size is at 3.
                if (index < 0 || index >= 5)
                {
                    throw new FormatException("invalid field index");
                }

                switch (index)
                {
                // Indices 0, 1 and 4 name no field and throw InvalidOperationException.
                case 0: throw new InvalidOperationException("cannot serialize CachedFileSize");
                case 1: throw new InvalidOperationException("cannot serialize {");
                case 2: this.FileName = reader.ReadValueString(leadingFlag == false); break;
                case 3: this.Size = reader.ReadValueInt64(leadingFlag == false); break;
                case 4: throw new InvalidOperationException("cannot serialize }");
                default: throw new InvalidOperationException("cannot serialize unknown field");
                }
            }
        }
    }
}
