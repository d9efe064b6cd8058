/*
 * Holds one timed cutscene UI point and moves it between three forms. The first is a data contract
 * whose string wrapper exposes the enum action type as text. The second is a fixed-order binary
 * layout written and read by the file writer and reader pair. The third is a tagged packet stream
 * that can only be read. The file pair must visit fields in exactly the same sequence because
 * nothing in that layout names a field, while the packet reader looks each value up by an index
 * equal to the field's DataMember Order.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using Gibbed.Cryptic.FileFormats;
using Gibbed.Cryptic.FileFormats.Serialization;

namespace Gibbed.StarTrekOnline.Serialization
{
    [DataContract(Namespace = "http://datacontract.toolmaker.example/startrekonline")]
    public partial class CutsceneUIGenPoint : IStructure
    {
        /// <summary>
        /// DataContractSerializer omits this member when it equals the CLR default, 0. The
        /// DefaultValue attribute is separate metadata and doesn't drive that check. Order 3 is
        /// also the packet field index that sets Time.
        /// </summary>
        [DefaultValue(0), DataMember(Name = "Time", Order = 3, EmitDefaultValue = false)]
        public System.Single Time;

        [DefaultValue(0), DataMember(Name = "Length", Order = 4, EmitDefaultValue = false)]
        public System.Single Length;

        [DefaultValue(0), DataMember(Name = "FixedLength", Order = 5, EmitDefaultValue = false)]
        public System.Byte FixedLength;

        [DefaultValue(0), DataMember(Name = "UniqueMessageIndex", Order = 6, EmitDefaultValue = false)]
        public System.Int32 UniqueMessageIndex;

        /// <summary>
        /// No DataMember here: the enum reaches data-contract output only through
        /// __wrapper_ActionType. That wrapper carries Order 7, so it lands between
        /// UniqueMessageIndex (6) and Message (8).
        /// </summary>
        public StaticDefineList.CutsceneUIGenActionType ActionType;

        [DataMember(Name = "Message", Order = 8, EmitDefaultValue = false)]
        public System.String Message;

        [DataMember(Name = "Variable", Order = 9, EmitDefaultValue = false)]
        public System.String Variable;

        [DataMember(Name = "StringValue", Order = 10, EmitDefaultValue = false)]
        public System.String StringValue;

        [DataMember(Name = "MissionName", Order = 11, EmitDefaultValue = false)]
        public System.String MissionName;

        [DefaultValue(0), DataMember(Name = "FloatValue", Order = 12, EmitDefaultValue = false)]
        public System.Single FloatValue;

        /// <summary>
        /// Nested structure. Both file methods and the packet reader pass the same false argument
        /// for it, so any change to that argument has to be made in all three places.
        /// </summary>
        [DataMember(Name = "MessageValue", Order = 13, EmitDefaultValue = false)]
        public DisplayMessage MessageValue;

        [DataMember(Name = "MessageValueVariable", Order = 14, EmitDefaultValue = false)]
        public System.String MessageValueVariable;

        [DataMember(Name = "TranslatedMessage", Order = 15, EmitDefaultValue = false)]
        public System.String TranslatedMessage;

        /// <summary>
        /// Converts through EnumParser in both directions, so a data-contract round trip turns the
        /// enum into text and back. EmitDefaultValue compares a string with null, so this member is
        /// omitted only when ToStringValue yields null, not when it equals the DefaultValue text.
        /// </summary>
        [DataMember(Name = "ActionType", Order = 7, EmitDefaultValue = false)]
        [DefaultValue("MessageAndVariable")]
        public string __wrapper_ActionType { get { return EnumParser<StaticDefineList.CutsceneUIGenActionType>.ToStringValue(this.ActionType); } set { this.ActionType = EnumParser<StaticDefineList.CutsceneUIGenActionType>.FromStringValue(value); } }

        public override void Serialize(IFileWriter writer, object state)
        {
            if (writer == null)
            {
                throw new ArgumentNullException("writer");
            }

            // Fields go out in a fixed order with no tags or lengths. Deserialize(IFileReader)
            // must read them back in the identical order, so moving one line here without the
            // matching line there shifts every later value.
            writer.WriteValueFloat(this.Time);
            writer.WriteValueFloat(this.Length);
            writer.WriteValueByte(this.FixedLength);
            writer.WriteValueInt32(this.UniqueMessageIndex);
            // The enum is stored as a 32-bit integer, matching ReadValueInt32Enum on the read
            // side.
            writer.WriteValueInt32Enum<StaticDefineList.CutsceneUIGenActionType>(this.ActionType);
            writer.WriteValueString(this.Message);
            writer.WriteValueString(this.Variable);
            writer.WriteValueString(this.StringValue);
            writer.WriteValueString(this.MissionName);
            writer.WriteValueFloat(this.FloatValue);
            writer.WriteValueStructure<DisplayMessage>(this.MessageValue, false);
            writer.WriteValueString(this.MessageValueVariable);
            writer.WriteValueString(this.TranslatedMessage);
        }

        public override void Deserialize(IFileReader reader, object state)
        {
            if (reader == null)
            {
                throw new ArgumentNullException("reader");
            }

            this.Time = reader.ReadValueFloat();
            this.Length = reader.ReadValueFloat();
            this.FixedLength = reader.ReadValueByte();
            this.UniqueMessageIndex = reader.ReadValueInt32();
            this.ActionType = reader.ReadValueInt32Enum<StaticDefineList.CutsceneUIGenActionType>();
            this.Message = reader.ReadValueString();
            this.Variable = reader.ReadValueString();
            this.StringValue = reader.ReadValueString();
            this.MissionName = reader.ReadValueString();
            this.FloatValue = reader.ReadValueFloat();
            this.MessageValue = reader.ReadValueStructure<DisplayMessage>(false);
            this.MessageValueVariable = reader.ReadValueString();
            this.TranslatedMessage = reader.ReadValueString();
        }

        public override void Serialize(IPacketWriter writer, object state)
        {
            // Packet output is not available for this type; callers must persist it through the
            // file writer instead.
            throw new NotSupportedException();
        }

        /// <summary>
        /// Throws FormatException if the leading flag is true, so !leadingFlag is always true
        /// below.
        /// </summary>
        public override void Deserialize(IPacketReader reader, object state)
        {
            bool leadingFlag = reader.ReadNativeBoolean();
            if (leadingFlag == true)
            {
                throw new FormatException();
            }

            // After the leading false, each true flag announces one more field and a false flag
            // ends the structure. Fields may come in any order, a repeated index overwrites the
            // earlier value, and an absent index leaves its field as it was. For example, true, 3,
            // float, true, 8, string, false sets Time and Message and stops.
            while (reader.ReadNativeBoolean() == true)
            {
                int fieldIndex = reader.ReadNativeInt32Packed();
                // Only indices 0 through 16 pass; 17 or higher, or any negative value, raises
                // FormatException before the switch is reached.
                if (fieldIndex < 0 || fieldIndex >= 17)
                {
                    throw new FormatException("invalid field index");
                }

                switch (fieldIndex)
                {
                    // Indices 0, 1 and 16 map to no field and throw InvalidOperationException, a
                    // different exception type from the one an out-of-range index produces.
                    case 0:
                    {
                        throw new InvalidOperationException("cannot serialize CutsceneUIGenPoint");
                    }
                    case 1:
                    {
                        throw new InvalidOperationException("cannot serialize {");
                    }
                    case 2:
                    {
                        throw new InvalidOperationException("cannot serialize common");
                    }
                    case 3:
                    {
                        // Index 3 equals Time's DataMember Order, and every case from 3 to 15
                        // follows the same mapping. Packet indices and contract orders therefore
                        // have to change together.
                        this.Time = reader.ReadValueFloat(!leadingFlag);
                        break;
                    }
                    case 4:
                    {
                        this.Length = reader.ReadValueFloat(!leadingFlag);
                        break;
                    }
                    case 5:
                    {
                        this.FixedLength = reader.ReadValueByte(!leadingFlag);
                        break;
                    }
                    case 6:
                    {
                        this.UniqueMessageIndex = reader.ReadValueInt32(!leadingFlag);
                        break;
                    }
                    case 7:
                    {
                        this.ActionType = reader.ReadValueInt32Enum<StaticDefineList.CutsceneUIGenActionType>(!leadingFlag);
                        break;
                    }
                    case 8:
                    {
                        this.Message = reader.ReadValueString(!leadingFlag);
                        break;
                    }
                    case 9:
                    {
                        this.Variable = reader.ReadValueString(!leadingFlag);
                        break;
                    }
                    case 10:
                    {
                        this.StringValue = reader.ReadValueString(!leadingFlag);
                        break;
                    }
                    case 11:
                    {
                        this.MissionName = reader.ReadValueString(!leadingFlag);
                        break;
                    }
                    case 12:
                    {
                        this.FloatValue = reader.ReadValueFloat(!leadingFlag);
                        break;
                    }
                    case 13:
                    {
                        this.MessageValue = reader.ReadValueStructure<DisplayMessage>(false, !leadingFlag);
                        break;
                    }
                    case 14:
                    {
                        this.MessageValueVariable = reader.ReadValueString(!leadingFlag);
                        break;
                    }
                    case 15:
                    {
                        this.TranslatedMessage = reader.ReadValueString(!leadingFlag);
                        break;
                    }
                    case 16:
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
