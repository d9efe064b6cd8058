/*
 * Holds one tab entry (two Int32 values and a Byte) and has no lists, so unlike its neighbours it
 * has no constructor or DataContract hooks. The binary file path writes and reads TabID, TabIndex
 * and Visible in that fixed order; the packet path fills them by field indices 2, 3 and 4,
 * matching each DataMember Order.
 */
using System;
using System.Runtime.Serialization;
using Gibbed.Cryptic.FileFormats;
using Gibbed.Cryptic.FileFormats.Serialization;

namespace Gibbed.StarTrekOnline.Serialization
{
    [DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public partial class SWMTabbedItemState : IStructure
    {
        [System.ComponentModel.DefaultValue(0), DataMember(Name = "TabID", Order = 2, EmitDefaultValue = false)]
        public System.Int32 TabID;

        [System.ComponentModel.DefaultValue(0), DataMember(Name = "TabIndex", Order = 3, EmitDefaultValue = false)]
        public System.Int32 TabIndex;

        /// <summary>
        /// Declared as a Byte, not a bool; the file path writes it with WriteValueByte and both
        /// read paths use ReadValueByte.
        /// </summary>
        [System.ComponentModel.DefaultValue(0), DataMember(Name = "Visible", Order = 4, EmitDefaultValue = false)]
        public System.Byte Visible;

        public override void Serialize(IFileWriter writer, object state)
        {
            if (writer == null)
            {
                throw new ArgumentNullException("writer");
            }

            // Deserialize(IFileReader) expects this exact sequence; any change to the types or the
            // order here must be mirrored there.
            writer.WriteValueInt32(this.TabID);
            writer.WriteValueInt32(this.TabIndex);
            writer.WriteValueByte(this.Visible);
        }

        public override void Deserialize(IFileReader reader, object state)
        {
            if (reader == null)
            {
                throw new ArgumentNullException("reader");
            }

            this.TabID = reader.ReadValueInt32();
            this.TabIndex = reader.ReadValueInt32();
            this.Visible = reader.ReadValueByte();
        }

        public override void Deserialize(IPacketReader reader, object state)
        {
            bool leadingFlag = reader.ReadNativeBoolean();
            if (leadingFlag == true)
            {
                throw new FormatException();
            }

            // Reads until a presence flag is false; for example, a stream that names only index 4
            // sets Visible and leaves TabID and TabIndex unchanged.
            while (reader.ReadNativeBoolean() == true)
            {
                var index = reader.ReadNativeInt32Packed();
                // Indices 0 to 5 are in range, but 0, 1 and 5 throw InvalidOperationException, so
                // a valid stream uses only 2, 3 and 4.
                if (index < 0 || index >= 6)
                {
                    throw new FormatException("invalid field index");
                }

                switch (index)
                {
                    case 0:
                    {
                        throw new InvalidOperationException("cannot serialize SWMTabbedItemState");
                    }

                    case 1:
                    {
                        throw new InvalidOperationException("cannot serialize {");
                    }

                    case 2:
                    {
                        this.TabID = reader.ReadValueInt32(!leadingFlag);
                        break;
                    }

                    case 3:
                    {
                        this.TabIndex = reader.ReadValueInt32(!leadingFlag);
                        break;
                    }

                    case 4:
                    {
                        this.Visible = reader.ReadValueByte(!leadingFlag);
                        break;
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
