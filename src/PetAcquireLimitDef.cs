/*
 * Pairs a Name string with an integer MaxCount and moves the pair through data-contract
 * serialization, a positional file format and a packet format that can only be read. The file
 * writer and reader handle Name first and MaxCount second, and the two must stay in step. The
 * packet reader loops over indexed field records and stores only indices 2 and 3, which match the
 * DataMember Order values.
 */
using System;
using System.Runtime.Serialization;
using Gibbed.Cryptic.FileFormats.Serialization;

namespace Gibbed.StarTrekOnline.Serialization
{
    [DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public partial class PetAcquireLimitDef : IStructure
    {
        [DataMember(Name = "Name", Order = 2, EmitDefaultValue = false)]
        public System.String Name;

        /// <summary>
        /// A MaxCount of zero is left out of data-contract output because EmitDefaultValue is
        /// false.
        /// </summary>
        [System.ComponentModel.DefaultValue(0), DataMember(Name = "MaxCount", Order = 3, EmitDefaultValue = false)]
        public System.Int32 MaxCount;

        public PetAcquireLimitDef()
        {
        }
        
        /// <summary>
        /// Name is written before MaxCount, and Deserialize reads them back in that same order.
        /// </summary>
        public override void Serialize(IFileWriter writer, object state)
        {
            if (writer == null) throw new ArgumentNullException("writer");
            
            writer.WriteValueString(this.Name);
            writer.WriteValueInt32(this.MaxCount);
        }
        
        public override void Deserialize(IFileReader reader, object state)
        {
            if (reader == null) throw new ArgumentNullException("reader");
            
            this.Name = reader.ReadValueString();
            this.MaxCount = reader.ReadValueInt32();
        }
        
        /// <summary>
        /// Packet output is not supported and always throws NotSupportedException.
        /// </summary>
        public override void Serialize(IPacketWriter writer, object state)
        {
            throw new NotSupportedException();
        }
        
        public override void Deserialize(IPacketReader reader, object state)
        {
            bool leadingFlag = reader.ReadNativeBoolean();
            if (leadingFlag)
            {
                throw new FormatException();
            }

            // A false presence flag ends the record list; otherwise a packed index selects the
            // field. Records may come in any order, and a repeated index overwrites the earlier
            // value.
            while (true)
            {
                if (reader.ReadNativeBoolean() == false)
                {
                    break;
                }

                int fieldIndex = reader.ReadNativeInt32Packed();

                // Valid indices are 0 to 4. Indices 0, 1 and 4 throw InvalidOperationException, so
                // only 2 and 3 ever store a value.
                if (fieldIndex < 0 || fieldIndex >= 5)
                {
                    throw new FormatException("invalid field index");
                }

                switch (fieldIndex)
                {
                    case 0:
                    {
                        throw new System.InvalidOperationException("cannot serialize PetAcquireLimitDef");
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
                        this.MaxCount = reader.ReadValueInt32(!leadingFlag);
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
