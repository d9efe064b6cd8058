/*
 * Holds HUD display settings: enums, a nested PlayerShowOverhead structure, a float scale, 32-bit
 * integers and byte flags. It converts them between data-contract members, a fixed-order file
 * layout and an indexed packet stream. The four enum fields reach data contracts only through
 * string wrapper properties, whose Order values slot them among the plain members so the contract
 * sequence runs 2 to 14. The file Serialize and Deserialize walk the same thirteen values in that
 * sequence, and the packet reader maps indices 2 to 14 onto the same fields. Packet writing always
 * throws.
 */
using System;
using System.ComponentModel;
using Gibbed.Cryptic.FileFormats;
using Gibbed.Cryptic.FileFormats.Serialization;
using Gibbed.StarTrekOnline.Serialization;
using System.Runtime.Serialization;
using IBaseReader = Gibbed.Cryptic.FileFormats.Serialization.IBaseReader;
using IBaseWriter = Gibbed.Cryptic.FileFormats.Serialization.IBaseWriter;
using IFileReader = Gibbed.Cryptic.FileFormats.Serialization.IFileReader;
using IFileWriter = Gibbed.Cryptic.FileFormats.Serialization.IFileWriter;
using IPacketReader = Gibbed.Cryptic.FileFormats.Serialization.IPacketReader;
using IPacketWriter = Gibbed.Cryptic.FileFormats.Serialization.IPacketWriter;
using IStructure = Gibbed.Cryptic.FileFormats.Serialization.IStructure;
using StructInfo = Gibbed.Cryptic.FileFormats.Serialization.StructInfo;
using StructInfoFieldFlags = Gibbed.Cryptic.FileFormats.Serialization.StructInfoFieldFlags;
using StructInfoMemberFlags = Gibbed.Cryptic.FileFormats.Serialization.StructInfoMemberFlags;

