/*
 * Pairs a Category string with a float BolsterBonus and converts them for data-contract
 * serialization, a positional file format and a packet format that can only be read. Zero or null
 * values are left out of data-contract output because EmitDefaultValue is false. The file path
 * handles Category first and BolsterBonus second, and the packet reader accepts indices 2 and 3,
 * which equal the DataMember Order values.
 */
using System;
using System.Runtime.Serialization;
using Gibbed.Cryptic.FileFormats.Serialization;

namespace Gibbed.StarTrekOnline.Serialization
{
    [DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public partial class PetCategory : IStructure
    {
        [DataMember(Name = "Category", Order = 2, EmitDefaultValue = false)]
        public System.String Category;

        /// <summary>
        /// Held as a Single and passed to the Float read and write calls on every path.
        /// </summary>
        [System.ComponentModel.DefaultValue(0), DataMember(Name = "BolsterBonus", Order = 3, EmitDefaultValue = false)]
        public System.Single BolsterBonus;

        public PetCategory()
        {
        }
        
        /// <summary>
        /// Category is written before BolsterBonus. Deserialize reads them in the same order, so
        /// the two methods must change together.
        /// </summary>
        public override void Serialize(IFileWriter writer, object state)
        {
            if (writer == null) throw new ArgumentNullException("writer");
            
            writer.WriteValueString(this.Category);
            writer.WriteValueFloat(this.BolsterBonus);
        }
        
        public override void Deserialize(IFileReader reader, object state)
        {
            if (reader == null) throw new ArgumentNullException("reader");
            
            this.Category = reader.ReadValueString();
            this.BolsterBonus = reader.ReadValueFloat();
        }
        
        public override void Serialize(IPacketWriter writer, object state)
        {
            throw new NotSupportedException();
        }
        
        /// <summary>
        /// Rejects a set leading flag, then reads indexed field records until a presence flag comes
        /// back false. Any field that is not sent keeps its current value.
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

                // Indices 0 to 4 are in range. Only 2 (Category) and 3 (BolsterBonus) assign
                // values, and 0, 1 and 4 throw InvalidOperationException.
                if (fieldIndex < 0 || fieldIndex >= 5)
                {
                    throw new FormatException("invalid field index");
                }

                switch (fieldIndex)
                {
                    case 0:
                    {
                        throw new System.InvalidOperationException("cannot serialize PetCategory");
                    }
                    case 1:
                    {
                        throw new System.InvalidOperationException("cannot serialize {");
                    }
                    case 2:
                    {
                        this.Category = reader.ReadValueString(!leadingFlag);
                        break;
                    }
                    case 3:
                    {
                        this.BolsterBonus = reader.ReadValueFloat(!leadingFlag);
                        break;
                    }
                    case 4:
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
