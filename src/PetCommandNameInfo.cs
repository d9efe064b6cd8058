/*
 * Holds Name, DisplayName and Icon strings with a byte Hidden value, and converts them for
 * data-contract serialization, a positional file format and a packet format that can only be read.
 * The file path writes and reads them in the order Name, DisplayName, Icon, Hidden. Only
 * DisplayName goes through the Reference read and write calls; Name and Icon use the plain string
 * calls. The packet reader accepts field indices 2 to 5, which equal the DataMember Order values.
 */
using System;
using System.Runtime.Serialization;
using Gibbed.Cryptic.FileFormats.Serialization;

namespace Gibbed.StarTrekOnline.Serialization
{
    [DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public partial class PetCommandNameInfo : IStructure
    {
        [DataMember(Name = "Name", Order = 2, EmitDefaultValue = false)]
        public System.String Name;

        [DataMember(Name = "DisplayName", Order = 3, EmitDefaultValue = false)]
        public System.String DisplayName;

        [DataMember(Name = "Icon", Order = 4, EmitDefaultValue = false)]
        public System.String Icon;

        /// <summary>
        /// Held as a Byte rather than a bool. A value of zero is dropped from data-contract output
        /// because EmitDefaultValue is false.
        /// </summary>
        [System.ComponentModel.DefaultValue(0), DataMember(Name = "Hidden", Order = 5, EmitDefaultValue = false)]
        public System.Byte Hidden;

        public PetCommandNameInfo()
        {
        }
        
        /// <summary>
        /// Each Write call here has a matching Read call of the same kind at the same position in
        /// Deserialize. Both the order and the kind, such as Reference for DisplayName, must stay
        /// paired.
        /// </summary>
        public override void Serialize(IFileWriter writer, object state)
        {
            if (writer == null) throw new ArgumentNullException("writer");
            
            writer.WriteValueString(this.Name);
            writer.WriteValueReference(this.DisplayName);
            writer.WriteValueString(this.Icon);
            writer.WriteValueByte(this.Hidden);
        }
        
        public override void Deserialize(IFileReader reader, object state)
        {
            if (reader == null) throw new ArgumentNullException("reader");
            
            this.Name = reader.ReadValueString();
            this.DisplayName = reader.ReadValueReference();
            this.Icon = reader.ReadValueString();
            this.Hidden = reader.ReadValueByte();
        }
        
        public override void Serialize(IPacketWriter writer, object state)
        {
            throw new NotSupportedException();
        }
        
        /// <summary>
        /// Reads a leading flag that must be false, then field records until a presence flag comes
        /// back false. Any value that is not sent keeps its current state.
        /// </summary>
        public override void Deserialize(IPacketReader reader, object state)
        {
            bool leadingFlag = reader.ReadNativeBoolean();
            if (leadingFlag)
            {
                throw new FormatException();
            }

            while (true)
            {
                if (reader.ReadNativeBoolean() == false)
                {
                    break;
                }

                int fieldIndex = reader.ReadNativeInt32Packed();

                // Indices 0 to 6 are in range. Indices 0, 1 and 6 throw InvalidOperationException,
                // which leaves 2 to 5 as the readable fields.
                if (fieldIndex < 0 || fieldIndex >= 7)
                {
                    throw new FormatException("invalid field index");
                }

                switch (fieldIndex)
                {
                    case 0:
                    {
                        throw new System.InvalidOperationException("cannot serialize PetCommandNameInfo");
                    }
                    case 1:
                    {
                        throw new System.InvalidOperationException("cannot serialize {");
                    }
                    case 2:
                    {
                        this.Name = reader.ReadValueString(!leadingFlag);
                        break;
                    }
                    case 3:
                    {
                        // Read with ReadValueReference, matching the way the file path handles
                        // DisplayName.
                        this.DisplayName = reader.ReadValueReference(!leadingFlag);
                        break;
                    }
                    case 4:
                    {
                        this.Icon = reader.ReadValueString(!leadingFlag);
                        break;
                    }
                    case 5:
                    {
                        this.Hidden = reader.ReadValueByte(!leadingFlag);
                        break;
                    }
                    case 6:
                    {
                        throw new System.InvalidOperationException("cannot serialize }");
                    }
                    default:
                    {
                        throw new System.InvalidOperationException("cannot serialize unknown field");
                    }
                }
            }
        }
    }
}
