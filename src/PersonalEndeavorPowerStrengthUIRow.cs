/*
 * Holds an Int32 and an enum value and converts them through data contracts, an untagged file
 * layout and a tagged packet stream. For data contracts the enum is carried as a string through a
 * wrapper property, while the file and packet paths read and write it directly as an Int32-based
 * enum.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using Gibbed.Cryptic.FileFormats;
using Gibbed.Cryptic.FileFormats.Serialization;
using Attribute = System.Attribute;
using Gibbed.StarTrekOnline.Serialization.StaticDefineList;

namespace Gibbed.StarTrekOnline.Serialization
{
    [DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public class PersonalEndeavorPowerStrengthUIRow : IStructure
    {
        [DefaultValue(0), DataMember(Name = "Timer", Order = 3, EmitDefaultValue = false)]
        public System.Int32 Timer;

        /// <summary>
        /// No DataMember attribute, so data-contract serialization reaches this value only through
        /// __wrapper_StrengthUIRowType.
        /// </summary>
        public PersonalEndeavorPowerStrengthUIRowType StrengthUIRowType;

        /// <summary>
        /// Converts between the enum field and its string form with EnumParser on every get and
        /// set. Both this member and Timer declare Order 3.
        /// </summary>
        [DefaultValue("Empty"), DataMember(Name = "StrengthUIRowType", Order = 3, EmitDefaultValue = false)]
        public String __wrapper_StrengthUIRowType
        {
            get
            {
                return EnumParser<PersonalEndeavorPowerStrengthUIRowType>.ToStringValue(StrengthUIRowType);
            }
            set
            {
                StrengthUIRowType = EnumParser<PersonalEndeavorPowerStrengthUIRowType>.FromStringValue(value);
            }
        }

        public override void Serialize(IFileWriter writer, object state)
        {
            if (writer == null)
            {
                throw new ArgumentNullException("writer");
            }

            writer.WriteValueInt32(this.Timer, null);
            // Written as an Int32 enum after Timer; the file read mirrors this sequence.
            writer.WriteValueInt32Enum<PersonalEndeavorPowerStrengthUIRowType>(this.StrengthUIRowType, null);
        }

        public override void Deserialize(IFileReader reader, object state)
        {
            if (reader == null)
            {
                throw new ArgumentNullException("reader");
            }

            this.Timer = reader.ReadValueInt32(null);
            this.StrengthUIRowType = reader.ReadValueInt32Enum<PersonalEndeavorPowerStrengthUIRowType>(null);
        }

        public override void Deserialize(IPacketReader reader, object state)
        {
            bool leadingFlag = reader.ReadNativeBoolean();
            if (leadingFlag == true)
            {
                throw new FormatException();
            }

            // Reads index and value pairs until a false continue flag; absent fields are left as
            // they were.
            while (reader.ReadNativeBoolean() == true)
            {
                int fieldIndex = reader.ReadNativeInt32Packed();
                // Indices 0 to 4 pass; index 2 sets Timer and index 3 sets StrengthUIRowType.
                if (fieldIndex < 0 || fieldIndex >= 5)
                {
                    throw new FormatException("invalid field index");
                }

                switch (fieldIndex)
                {
                    // Indices 0, 1 and 4 throw InvalidOperationException once reached.
                    case 0:
                    {
                        throw new InvalidOperationException("cannot serialize PersonalEndeavorPowerStrengthUIRow");
                    }

                    case 1:
                    {
                        throw new InvalidOperationException("cannot serialize {");
                    }

                    case 2:
                    {
                        this.Timer = reader.ReadValueInt32(!leadingFlag);
                        break;
                    }

                    case 3:
                    {
                        this.StrengthUIRowType = reader.ReadValueInt32Enum<PersonalEndeavorPowerStrengthUIRowType>(!leadingFlag);
                        break;
                    }

                    case 4:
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