namespace Gibbed.StarTrekOnline.Serialization
{
    [DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public partial class PlayerHUDOptions : IStructure
    {
        /// <summary>
        /// This field has no DataMember; __wrapper_Region carries the value as a string at Order 2.
        /// The file and packet paths handle it as a 32-bit enum.
        /// </summary>
        public StaticDefineList.ControlSchemeRegionType Region;

        public StaticDefineList.PlayerNotifyAudioMode NotifyAudioMode;

        /// <summary>
        /// A nested structure handled through the structure helpers. It is the third value in the
        /// file layout and packet index 4.
        /// </summary>
        [DataMember(Name = "ShowOverhead", Order = 4, EmitDefaultValue = false)]
        public PlayerShowOverhead ShowOverhead;

        public StaticDefineList.BuffSortOrder BuffSortOrder;

        /// <summary>
        /// The file and packet paths store and transfer this as a 32-bit float.
        /// </summary>
        [DefaultValue(0), DataMember(Name = "BuffScaleHUD", Order = 6, EmitDefaultValue = false)]
        public System.Single BuffScaleHUD;

        [DefaultValue(0), DataMember(Name = "TrayMode", Order = 7, EmitDefaultValue = false)]
        public System.Int32 TrayMode;

        /// <summary>
        /// PowerLevelsMode, HideTrayTooltips, ShowMinimap and ShowLowLevelContactIndicator are
        /// single bytes in both the file and packet forms, while TrayMode and ShowSmallHUD are
        /// 32-bit integers. Changing a type here means changing the matching read and write calls.
        /// </summary>
        [DefaultValue(0), DataMember(Name = "PowerLevelsMode", Order = 8, EmitDefaultValue = false)]
        public System.Byte PowerLevelsMode;

        [DefaultValue(0), DataMember(Name = "HideTrayTooltips", Order = 9, EmitDefaultValue = false)]
        public System.Byte HideTrayTooltips;

        [DefaultValue(0), DataMember(Name = "ShowMinimap", Order = 10, EmitDefaultValue = false)]
        public System.Byte ShowMinimap;

        [DefaultValue(0), DataMember(Name = "ShowLowLevelContactIndicator", Order = 11, EmitDefaultValue = false)]
        public System.Byte ShowLowLevelContactIndicator;

        [DefaultValue(0), DataMember(Name = "ShowSmallHUD", Order = 12, EmitDefaultValue = false)]
        public System.Int32 ShowSmallHUD;

        public StaticDefineList.MapIconInfoType MapIconFlags;

        /// <summary>
        /// The last value in the file layout and in the contract order, read at packet index 14.
        /// </summary>
        [DefaultValue(0), DataMember(Name = "Version", Order = 14, EmitDefaultValue = false)]
        public System.Int32 Version;

        /// <summary>
        /// The wrapper properties exist only for data contracts, and both accessors route through
        /// EnumParser so the string and the enum field stay one value. Their Order values (2, 3, 5
        /// and 13) must stay in step with the file layout positions and packet indices of the
        /// underlying enums.
        /// </summary>
        [DataMember(Name = "Region", Order = 2, EmitDefaultValue = false)]
        [DefaultValue("None")]
        public string __wrapper_Region
        {
            get { return EnumParser<StaticDefineList.ControlSchemeRegionType>.ToStringValue(this.Region); }
            set { this.Region = EnumParser<StaticDefineList.ControlSchemeRegionType>.FromStringValue(value); }
        }

        /// <summary>
        /// DefaultValue is an attribute only; nothing in this class assigns it at construction, so
        /// a new instance holds the enum's zero value.
        /// </summary>
        [DefaultValue("Off")]
        [DataMember(Name = "NotifyAudioMode", Order = 3, EmitDefaultValue = false)]
        public string __wrapper_NotifyAudioMode
        {
            get { return EnumParser<StaticDefineList.PlayerNotifyAudioMode>.ToStringValue(this.NotifyAudioMode); }
            set { this.NotifyAudioMode = EnumParser<StaticDefineList.PlayerNotifyAudioMode>.FromStringValue(value); }
        }

        [DefaultValue("RemainingDur_Descending")]
        [DataMember(Name = "BuffSortOrder", Order = 5, EmitDefaultValue = false)]
        public string __wrapper_BuffSortOrder
        {
            get { return EnumParser<StaticDefineList.BuffSortOrder>.ToStringValue(this.BuffSortOrder); }
            set { this.BuffSortOrder = EnumParser<StaticDefineList.BuffSortOrder>.FromStringValue(value); }
        }

        [DataMember(Name = "MapIconFlags", Order = 13, EmitDefaultValue = false)]
        [DefaultValue("None")]
        public string __wrapper_MapIconFlags
        {
            get { return EnumParser<StaticDefineList.MapIconInfoType>.ToStringValue(this.MapIconFlags); }
            set { this.MapIconFlags = EnumParser<StaticDefineList.MapIconInfoType>.FromStringValue(value); }
        }

        public PlayerHUDOptions()
        {
        }

        /// <summary>
        /// Writes the thirteen values back to back with no names or indices, and each write type
        /// must match the Deserialize call at the same position. For example, writing
        /// PowerLevelsMode as a byte but reading it as an Int32 would misalign every later value.
        /// </summary>
        public override void Serialize(IFileWriter writer, object state)
        {
            if (writer == null)
            {
                throw new ArgumentNullException("writer");
            }

            writer.WriteValueInt32Enum<StaticDefineList.ControlSchemeRegionType>(this.Region, null);
            writer.WriteValueInt32Enum<StaticDefineList.PlayerNotifyAudioMode>(this.NotifyAudioMode, null);
            // The false argument is passed the same way here and in both ShowOverhead reads; keep
            // all three in step.
            writer.WriteValueStructure(this.ShowOverhead, false, null);
            writer.WriteValueInt32Enum<StaticDefineList.BuffSortOrder>(this.BuffSortOrder, null);
            writer.WriteValueFloat(this.BuffScaleHUD, null);
            writer.WriteValueInt32(this.TrayMode, null);
            writer.WriteValueByte(this.PowerLevelsMode, null);
            writer.WriteValueByte(this.HideTrayTooltips, null);
            writer.WriteValueByte(this.ShowMinimap, null);
            writer.WriteValueByte(this.ShowLowLevelContactIndicator, null);
            writer.WriteValueInt32(this.ShowSmallHUD, null);
            writer.WriteValueInt32Enum<StaticDefineList.MapIconInfoType>(this.MapIconFlags, null);
            writer.WriteValueInt32(this.Version, null);
        }

        /// <summary>
        /// Mirrors Serialize position for position and assigns every field, replacing ShowOverhead
        /// with whatever the structure reader returns.
        /// </summary>
        public override void Deserialize(IFileReader reader, object state)
        {
            if (reader == null)
            {
                throw new ArgumentNullException("reader");
            }

            this.Region = reader.ReadValueInt32Enum<StaticDefineList.ControlSchemeRegionType>(null);
            this.NotifyAudioMode = reader.ReadValueInt32Enum<StaticDefineList.PlayerNotifyAudioMode>(null);
            this.ShowOverhead = reader.ReadValueStructure<PlayerShowOverhead>(false, null);
            this.BuffSortOrder = reader.ReadValueInt32Enum<StaticDefineList.BuffSortOrder>(null);
            this.BuffScaleHUD = reader.ReadValueFloat(null);
            this.TrayMode = reader.ReadValueInt32(null);
            this.PowerLevelsMode = reader.ReadValueByte(null);
            this.HideTrayTooltips = reader.ReadValueByte(null);
            this.ShowMinimap = reader.ReadValueByte(null);
            this.ShowLowLevelContactIndicator = reader.ReadValueByte(null);
            this.ShowSmallHUD = reader.ReadValueInt32(null);
            this.MapIconFlags = reader.ReadValueInt32Enum<StaticDefineList.MapIconInfoType>(null);
            this.Version = reader.ReadValueInt32(null);
        }

        public override void Serialize(IPacketWriter writer, object state)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Reads a record of optional fields keyed by index. Fields absent from the record keep
        /// their current values from earlier reads or construction.
        /// </summary>
        public override void Deserialize(IPacketReader reader, object state)
        {
            var leadingFlag = reader.ReadNativeBoolean() == true;
            if (leadingFlag == true)
            {
                throw new FormatException();
            }

            while (true)
            {
                var has = reader.ReadNativeBoolean() == true;
                if (has == false)
                {
                    break;
                }

                var index = reader.ReadNativeInt32Packed();
                // There are 16 slots: 0, 1 and 15 are reserved and throw
                // InvalidOperationException, and 2 through 14 are data fields. Any other index is
                // a FormatException.
                if (index < 0 || index >= 16)
                {
                    throw new FormatException("invalid field index");
                }

                switch (index)
                {
                    case 0:
                    {
                        throw new InvalidOperationException("cannot serialize PlayerHUDOptions");
                    }
                    case 1:
                    {
                        throw new InvalidOperationException("cannot serialize {");
                    }
                    case 2:
                    {
                        this.Region = reader.ReadValueInt32Enum<StaticDefineList.ControlSchemeRegionType>(leadingFlag == false);
                        break;
                    }
                    case 3:
                    {
                        this.NotifyAudioMode = reader.ReadValueInt32Enum<StaticDefineList.PlayerNotifyAudioMode>(leadingFlag == false);
                        break;
                    }
                    case 4:
                    {
                        // Unlike the scalar reads, the structure read takes an extra leading
                        // argument, passed false as in the file path.
                        this.ShowOverhead = reader.ReadValueStructure<PlayerShowOverhead>(false, leadingFlag == false);
                        break;
                    }
                    case 5:
                    {
                        this.BuffSortOrder = reader.ReadValueInt32Enum<StaticDefineList.BuffSortOrder>(leadingFlag == false);
                        break;
                    }
                    case 6:
                    {
                        this.BuffScaleHUD = reader.ReadValueFloat(leadingFlag == false);
                        break;
                    }
                    case 7:
                    {
                        this.TrayMode = reader.ReadValueInt32(leadingFlag == false);
                        break;
                    }
                    case 8:
                    {
                        this.PowerLevelsMode = reader.ReadValueByte(leadingFlag == false);
                        break;
                    }
                    case 9:
                    {
                        this.HideTrayTooltips = reader.ReadValueByte(leadingFlag == false);
                        break;
                    }
                    case 10:
                    {
                        this.ShowMinimap = reader.ReadValueByte(leadingFlag == false);
                        break;
                    }
                    case 11:
                    {
                        this.ShowLowLevelContactIndicator = reader.ReadValueByte(leadingFlag == false);
                        break;
                    }
                    case 12:
                    {
                        this.ShowSmallHUD = reader.ReadValueInt32(leadingFlag == false);
                        break;
                    }
                    case 13:
                    {
                        this.MapIconFlags = reader.ReadValueInt32Enum<StaticDefineList.MapIconInfoType>(leadingFlag == false);
                        break;
                    }
                    case 14:
                    {
                        this.Version = reader.ReadValueInt32(leadingFlag == false);
                        break;
                    }
                    case 15:
                    {
                        throw new InvalidOperationException("cannot serialize }");
                    }
                    // This branch cannot be reached while the range check above limits indices to
                    // 0 through 15.
                    default:
                    {
                        throw new InvalidOperationException("cannot serialize unknown field");
                    }
                }
            }
        }
    }
}
