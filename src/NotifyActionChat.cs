/*
 * Holds a chat notify action, made of a chat log entry type, a StripSMF byte and a display-string
 * expression, and converts it between three forms. The data contract form carries the enum only as
 * a string, through a wrapper property. The file writer and file reader handle the three fields in
 * one fixed order. The packet reader fills fields by index inside a loop that each leading boolean
 * keeps running, and it throws on indices that carry no value.
 */
using Gibbed.Cryptic.FileFormats;
using Gibbed.Cryptic.FileFormats.Serialization;
using StaticDefine = Gibbed.StarTrekOnline.Serialization.StaticDefineList;

namespace Gibbed.StarTrekOnline.Serialization
{
    [System.Runtime.Serialization.DataContract(
        Namespace = "http://datacontract.example/startrekonline")]
    public partial class NotifyActionChat : IStructure
    {
        /// <summary>
        /// Has no DataMember attribute, so the data contract form carries it only through
        /// __wrapper_Type, which converts between this enum and its string name.
        /// </summary>
        public StaticDefineList.ChatLogEntryType Type;

        /// <summary>
        /// The Order values 2 to 4 on the data members equal the field indices that the packet
        /// reader's switch assigns to Type, StripSMF and DisplayStringOverride.
        /// </summary>
        [System.ComponentModel.DefaultValue(0), System.Runtime.Serialization.DataMember(Name = "StripSMF", Order = 3, EmitDefaultValue = false)]
        public System.Byte StripSMF;

        [System.Runtime.Serialization.DataMember(Name = "DisplayStringOverride", Order = 4, EmitDefaultValue = false)]
        public Expression DisplayStringOverride;

        /// <summary>
        /// Both accessors call EnumParser on each use and cache nothing, so the serialized string
        /// always reflects the current Type field.
        /// </summary>
        [System.Runtime.Serialization.DataMember(
            Name = "Type",
            Order = 2,
            EmitDefaultValue = false)]
        [System.ComponentModel.DefaultValue("Unknown")]
        public string __wrapper_Type
        {
            get { return EnumParser<StaticDefine.ChatLogEntryType>.ToStringValue(this.Type); }
            set { this.Type = EnumParser<StaticDefine.ChatLogEntryType>.FromStringValue(value); }
        }

        public NotifyActionChat()
        {
        }

        /// <summary>
        /// Writes Type, StripSMF and DisplayStringOverride in this order. Deserialize(IFileReader)
        /// reads them in the same order, so a change to one must be mirrored in the other,
        /// including the true passed for the structure.
        /// </summary>
        public override void Serialize(IFileWriter writer, object state)
        {
            if (writer == null) { throw new System.ArgumentNullException("writer"); }
            writer.WriteValueInt32Enum(this.Type, null);
            writer.WriteValueByte(this.StripSMF, null);
            writer.WriteValueStructure(this.DisplayStringOverride, true, null);
        }

        public override void Deserialize(IFileReader reader, object state)
        {
            if (reader == null) { throw new System.ArgumentNullException("reader"); }
            // Reads follow Serialize's order; reading out of step would assign each later value to
            // the wrong field.
            this.Type = reader.ReadValueInt32Enum<StaticDefine.ChatLogEntryType>(null);
            this.StripSMF = reader.ReadValueByte(null);
            this.DisplayStringOverride = reader.ReadValueStructure<Expression>(true, null);
        }

        public override void Deserialize(IPacketReader reader, object state)
        {
            // Only a false leading flag is accepted, so
            // !leadingFlag is always true below.
            bool leadingFlag = reader.ReadNativeBoolean();
            if (leadingFlag == true)
            {
                throw new System.FormatException();
            }

            // A boolean leads each iteration and a false one ends the loop, so a stream can set
            // any subset of fields while the omitted ones keep their current values.
            while (reader.ReadNativeBoolean() == true)
            {
                int fieldIndex = reader.ReadNativeInt32Packed();
                // This range check means only 0 to 6 reach the switch, so the default case cannot
                // be hit.
                if (fieldIndex < 0 || fieldIndex >= 7)
                {
                    throw new System.FormatException("invalid field index");
                }

                switch (fieldIndex)
                {
                // Indices 0, 1, 5 and 6 name no readable field and throw
                // InvalidOperationException, which aborts the read with any earlier fields already
                // assigned.
                case 0:
                    {
                        throw new System.InvalidOperationException("cannot serialize NotifyActionChat");
                    }

                case 1:
                    {
                        throw new System.InvalidOperationException("cannot serialize {");
                    }

                case 2:
                    {
                        this.Type = reader.ReadValueInt32Enum<StaticDefine.ChatLogEntryType>(!leadingFlag);
                        break;
                    }

                case 3:
                    {
                        this.StripSMF = reader.ReadValueByte(!leadingFlag);
                        break;
                    }

                case 4:
                    {
                        // Passes the same true flag for the structure as the file reader and
                        // writer do.
                        this.DisplayStringOverride = reader.ReadValueStructure<Expression>(true, !leadingFlag);
                        break;
                    }

                case 5:
                    {
                        throw new System.InvalidOperationException("cannot serialize ExprDisplayStringOverride");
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
