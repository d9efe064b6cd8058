/*
 * Holds connection settings and converts them between data-contract serialization, a positional
 * binary file form and a tagged packet form. The settings are two URL strings, a port, a key
 * string, custom data, five more Int32 settings, an SSL byte, client flags and a group. The file
 * writer and reader handle all thirteen fields in one order, which matches the DataMember Order
 * values 2 to 14, and the packet reader uses the same numbers as field indexes. A field that is
 * added or moved must change in all three methods and in its Order value together.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using Gibbed.Cryptic.FileFormats;
using Gibbed.Cryptic.FileFormats.Serialization;

namespace Gibbed.StarTrekOnline.Serialization
{
    [DataContract(Namespace = "http://datacontract.serialization.example/startrekonline")]
    public partial class HttpAPI_ConnectionInfo : IStructure
    {
        [DataMember(Name = "hostURL", Order = 2, EmitDefaultValue = false)]
        public System.String hostURL;

        [DataMember(Name = "linkURL", Order = 3, EmitDefaultValue = false)]
        public System.String linkURL;

        /// <summary>
        /// DefaultValue(0) together with EmitDefaultValue false leaves a port of 0 out of
        /// data-contract output. A missing element reads back as 0, so the value still survives a
        /// round trip.
        /// </summary>
        [DefaultValue(0), DataMember(Name = "linkPort", Order = 4, EmitDefaultValue = false)]
        public System.Int32 linkPort;

        [DataMember(Name = "secretKey", Order = 5, EmitDefaultValue = false)]
        public System.String secretKey;

        [DataMember(Name = "customData", Order = 6, EmitDefaultValue = false)]
        public System.String customData;

        /// <summary>
        /// The five Int32 fields from here to LinkInactivityTimeout follow the same zero-omitted
        /// rule as linkPort. This class does not check their ranges, so negative values pass
        /// through unchanged.
        /// </summary>
        [DefaultValue(0), DataMember(Name = "MaxConcurrentLinks", Order = 7, EmitDefaultValue = false)]
        public System.Int32 MaxConcurrentLinks;

        [DefaultValue(0), DataMember(Name = "maxLinkCreationsPerSecond", Order = 8, EmitDefaultValue = false)]
        public System.Int32 maxLinkCreationsPerSecond;

        [DefaultValue(0), DataMember(Name = "MaxRequestsPerLink", Order = 9, EmitDefaultValue = false)]
        public System.Int32 MaxRequestsPerLink;

        [DefaultValue(0), DataMember(Name = "MaxLinkLifespan", Order = 10, EmitDefaultValue = false)]
        public System.Int32 MaxLinkLifespan;

        [DefaultValue(0), DataMember(Name = "LinkInactivityTimeout", Order = 11, EmitDefaultValue = false)]
        public System.Int32 LinkInactivityTimeout;

        /// <summary>
        /// This is a byte rather than a bool, so any value from 0 to 255 round-trips; only 0 is
        /// left out of data-contract output.
        /// </summary>
        [DefaultValue(0), DataMember(Name = "UseSSL", Order = 12, EmitDefaultValue = false)]
        public System.Byte UseSSL;

        /// <summary>
        /// This field has no DataMember attribute. Data contracts reach it through
        /// __wrapper_ClientFlags, whose Order 13 places it between UseSSL and Group, as in the
        /// binary forms.
        /// </summary>
        public StaticDefineList.HttpClientFlags ClientFlags;

        [DataMember(Name = "Group", Order = 14, EmitDefaultValue = false)]
        public System.String Group;

        [DefaultValue("NONE")]
        [DataMember(Name = "ClientFlags", Order = 13, EmitDefaultValue = false)]
        public string __wrapper_ClientFlags
        {
            // The wrapper converts on every get and set and keeps no copy of its own, so
            // ClientFlags stays the single stored value.
            get { return EnumParser<StaticDefineList.HttpClientFlags>.ToStringValue(this.ClientFlags); }
            set { this.ClientFlags = EnumParser<StaticDefineList.HttpClientFlags>.FromStringValue(value); }
        }

        public HttpAPI_ConnectionInfo()
        {
        }

        public override void Serialize(IFileWriter writer, object state)
        {
            if (writer == null) throw new ArgumentNullException("writer");

            writer.WriteValueString(this.hostURL, null);
            writer.WriteValueString(this.linkURL, null);
            writer.WriteValueInt32(this.linkPort, null);
            writer.WriteValueString(this.secretKey, null);
            writer.WriteValueString(this.customData, null);
            writer.WriteValueInt32(this.MaxConcurrentLinks, null);
            writer.WriteValueInt32(this.maxLinkCreationsPerSecond, null);
            writer.WriteValueInt32(this.MaxRequestsPerLink, null);
            writer.WriteValueInt32(this.MaxLinkLifespan, null);
            writer.WriteValueInt32(this.LinkInactivityTimeout, null);
            writer.WriteValueByte(this.UseSSL, null);
            // The enum is written as an Int32. Both readers call ReadValueInt32Enum with
            // HttpClientFlags, so the number maps back to the same enum type.
            writer.WriteValueInt32Enum(this.ClientFlags, null);
            writer.WriteValueString(this.Group, null);
        }

        public override void Deserialize(IFileReader reader, object state)
        {
            if (reader == null) throw new ArgumentNullException("reader");

            // The file form has no field tags, so these reads must follow the write order exactly.
            // Swapping two of the Int32 reads would silently exchange their values, with no error.
            this.hostURL = reader.ReadValueString(null);
            this.linkURL = reader.ReadValueString(null);
            this.linkPort = reader.ReadValueInt32(null);
            this.secretKey = reader.ReadValueString(null);
            this.customData = reader.ReadValueString(null);
            this.MaxConcurrentLinks = reader.ReadValueInt32(null);
            this.maxLinkCreationsPerSecond = reader.ReadValueInt32(null);
            this.MaxRequestsPerLink = reader.ReadValueInt32(null);
            this.MaxLinkLifespan = reader.ReadValueInt32(null);
            this.LinkInactivityTimeout = reader.ReadValueInt32(null);
            this.UseSSL = reader.ReadValueByte(null);
            this.ClientFlags = reader.ReadValueInt32Enum<StaticDefineList.HttpClientFlags>(null);
            this.Group = reader.ReadValueString(null);
        }

        public override void Deserialize(IPacketReader reader, object state)
        {
            var leadingFlag = reader.ReadNativeBoolean();
            if (leadingFlag == true)
            {
                throw new FormatException();
            }

            // A true flag announces one more field and a false flag ends the record. Fields that
            // are not sent keep the values they had before this call.
            while (reader.ReadNativeBoolean() == true)
            {
                int fieldIndex = reader.ReadNativeInt32Packed();
                // Indexes 2 to 14 map one-to-one onto the fields by their Order values. Indexes 0,
                // 1 and 15 pass this check but throw in the switch.
                if (fieldIndex < 0 || fieldIndex >= 16)
                {
                    throw new FormatException("invalid field index");
                }

                switch (fieldIndex)
                {
                    case 0: throw new InvalidOperationException("cannot serialize HttpAPI_ConnectionInfo");
                    case 1: throw new InvalidOperationException("cannot serialize {");
                    case 2:
                    {
                        this.hostURL = reader.ReadValueString(!leadingFlag);
                        break;
                    }
                    case 3:
                    {
                        this.linkURL = reader.ReadValueString(!leadingFlag);
                        break;
                    }
                    case 4:
                    {
                        this.linkPort = reader.ReadValueInt32(!leadingFlag);
                        break;
                    }
                    case 5:
                    {
                        this.secretKey = reader.ReadValueString(!leadingFlag);
                        break;
                    }
                    case 6:
                    {
                        this.customData = reader.ReadValueString(!leadingFlag);
                        break;
                    }
                    case 7:
                    {
                        this.MaxConcurrentLinks = reader.ReadValueInt32(!leadingFlag);
                        break;
                    }
                    case 8:
                    {
                        this.maxLinkCreationsPerSecond = reader.ReadValueInt32(!leadingFlag);
                        break;
                    }
                    case 9:
                    {
                        this.MaxRequestsPerLink = reader.ReadValueInt32(!leadingFlag);
                        break;
                    }
                    case 10:
                    {
                        this.MaxLinkLifespan = reader.ReadValueInt32(!leadingFlag);
                        break;
                    }
                    case 11:
                    {
                        this.LinkInactivityTimeout = reader.ReadValueInt32(!leadingFlag);
                        break;
                    }
                    case 12:
                    {
                        this.UseSSL = reader.ReadValueByte(!leadingFlag);
                        break;
                    }
                    case 13:
                    {
                        // As in the file form, the flags travel as an Int32 enum value rather than
                        // as the wrapper's string.
                        this.ClientFlags = reader.ReadValueInt32Enum<StaticDefineList.HttpClientFlags>(!leadingFlag);
                        break;
                    }
                    case 14:
                    {
                        this.Group = reader.ReadValueString(!leadingFlag);
                        break;
                    }
                    case 15: throw new InvalidOperationException("cannot serialize }");
                    default: throw new InvalidOperationException("cannot serialize unknown field");
                }
            }
        }
    }
}
