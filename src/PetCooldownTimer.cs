/*
 * Pairs an integer PowerCategory with a float Cooldown and converts them for data-contract
 * serialization, a positional file format and a packet format that can only be read. Both fields
 * use DefaultValue 0 with EmitDefaultValue false, so zero values are left out of data-contract
 * output. The file writer and reader take PowerCategory first and Cooldown second, and the packet
 * reader accepts field indices 2 and 3.
 */
using System;
using System.Runtime.Serialization;
using Gibbed.Cryptic.FileFormats.Serialization;

namespace Gibbed.StarTrekOnline.Serialization
{
    [DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public partial class PetCooldownTimer : IStructure
    {
        [System.ComponentModel.DefaultValue(0), DataMember(Name = "PowerCategory", Order = 2, EmitDefaultValue = false)]
        public System.Int32 PowerCategory;

        [System.ComponentModel.DefaultValue(0), DataMember(Name = "Cooldown", Order = 3, EmitDefaultValue = false)]
        public System.Single Cooldown;

        public PetCooldownTimer()
        {
        }
        
        /// <summary>
        /// The order here must match Deserialize: an Int32 first, then a float, with nothing
        /// between them.
        /// </summary>
        public override void Serialize(IFileWriter writer, object state)
        {
            if (writer == null) throw new ArgumentNullException("writer");
            
            writer.WriteValueInt32(this.PowerCategory);
            writer.WriteValueFloat(this.Cooldown);
        }
        
        public override void Deserialize(IFileReader reader, object state)
        {
            if (reader == null) throw new ArgumentNullException("reader");
            
            this.PowerCategory = reader.ReadValueInt32();
            this.Cooldown = reader.ReadValueFloat();
        }
        
        /// <summary>
        /// Packet output is not supported and always throws NotSupportedException.
        /// </summary>
        public override void Serialize(IPacketWriter writer, object state)
        {
            throw new NotSupportedException();
        }
        
        /// <summary>
        /// The leading flag must be false. After that, field records repeat until a presence flag
        /// comes back false, and the records may name either field in any order.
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

                // Indices 0 to 4 are in range. Indices 0, 1 and 4 throw InvalidOperationException.
                if (fieldIndex < 0 || fieldIndex >= 5)
                {
                    throw new FormatException("invalid field index");
                }

                switch (fieldIndex)
                {
                    case 0:
                    {
                        throw new System.InvalidOperationException("cannot serialize PetCooldownTimer");
                    }
                    case 1:
                    {
                        throw new System.InvalidOperationException("cannot serialize {");
                    }
                    case 2:
                    {
                        this.PowerCategory = reader.ReadValueInt32(!leadingFlag);
                        break;
                    }
                    case 3:
                    {
                        this.Cooldown = reader.ReadValueFloat(!leadingFlag);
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
