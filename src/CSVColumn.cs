/*
 * Holds one column description of a CSV layout (two strings, a string list, an enum type and three
 * flag values) and moves it between three forms: a data contract, a binary file stream and a
 * field-update packet. The data contract hooks set the string list to null when it is empty just
 * before writing, and rebuild it after writing and before reading, so in memory it is a list while
 * an empty one is left out of the output. Serialize and the file Deserialize walk the fields in
 * one fixed order. The packet reader applies only the fields a packet names, by indices that equal
 * each member's DataMember Order.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;
using Gibbed.Cryptic.FileFormats;
using Gibbed.Cryptic.FileFormats.Serialization;

namespace Gibbed.StarTrekOnline.Serialization
{
    [DataContract(Namespace = "http://datacontract.toolsmith.example/startrekonline", Name = "CSVColumn")]
    public partial class CSVColumn : IStructure
    {
        /// <summary>
        /// The Order values 2 through 8 on these members equal the field indices handled in the
        /// packet Deserialize, so renumbering one side needs the other to follow.
        /// </summary>
        [DataMember(Name = "Title", Order = 2, EmitDefaultValue = false)]
        public System.String Title;

        [DataMember(Name = "ObjPath", Order = 3, EmitDefaultValue = false)]
        public System.String ObjPath;

        /// <summary>
        /// Null only between OnSerializing and OnSerialized, and only when empty; the constructor
        /// and hooks otherwise keep it a list, though a file or packet read assigns whatever the
        /// reader returns.
        /// </summary>
        [DataMember(Name = "ppchFixes", Order = 4, EmitDefaultValue = false, IsRequired = false)]
        public System.Collections.Generic.List<System.String> ppchFixes;

        /// <summary>
        /// Carries no DataMember of its own; the data contract reads and writes it as text through
        /// __wrapper_Type.
        /// </summary>
        public StaticDefineList.CSVColumnType Type;

        /// <summary>
        /// With EmitDefaultValue false, a zero value here and in the two flag fields below is left
        /// out of the data contract output.
        /// </summary>
        [DefaultValue(0), DataMember(Name = "RemoveWhitespace", Order = 6, EmitDefaultValue = false)]
        public System.UInt32 RemoveWhitespace;

        [DefaultValue(0), DataMember(Name = "Prefix", Order = 7, EmitDefaultValue = false)]
        public System.UInt32 Prefix;

        [DefaultValue(0), DataMember(Name = "Tokens", Order = 8, EmitDefaultValue = false)]
        public System.UInt32 Tokens;

        public CSVColumn()
        {
            // Gives a newly built object an empty list instead of null.
            this.ConstructLists();
        }

        #region Serialization/Deserialization Hooks
        /// <summary>
        /// A list that has items is kept; only an empty one becomes null, so that EmitDefaultValue
        /// false drops the element.
        /// </summary>
        private void ClearLists()
        {
            if (this.ppchFixes != null && this.ppchFixes.Count == 0)
            {
                this.ppchFixes = null;
            }
        }

        [OnSerializing]
        private void OnSerializing(StreamingContext context)
        {
            // Runs before the data contract writes, so an empty ppchFixes is omitted from the
            // output.
            this.ClearLists();
        }

        private void ConstructLists()
        {
            if (this.ppchFixes == null)
            {
                this.ppchFixes = new List<string>();
            }
        }

        [OnDeserializing]
        private void OnDeserializing(StreamingContext context)
        {
            // The data contract serializer does not run constructors, so without this hook an
            // input with no ppchFixes element would leave the field null.
            this.ConstructLists();
        }

        [OnSerialized]
        private void OnSerialized(StreamingContext context)
        {
            // Restores the empty list that OnSerializing nulled, so the object can be used as
            // before once it has been written.
            this.ConstructLists();
        }
        #endregion

        /// <summary>
        /// Converts between the enum and its string form with EnumParser, so the data contract
        /// holds Type as text at Order 5 in place of a number.
        /// </summary>
        [DefaultValue("Text")]
        [DataMember(Name = "Type", Order = 5, EmitDefaultValue = false)]
        public string __wrapper_Type
        {
            get { return EnumParser<StaticDefineList.CSVColumnType>.ToStringValue(this.Type); }
            set { this.Type = EnumParser<StaticDefineList.CSVColumnType>.FromStringValue(value); }
        }

        #region IStructure
        /// <summary>
        /// Writes the fields in a fixed sequence that the file Deserialize reads back one for one;
        /// adding, removing or reordering a call here breaks the reading of files unless the reader
        /// changes the same way.
        /// </summary>
        public override void Serialize(IFileWriter writer, object state)
        {
            if (writer == null) throw new ArgumentNullException("writer");

            writer.WriteValueString(this.Title, null);
            writer.WriteValueString(this.ObjPath, null);
            writer.WriteListString(this.ppchFixes, 0x00249F00, null);
            writer.WriteValueInt32Enum(this.Type, null);
            // Each flag field passes its own constant to the bit writer, and the same constant
            // appears in the matching read, so the two must stay paired.
            writer.WriteValueBit(this.RemoveWhitespace, 0x00010000, null);
            writer.WriteValueBit(this.Prefix, 0x00010001, null);
            writer.WriteValueBit(this.Tokens, 0x00010002, null);
        }

        /// <summary>
        /// Overwrites every field, the list included, in the order Serialize wrote them.
        /// </summary>
        public override void Deserialize(IFileReader reader, object state)
        {
            if (reader == null) throw new ArgumentNullException("reader");

            this.Title = reader.ReadValueString(null);
            this.ObjPath = reader.ReadValueString(null);
            this.ppchFixes = reader.ReadListString(0x00249F00, null);
            this.Type = reader.ReadValueInt32Enum<StaticDefineList.CSVColumnType>(null);
            this.RemoveWhitespace = reader.ReadValueBit(0x00010000, null);
            this.Prefix = reader.ReadValueBit(0x00010001, null);
            this.Tokens = reader.ReadValueBit(0x00010002, null);
        }

        /// <summary>
        /// Reads a packet made of updates to single fields. Only a false leading flag is
        /// accepted, so the !leadingFlag passed below is always true.
        /// </summary>
        public override void Deserialize(IPacketReader reader, object state)
        {
            bool leadingFlag = reader.ReadNativeBoolean();
            if (leadingFlag == true)
            {
                throw new FormatException();
            }

            // Each pass reads a continuation flag, then a packed field index, then that field's
            // value, and a false flag ends the packet. For example, true, 3, a string, false sets
            // ObjPath alone and leaves every other field as it was.
            while (true)
            {
                if (reader.ReadNativeBoolean() == false)
                {
                    break;
                }

                int index = reader.ReadNativeInt32Packed();
                // The limit 0x0A admits indices 0 to 9. Indices 0, 1 and 9 pass this check but
                // throw in the switch, so only 2 to 8 change a field.
                if (index < 0 || index >= 0x0A)
                {
                    throw new FormatException("invalid field index");
                }

                switch (index)
                {
                    case 0:
                    {
                        throw new InvalidOperationException("cannot serialize CSVColumn");
                    }
                    case 1:
                    {
                        throw new InvalidOperationException("cannot serialize {");
                    }
                    case 2:
                    {
                        this.Title = reader.ReadValueString(!leadingFlag);
                        break;
                    }
                    case 3:
                    {
                        this.ObjPath = reader.ReadValueString(!leadingFlag);
                        break;
                    }
                    case 4:
                    {
                        // Replaces the whole list rather than merging entries into it.
                        this.ppchFixes = reader.ReadListString(0x00249F00, !leadingFlag);
                        break;
                    }
                    case 5:
                    {
                        this.Type = reader.ReadValueInt32Enum<StaticDefineList.CSVColumnType>(!leadingFlag);
                        break;
                    }
                    case 6:
                    {
                        this.RemoveWhitespace = reader.ReadValueBit(0x00010000, !leadingFlag);
                        break;
                    }
                    case 7:
                    {
                        this.Prefix = reader.ReadValueBit(0x00010001, !leadingFlag);
                        break;
                    }
                    case 8:
                    {
                        this.Tokens = reader.ReadValueBit(0x00010002, !leadingFlag);
                        break;
                    }
                    case 9:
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
        #endregion
    }
}
