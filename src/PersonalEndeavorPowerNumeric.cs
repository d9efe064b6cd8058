/*
 * Pairs a string with a float and a byte, and converts them through data-contract attributes, an
 * untagged file layout written and read in one fixed sequence, and a tagged packet stream. It has
 * no list fields, so unlike the other structures here it needs no serialization callbacks.
 * PersonalEndeavorConfig holds a list of these.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using Gibbed.Cryptic.FileFormats;
using Gibbed.Cryptic.FileFormats.Serialization;
using Attribute = System.Attribute;

namespace Gibbed.StarTrekOnline.Serialization
{
    [DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public class PersonalEndeavorPowerNumeric : IStructure
    {
        /// <summary>
        /// Packet index is Order minus one: Name is 2, ValuePerNumeric 3, ShowAsPercent 4.
        /// </summary>
        [DataMember(Name = "Name", Order = 3, EmitDefaultValue = false)]
        public System.String Name;

        [DefaultValue(0), DataMember(Name = "ValuePerNumeric", Order = 4, EmitDefaultValue = false)]
        public System.Single ValuePerNumeric;

        [DefaultValue(0), DataMember(Name = "ShowAsPercent", Order = 5, EmitDefaultValue = false)]
        public System.Byte ShowAsPercent;

        /// <summary>
        /// Writes string, float, byte in that sequence; Deserialize(IFileReader) must read the same
        /// sequence.
        /// </summary>
        public override void Serialize(IFileWriter writer, object state)
        {
            if (writer == null)
            {
                throw new ArgumentNullException("writer");
            }

            writer.WriteValueString(this.Name, null);
            writer.WriteValueFloat(this.ValuePerNumeric, null);
            writer.WriteValueByte(this.ShowAsPercent, null);
        }

        public override void Deserialize(IFileReader reader, object state)
        {
            if (reader == null)
            {
                throw new ArgumentNullException("reader");
            }

            this.Name = reader.ReadValueString(null);
            this.ValuePerNumeric = reader.ReadValueFloat(null);
            this.ShowAsPercent = reader.ReadValueByte(null);
        }

        /// <summary>
        /// Loops while the continue flag is true, reading a packed index and then that field's
        /// value; fields not sent keep their values.
        /// </summary>
        public override void Deserialize(IPacketReader reader, object state)
        {
            // A true leading flag throws FormatException, so every read below receives true.
            bool leadingFlag = reader.ReadNativeBoolean();
            if (leadingFlag == true)
            {
                throw new FormatException();
            }

            while (reader.ReadNativeBoolean() == true)
            {
                int fieldIndex = reader.ReadNativeInt32Packed();
                // Indices 0 to 5 pass; 0, 1 and 5 throw InvalidOperationException, and only 2, 3
                // and 4 assign a field.
                if (fieldIndex < 0 || fieldIndex >= 6)
                {
                    throw new FormatException("invalid field index");
                }

                switch (fieldIndex)
                {
                    case 0:
                    {
                        throw new InvalidOperationException("cannot serialize PersonalEndeavorPowerNumeric");
                    }

                    case 1:
                    {
                        throw new InvalidOperationException("cannot serialize {");
                    }

                    case 2:
                    {
                        this.Name = reader.ReadValueString(!leadingFlag);
                        break;
                    }

                    case 3:
                    {
                        this.ValuePerNumeric = reader.ReadValueFloat(!leadingFlag);
                        break;
                    }

                    case 4:
                    {
                        this.ShowAsPercent = reader.ReadValueByte(!leadingFlag);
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
