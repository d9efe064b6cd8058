/*
 * Converts a header made of a name string and a value string between data-contract serialization,
 * a positional binary file form and a tagged packet form. Both binary forms handle Name before
 * Value, and the packet reader accepts field indexes 2 and 3 for them, which match their
 * DataMember Order values.
 */
using System;
using System.Runtime.Serialization;
using Gibbed.Cryptic.FileFormats;
using Gibbed.Cryptic.FileFormats.Serialization;

namespace Gibbed.StarTrekOnline.Serialization
{
    [DataContract(Namespace = "http://datacontract.serialization.example/startrekonline")]
    public partial class HttpClientHeader : IStructure
    {
        [DataMember(Name = "Name", Order = 2, EmitDefaultValue = false)]
        public System.String Name;

        [DataMember(Name = "Value", Order = 3, EmitDefaultValue = false)]
        public System.String Value;

        /// <summary>
        /// Both strings start as null, and EmitDefaultValue false leaves a null one out of
        /// data-contract output.
        /// </summary>
        public HttpClientHeader()
        {
        }

        public override void Serialize(IFileWriter writer, object state)
        {
            if (writer == null) throw new ArgumentNullException("writer");

            writer.WriteValueString(this.Name, null);
            // IFileReader Deserialize reads in this same order, because the file form has no field
            // tags to tell the two strings apart.
            writer.WriteValueString(this.Value, null);
        }

        public override void Deserialize(IFileReader reader, object state)
        {
            if (reader == null) throw new ArgumentNullException("reader");

            this.Name = reader.ReadValueString(null);
            this.Value = reader.ReadValueString(null);
        }

        public override void Deserialize(IPacketReader reader, object state)
        {
            var leadingFlag = reader.ReadNativeBoolean();
            if (leadingFlag == true)
            {
                throw new FormatException();
            }

            // A true flag precedes each field and a false flag ends the record. A packet of false,
            // false sets nothing and leaves both strings as they were.
            while (reader.ReadNativeBoolean() == true)
            {
                int fieldIndex = reader.ReadNativeInt32Packed();
                // Only indexes 2 and 3 carry data; 0, 1 and 4 pass this check but throw in the
                // switch.
                if (fieldIndex < 0 || fieldIndex >= 5)
                {
                    throw new FormatException("invalid field index");
                }

                switch (fieldIndex)
                {
                    case 0: throw new InvalidOperationException("cannot serialize HttpClientHeader");
                    case 1: throw new InvalidOperationException("cannot serialize {");
                    case 2:
                    {
                        this.Name = reader.ReadValueString(!leadingFlag);
                        break;
                    }
                    case 3:
                    {
                        this.Value = reader.ReadValueString(!leadingFlag);
                        break;
                    }
                    case 4: throw new InvalidOperationException("cannot serialize }");
                    default: throw new InvalidOperationException("cannot serialize unknown field");
                }
            }
        }
    }
}
