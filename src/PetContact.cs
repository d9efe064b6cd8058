/*
 * Holds a name, an Expression condition block and a PetContactType enum value, and converts them
 * for data-contract serialization, a positional file format and a packet format that can only be
 * read. Data contracts see the enum only through a string wrapper property, which converts to and
 * from the Type field with EnumParser. The file path writes Name, the nested Expression and the
 * enum, in that order, and reads them back the same way. The packet reader accepts indices 2, 3
 * and 5, while index 4 between them throws.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using Gibbed.Cryptic.FileFormats;
using Gibbed.Cryptic.FileFormats.Serialization;

namespace Gibbed.StarTrekOnline.Serialization
{
    [DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public partial class PetContact : IStructure
    {
        [DataMember(Name = "Name", Order = 2, EmitDefaultValue = false)]
        public System.String Name;

        [DataMember(Name = "ConditionBlock", Order = 3, EmitDefaultValue = false)]
        public Expression ConditionBlock;

        /// <summary>
        /// Has no DataMember attribute of its own, so data-contract serialization reaches it only
        /// through __wrapper_Type below.
        /// </summary>
        public StaticDefineList.PetContactType Type;

        /// <summary>
        /// The Order value jumps from 3 to 5, which matches packet index 5 for Type; packet index 4
        /// throws in the reader.
        /// </summary>
        [DefaultValue("AlwaysPropSlot")]
        [DataMember(Name = "Type", Order = 5, EmitDefaultValue = false)]
        public string __wrapper_Type
        {
            // Reading the property converts the current Type with ToStringValue, and assigning it
            // replaces Type with what FromStringValue parses. Type and the wrapper therefore never
            // hold separate state.
            get { return EnumParser<StaticDefineList.PetContactType>.ToStringValue(this.Type); }
            set { this.Type = EnumParser<StaticDefineList.PetContactType>.FromStringValue(value); }
        }

        public PetContact()
        {
        }
        
        public override void Serialize(IFileWriter writer, object state)
        {
            if (writer == null) throw new ArgumentNullException("writer");
            
            writer.WriteValueString(this.Name);
            // The nested Expression is written with the argument true. Both read paths pass the
            // same true to ReadValueStructure, and all three calls must agree.
            writer.WriteValueStructure<Expression>(this.ConditionBlock, true);
            // The file path uses the Int32 enum calls on Type directly and never goes through
            // __wrapper_Type.
            writer.WriteValueInt32Enum<StaticDefineList.PetContactType>(this.Type);
        }
        
        public override void Deserialize(IFileReader reader, object state)
        {
            if (reader == null) throw new ArgumentNullException("reader");
            
            this.Name = reader.ReadValueString();
            this.ConditionBlock = reader.ReadValueStructure<Expression>(true);
            this.Type = reader.ReadValueInt32Enum<StaticDefineList.PetContactType>();
        }
        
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

            while (true)
            {
                if (reader.ReadNativeBoolean() == false)
                {
                    break;
                }

                int fieldIndex = reader.ReadNativeInt32Packed();

                // Indices 0 to 6 are in range. Indices 0, 1, 4 and 6 throw
                // InvalidOperationException.
                if (fieldIndex < 0 || fieldIndex >= 7)
                {
                    throw new FormatException("invalid field index");
                }

                switch (fieldIndex)
                {
                    case 0:
                    {
                        throw new System.InvalidOperationException("cannot serialize PetContact");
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
                        this.ConditionBlock = reader.ReadValueStructure<Expression>(true, !leadingFlag);
                        break;
                    }
                    case 4:
                    {
                        // No field of this class matches index 4, so receiving it aborts the read.
                        throw new System.InvalidOperationException("cannot serialize Condition");
                    }
                    case 5:
                    {
                        this.Type = reader.ReadValueInt32Enum<StaticDefineList.PetContactType>(!leadingFlag);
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
