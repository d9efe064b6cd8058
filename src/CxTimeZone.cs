/*
 * Holds two names, two 16-bit minute offsets, two nested CxTimeZoneDateBegin structures, a kind
 * enum and a UInt32 handled as a masked bit. It converts these between data-contract, fixed-order
 * binary file and tagged packet forms. The file writer and reader share one field order with no
 * tags. The Kind enum reaches data-contract output only as text through its wrapper. The packet
 * reader maps indices to fields by DataMember Order, with index 4 mapped to no field.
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
    public partial class CxTimeZone : IStructure
    {
        [DataMember(Name = "standardName", Order = 2, EmitDefaultValue = false)]
        public System.String standardName;

        [DataMember(Name = "daylightName", Order = 3, EmitDefaultValue = false)]
        public System.String daylightName;

        /// <summary>
        /// Order jumps from 3 to 5 because index 4 has no field here; the packet reader throws
        /// InvalidOperationException when it meets index 4.
        /// </summary>
        [DefaultValue(0), DataMember(Name = "standardBiasMinutes", Order = 5, EmitDefaultValue = false)]
        public System.Int16 standardBiasMinutes;

        [DefaultValue(0), DataMember(Name = "daylightBiasMinutes", Order = 6, EmitDefaultValue = false)]
        public System.Int16 daylightBiasMinutes;

        [DataMember(Name = "standard", Order = 7, EmitDefaultValue = false)]
        public CxTimeZoneDateBegin standard;

        [DataMember(Name = "daylight", Order = 8, EmitDefaultValue = false)]
        public CxTimeZoneDateBegin daylight;

        /// <summary>
        /// No DataMember: data-contract output carries Kind as text through __wrapper_Kind at Order
        /// 9, between daylight (8) and SouthernHemisphere (10).
        /// </summary>
        public StaticDefineList.CxTimeZoneKind Kind;

        /// <summary>
        /// Stored as a UInt32 but read and written with a bit mask. EmitDefaultValue drops it from
        /// data-contract output when it is 0.
        /// </summary>
        [DefaultValue(0), DataMember(Name = "SouthernHemisphere", Order = 10, EmitDefaultValue = false)]
        public System.UInt32 SouthernHemisphere;

        [DataMember(Name = "Kind", Order = 9, EmitDefaultValue = false)]
        [DefaultValue("NONE")]
        public string __wrapper_Kind { get { return EnumParser<StaticDefineList.CxTimeZoneKind>.ToStringValue(this.Kind); } set { this.Kind = EnumParser<StaticDefineList.CxTimeZoneKind>.FromStringValue(value); } }

        public override void Serialize(IFileWriter writer, object state)
        {
            if (writer == null)
            {
                throw new ArgumentNullException("writer");
            }

            // Written in the exact order the file Deserialize reads; moving a field on only one
            // side misaligns every value after it.
            writer.WriteValueString(this.standardName);
            writer.WriteValueString(this.daylightName);
            writer.WriteValueInt16(this.standardBiasMinutes);
            writer.WriteValueInt16(this.daylightBiasMinutes);
            writer.WriteValueStructure<CxTimeZoneDateBegin>(this.standard, false);
            writer.WriteValueStructure<CxTimeZoneDateBegin>(this.daylight, false);
            writer.WriteValueInt32Enum<StaticDefineList.CxTimeZoneKind>(this.Kind);
            // The mask 0x10000 must stay the same here, in Deserialize(IFileReader) and in the
            // packet reader, or a written value can read back differently.
            writer.WriteValueBit(this.SouthernHemisphere, 0x10000);
        }

        public override void Deserialize(IFileReader reader, object state)
        {
            if (reader == null)
            {
                throw new ArgumentNullException("reader");
            }

            this.standardName = reader.ReadValueString();
            this.daylightName = reader.ReadValueString();
            this.standardBiasMinutes = reader.ReadValueInt16();
            this.daylightBiasMinutes = reader.ReadValueInt16();
            this.standard = reader.ReadValueStructure<CxTimeZoneDateBegin>(false);
            this.daylight = reader.ReadValueStructure<CxTimeZoneDateBegin>(false);
            this.Kind = reader.ReadValueInt32Enum<StaticDefineList.CxTimeZoneKind>();
            this.SouthernHemisphere = reader.ReadValueBit(0x10000);
        }

        public override void Serialize(IPacketWriter writer, object state)
        {
            // Throws NotSupportedException on every call; only the packet read path exists.
            throw new NotSupportedException();
        }

        public override void Deserialize(IPacketReader reader, object state)
        {
            bool leadingFlag = reader.ReadNativeBoolean();
            if (leadingFlag == true)
            {
                throw new FormatException();
            }

            // Each true flag is followed by a packed index and that field's value, and a false
            // flag ends the loop. For example, after the leading false, true, 5, int16, false sets
            // only standardBiasMinutes and leaves the names, structures and Kind as they were.
            while (reader.ReadNativeBoolean() == true)
            {
                int fieldIndex = reader.ReadNativeInt32Packed();
                // Accepts 0 to 11; 12 or any negative index raises FormatException. Indices 0, 1,
                // 4 and 11 pass here and then throw InvalidOperationException in the switch.
                if (fieldIndex < 0 || fieldIndex >= 12)
                {
                    throw new FormatException("invalid field index");
                }

                switch (fieldIndex)
                {
                    case 0:
                    {
                        throw new InvalidOperationException("cannot serialize CxTimeZone");
                    }
                    case 1:
                    {
                        throw new InvalidOperationException("cannot serialize {");
                    }
                    case 2:
                    {
                        this.standardName = reader.ReadValueString(!leadingFlag);
                        break;
                    }
                    case 3:
                    {
                        this.daylightName = reader.ReadValueString(!leadingFlag);
                        break;
                    }
                    case 4:
                    {
                        throw new InvalidOperationException("cannot serialize redirectName");
                    }
                    case 5:
                    {
                        this.standardBiasMinutes = reader.ReadValueInt16(!leadingFlag);
                        break;
                    }
                    case 6:
                    {
                        this.daylightBiasMinutes = reader.ReadValueInt16(!leadingFlag);
                        break;
                    }
                    case 7:
                    {
                        // The nested structure gets the same false argument as in the file
                        // methods, and the result replaces any existing standard value.
                        this.standard = reader.ReadValueStructure<CxTimeZoneDateBegin>(false, !leadingFlag);
                        break;
                    }
                    case 8:
                    {
                        this.daylight = reader.ReadValueStructure<CxTimeZoneDateBegin>(false, !leadingFlag);
                        break;
                    }
                    case 9:
                    {
                        this.Kind = reader.ReadValueInt32Enum<StaticDefineList.CxTimeZoneKind>(!leadingFlag);
                        break;
                    }
                    case 10:
                    {
                        this.SouthernHemisphere = reader.ReadValueBit(0x10000, !leadingFlag);
                        break;
                    }
                    case 11:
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
