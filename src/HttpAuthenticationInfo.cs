/*
 * Converts an authentication record between data-contract serialization, a positional binary file
 * form and a tagged packet form. The record holds a user name, an Int32 named AuthStringCRC, a
 * Ticket string, a list of HttpSessionStruct entries and three more Int32 fields. The file writer
 * and reader handle the seven fields in the order of their DataMember Order values 2 to 8, and the
 * packet reader uses those values as field indexes. The constructor and the serialization
 * callbacks keep SessionStructs non-null except while data-contract output is being written.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Gibbed.Cryptic.FileFormats;
using Gibbed.Cryptic.FileFormats.Serialization;

namespace Gibbed.StarTrekOnline.Serialization
{
    [DataContract(Namespace = "http://datacontract.serialization.example/startrekonline")]
    public partial class HttpAuthenticationInfo : IStructure
    {
        [DataMember(Name = "AuthUserName", Order = 2, EmitDefaultValue = false)]
        public System.String AuthUserName;

        /// <summary>
        /// This class neither computes nor checks the value; it only reads and writes it as a
        /// signed Int32. A value of 0 is left out of data-contract output.
        /// </summary>
        [System.ComponentModel.DefaultValue(0), DataMember(Name = "AuthStringCRC", Order = 3, EmitDefaultValue = false)]
        public System.Int32 AuthStringCRC;

        [DataMember(Name = "Ticket", Order = 4, EmitDefaultValue = false)]
        public System.String Ticket;

        /// <summary>
        /// IsRequired false lets data-contract input omit the list. In that case the member stays
        /// the empty list created before the members are read.
        /// </summary>
        [DataMember(Name = "SessionStructs", Order = 5, EmitDefaultValue = false, IsRequired = false)]
        public System.Collections.Generic.List<HttpSessionStruct> SessionStructs;

        [System.ComponentModel.DefaultValue(0), DataMember(Name = "port", Order = 6, EmitDefaultValue = false)]
        public System.Int32 port;

        [System.ComponentModel.DefaultValue(0), DataMember(Name = "access_level", Order = 7, EmitDefaultValue = false)]
        public System.Int32 access_level;

        [System.ComponentModel.DefaultValue(0), DataMember(Name = "time_last_used", Order = 8, EmitDefaultValue = false)]
        public System.Int32 time_last_used;

        public HttpAuthenticationInfo()
        {
            this.ConstructLists();
        }

        private void ClearLists()
        {
            // An empty list is set to null so that EmitDefaultValue false omits it. A list with
            // entries is written as it is.
            if (this.SessionStructs != null && this.SessionStructs.Count == 0) this.SessionStructs = null;
        }

        [OnSerializing()]
        private void OnSerializing(StreamingContext context)
        {
            this.ClearLists();
        }

        private void ConstructLists()
        {
            if (this.SessionStructs == null) this.SessionStructs = new List<HttpSessionStruct>();
        }

        [OnDeserializing()]
        private void OnDeserializing(StreamingContext context)
        {
            // Needed because data-contract deserialization does not call the constructor, which
            // would otherwise create the list.
            this.ConstructLists();
        }

        [OnSerialized()]
        private void OnSerialized(StreamingContext context)
        {
            // Undoes the null set by ClearLists once writing ends, so the object keeps a usable
            // list.
            this.ConstructLists();
        }

        public override void Serialize(IFileWriter writer, object state)
        {
            if (writer == null) throw new ArgumentNullException("writer");

            writer.WriteValueString(this.AuthUserName, null);
            writer.WriteValueInt32(this.AuthStringCRC, null);
            writer.WriteValueString(this.Ticket, null);
            // The readers pass the same 2400000 argument, and writer and readers must agree on it.
            writer.WriteListStructure(this.SessionStructs, 2400000, null);
            writer.WriteValueInt32(this.port, null);
            writer.WriteValueInt32(this.access_level, null);
            writer.WriteValueInt32(this.time_last_used, null);
        }

        public override void Deserialize(IFileReader reader, object state)
        {
            if (reader == null) throw new ArgumentNullException("reader");

            // The file form carries no field tags, so these reads must follow the write order
            // exactly. Reading port before the list, for example, would take bytes from the wrong
            // field.
            this.AuthUserName = reader.ReadValueString(null);
            this.AuthStringCRC = reader.ReadValueInt32(null);
            this.Ticket = reader.ReadValueString(null);
            this.SessionStructs = reader.ReadListStructure<HttpSessionStruct>(2400000, null);
            this.port = reader.ReadValueInt32(null);
            this.access_level = reader.ReadValueInt32(null);
            this.time_last_used = reader.ReadValueInt32(null);
        }

        public override void Deserialize(IPacketReader reader, object state)
        {
            var leadingFlag = reader.ReadNativeBoolean();
            if (leadingFlag == true)
            {
                throw new FormatException();
            }

            // Each true flag is followed by a field index and its value, and a false flag ends the
            // record. Fields that are not sent keep their previous values.
            while (reader.ReadNativeBoolean() == true)
            {
                int fieldIndex = reader.ReadNativeInt32Packed();
                // Indexes 2 to 8 select the seven fields by Order. Indexes 0, 1 and 9 pass this
                // check but throw in the switch.
                if (fieldIndex < 0 || fieldIndex >= 10)
                {
                    throw new FormatException("invalid field index");
                }

                switch (fieldIndex)
                {
                    case 0: throw new InvalidOperationException("cannot serialize HttpAuthenticationInfo");
                    case 1: throw new InvalidOperationException("cannot serialize {");
                    case 2:
                    {
                        this.AuthUserName = reader.ReadValueString(!leadingFlag);
                        break;
                    }
                    case 3:
                    {
                        this.AuthStringCRC = reader.ReadValueInt32(!leadingFlag);
                        break;
                    }
                    case 4:
                    {
                        this.Ticket = reader.ReadValueString(!leadingFlag);
                        break;
                    }
                    case 5:
                    {
                        // A second index 5 in the same record replaces the first list entirely
                        // rather than appending to it.
                        this.SessionStructs = reader.ReadListStructure<HttpSessionStruct>(2400000, !leadingFlag);
                        break;
                    }
                    case 6:
                    {
                        this.port = reader.ReadValueInt32(!leadingFlag);
                        break;
                    }
                    case 7:
                    {
                        this.access_level = reader.ReadValueInt32(!leadingFlag);
                        break;
                    }
                    case 8:
                    {
                        // time_last_used is read as a plain Int32, with no conversion, just as it
                        // is in the file form.
                        this.time_last_used = reader.ReadValueInt32(!leadingFlag);
                        break;
                    }
                    case 9: throw new InvalidOperationException("cannot serialize }");
                    default: throw new InvalidOperationException("cannot serialize unknown field");
                }
            }
        }
    }
}
