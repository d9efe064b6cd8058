/*
 * Converts a connection record, an enum Type plus a nested HttpAPI_ConnectionInfo, between
 * data-contract serialization, a positional binary file form and a tagged packet form. In data
 * contracts the enum goes through a string wrapper, and in both binary forms it is an Int32. The
 * file writer and reader both handle Type and then Info.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using Gibbed.Cryptic.FileFormats;
using Gibbed.Cryptic.FileFormats.Serialization;

namespace Gibbed.StarTrekOnline.Serialization
{
    [DataContract(Namespace = "http://datacontract.serialization.example/startrekonline")]
    public partial class HttpAPI_Connection : IStructure
    {
        /// <summary>
        /// This field has no DataMember attribute. Data contracts see it only through
        /// __wrapper_Type below, which reads and writes this same field.
        /// </summary>
        public StaticDefineList.HttpAPI_ConnectionType Type;

        [DataMember(Name = "Info", Order = 3, EmitDefaultValue = false)]
        public HttpAPI_ConnectionInfo Info;

        /// <summary>
        /// Exposes Type as a string under the member name "Type" with Order 2, which puts it before
        /// Info, as in the binary forms. The getter and setter convert on each access, so Type
        /// remains the only stored value.
        /// </summary>
        [DefaultValue("NONE")]
        [DataMember(Name = "Type", Order = 2, EmitDefaultValue = false)]
        public string __wrapper_Type
        {
            get { return EnumParser<StaticDefineList.HttpAPI_ConnectionType>.ToStringValue(this.Type); }
            set { this.Type = EnumParser<StaticDefineList.HttpAPI_ConnectionType>.FromStringValue(value); }
        }

        public HttpAPI_Connection()
        {
        }

        public override void Serialize(IFileWriter writer, object state)
        {
            if (writer == null) throw new ArgumentNullException("writer");

            writer.WriteValueInt32Enum(this.Type, null);
            // Both Deserialize methods pass the same true argument when they read Info, and writer
            // and readers must match on it.
            writer.WriteValueStructure(this.Info, true, null);
        }

        public override void Deserialize(IFileReader reader, object state)
        {
            if (reader == null) throw new ArgumentNullException("reader");

            this.Type = reader.ReadValueInt32Enum<StaticDefineList.HttpAPI_ConnectionType>(null);
            this.Info = reader.ReadValueStructure<HttpAPI_ConnectionInfo>(true, null);
        }

        public override void Deserialize(IPacketReader reader, object state)
        {
            var leadingFlag = reader.ReadNativeBoolean();
            if (leadingFlag == true)
            {
                throw new FormatException();
            }

            while (reader.ReadNativeBoolean() == true)
            {
                int fieldIndex = reader.ReadNativeInt32Packed();
                // Six indexes pass this check, but only 2 (Type) and 3 (Info) are read. Indexes 0,
                // 1, 4 and 5 throw, and 4 has no matching field in this class.
                if (fieldIndex < 0 || fieldIndex >= 6)
                {
                    throw new FormatException("invalid field index");
                }

                switch (fieldIndex)
                {
                    case 0: throw new InvalidOperationException("cannot serialize HttpAPI_Connection");
                    case 1: throw new InvalidOperationException("cannot serialize {");
                    case 2:
                    {
                        this.Type = reader.ReadValueInt32Enum<StaticDefineList.HttpAPI_ConnectionType>(!leadingFlag);
                        break;
                    }
                    case 3:
                    {
                        this.Info = reader.ReadValueStructure<HttpAPI_ConnectionInfo>(true, !leadingFlag);
                        break;
                    }
                    case 4: throw new InvalidOperationException("cannot serialize Stats");
                    case 5: throw new InvalidOperationException("cannot serialize }");
                    default: throw new InvalidOperationException("cannot serialize unknown field");
                }
            }
        }
    }
}
