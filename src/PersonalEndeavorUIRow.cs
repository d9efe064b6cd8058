/*
 * Holds one row made of power and item strings, current and maximum integer levels, three float
 * values, a byte flag and an icon, and moves it between three formats. The data-contract
 * attributes drive data-contract serialization, where EmitDefaultValue false drops null strings
 * and zero numbers. The IFileWriter and IFileReader pair writes and reads every field in one fixed
 * sequence, so the two methods must list the fields in the same order. Packets can only be read:
 * the packet writer throws, and the packet reader fills fields by numbered index in whatever order
 * the stream sends them.
 */
using System;
using System.Runtime.Serialization;
using Gibbed.Cryptic.FileFormats.Serialization;

namespace Gibbed.StarTrekOnline.Serialization
{
    [DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public partial class PersonalEndeavorUIRow : IStructure
    {
        /// <summary>
        /// The DataMember Order values start at 2 and equal the indices that the packet reader's
        /// switch assigns, so index 2 fills PowerString and index 12 fills hItemDef.
        /// </summary>
        [DataMember(Name = "PowerString", Order = 2, EmitDefaultValue = false)]
        public System.String PowerString;

        [DataMember(Name = "DisplayName", Order = 3, EmitDefaultValue = false)]
        public System.String DisplayName;

        [DataMember(Name = "ItemDescription", Order = 4, EmitDefaultValue = false)]
        public System.String ItemDescription;

        /// <summary>
        /// With EmitDefaultValue false, a level of zero is left out of data-contract output.
        /// DefaultValue(0) records the same default for component-model tooling.
        /// </summary>
        [System.ComponentModel.DefaultValue(0), DataMember(Name = "PowerLevelCurrent", Order = 5, EmitDefaultValue = false)]
        public System.Int32 PowerLevelCurrent;

        [System.ComponentModel.DefaultValue(0), DataMember(Name = "PowerLevelMax", Order = 6, EmitDefaultValue = false)]
        public System.Int32 PowerLevelMax;

        [System.ComponentModel.DefaultValue(0), DataMember(Name = "ValuePerNumeric", Order = 7, EmitDefaultValue = false)]
        public System.Single ValuePerNumeric;

        [System.ComponentModel.DefaultValue(0), DataMember(Name = "CurrentTotalStatBonus", Order = 8, EmitDefaultValue = false)]
        public System.Single CurrentTotalStatBonus;

        [System.ComponentModel.DefaultValue(0), DataMember(Name = "NextTotalStatBonus", Order = 9, EmitDefaultValue = false)]
        public System.Single NextTotalStatBonus;

        /// <summary>
        /// Held as a Byte rather than a bool, and passed to the Byte read and write calls on both
        /// the file and packet paths.
        /// </summary>
        [System.ComponentModel.DefaultValue(0), DataMember(Name = "ShowAsPercent", Order = 10, EmitDefaultValue = false)]
        public System.Byte ShowAsPercent;

        [DataMember(Name = "PowerIcon", Order = 11, EmitDefaultValue = false)]
        public System.String PowerIcon;

        /// <summary>
        /// Unlike the other string fields, hItemDef goes through the Reference read and write calls
        /// on both the file and packet paths.
        /// </summary>
        [DataMember(Name = "hItemDef", Order = 12, EmitDefaultValue = false)]
        public System.String hItemDef;

        public PersonalEndeavorUIRow()
        {
        }
        
        /// <summary>
        /// Writes the eleven fields one after another in a fixed order. Adding, removing or
        /// reordering a call here requires the same change at the same position in the file
        /// Deserialize.
        /// </summary>
        public override void Serialize(IFileWriter writer, object state)
        {
            if (writer == null) throw new ArgumentNullException("writer");
            
            writer.WriteValueString(this.PowerString);
            writer.WriteValueString(this.DisplayName);
            writer.WriteValueString(this.ItemDescription);
            writer.WriteValueInt32(this.PowerLevelCurrent);
            writer.WriteValueInt32(this.PowerLevelMax);
            writer.WriteValueFloat(this.ValuePerNumeric);
            writer.WriteValueFloat(this.CurrentTotalStatBonus);
            writer.WriteValueFloat(this.NextTotalStatBonus);
            writer.WriteValueByte(this.ShowAsPercent);
            writer.WriteValueString(this.PowerIcon);
            writer.WriteValueReference(this.hItemDef);
        }
        
        /// <summary>
        /// Reads the fields in the same sequence that Serialize writes them. The calls take no
        /// field identifier, so each value type must match the writer's call at each step.
        /// </summary>
        public override void Deserialize(IFileReader reader, object state)
        {
            if (reader == null) throw new ArgumentNullException("reader");
            
            this.PowerString = reader.ReadValueString();
            this.DisplayName = reader.ReadValueString();
            this.ItemDescription = reader.ReadValueString();
            this.PowerLevelCurrent = reader.ReadValueInt32();
            this.PowerLevelMax = reader.ReadValueInt32();
            this.ValuePerNumeric = reader.ReadValueFloat();
            this.CurrentTotalStatBonus = reader.ReadValueFloat();
            this.NextTotalStatBonus = reader.ReadValueFloat();
            this.ShowAsPercent = reader.ReadValueByte();
            this.PowerIcon = reader.ReadValueString();
            this.hItemDef = reader.ReadValueReference();
        }
        
        /// <summary>
        /// Writing to packets is not supported: every call throws NotSupportedException, so this
        /// type cannot be sent out through the packet path.
        /// </summary>
        public override void Serialize(IPacketWriter writer, object state)
        {
            throw new NotSupportedException();
        }
        
        public override void Deserialize(IPacketReader reader, object state)
        {
            // A set leading flag is rejected, so leadingFlag is always false past this point and every
            // read below receives true.
            bool leadingFlag = reader.ReadNativeBoolean();
            if (leadingFlag)
            {
                throw new FormatException();
            }

            // Each pass reads one field record: a presence boolean, then a packed field index,
            // then the value, and a false boolean ends the structure. Fields may arrive in any
            // order, fields that are never sent keep their current values, and a repeated index
            // overwrites the earlier value.
            while (true)
            {
                if (reader.ReadNativeBoolean() == false)
                {
                    break;
                }

                int fieldIndex = reader.ReadNativeInt32Packed();

                // Indices run from 0 to 13 here. Anything outside that range raises
                // FormatException before the switch, while an in-range index with no readable
                // field raises InvalidOperationException instead.
                if (fieldIndex < 0 || fieldIndex >= 14)
                {
                    throw new FormatException("invalid field index");
                }

                switch (fieldIndex)
                {
                    // Going by their messages, indices 0, 1 and 13 stand for the structure name
                    // and the opening and closing braces. None of them maps to a field, so
                    // receiving any of them aborts the read.
                    case 0:
                    {
                        throw new System.InvalidOperationException("cannot serialize PersonalEndeavorUIRow");
                    }
                    case 1:
                    {
                        throw new System.InvalidOperationException("cannot serialize {");
                    }
                    case 2:
                    {
                        this.PowerString = reader.ReadValueString(!leadingFlag);
                        break;
                    }
                    case 3:
                    {
                        this.DisplayName = reader.ReadValueString(!leadingFlag);
                        break;
                    }
                    case 4:
                    {
                        this.ItemDescription = reader.ReadValueString(!leadingFlag);
                        break;
                    }
                    case 5:
                    {
                        this.PowerLevelCurrent = reader.ReadValueInt32(!leadingFlag);
                        break;
                    }
                    case 6:
                    {
                        this.PowerLevelMax = reader.ReadValueInt32(!leadingFlag);
                        break;
                    }
                    case 7:
                    {
                        this.ValuePerNumeric = reader.ReadValueFloat(!leadingFlag);
                        break;
                    }
                    case 8:
                    {
                        this.CurrentTotalStatBonus = reader.ReadValueFloat(!leadingFlag);
                        break;
                    }
                    case 9:
                    {
                        this.NextTotalStatBonus = reader.ReadValueFloat(!leadingFlag);
                        break;
                    }
                    case 10:
                    {
                        this.ShowAsPercent = reader.ReadValueByte(!leadingFlag);
                        break;
                    }
                    case 11:
                    {
                        this.PowerIcon = reader.ReadValueString(!leadingFlag);
                        break;
                    }
                    case 12:
                    {
                        this.hItemDef = reader.ReadValueReference(!leadingFlag);
                        break;
                    }
                    case 13:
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
