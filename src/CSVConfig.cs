/*
 * Describes a CSV export layout: a list of CSVColumn records, a list of reference strings, five
 * name strings and a one-byte setting. It moves through the same three routes as CSVColumn: data
 * contract, binary file stream and indexed field-update packet. Both lists start out as lists. The
 * serialization hooks set a list to null only while it is empty and being written, so it is
 * omitted, and restore it afterwards. The file write and read share one field order, and a packet
 * update touches only the fields it names.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Gibbed.Cryptic.FileFormats;
using Gibbed.Cryptic.FileFormats.Serialization;

namespace Gibbed.StarTrekOnline.Serialization
{
    [DataContract(Namespace = "http://datacontract.toolsmith.example/startrekonline", Name = "CSVConfig")]
    public partial class CSVConfig : IStructure
    {
        /// <summary>
        /// Each member's Order, 2 through 9 here, is also its index in the packet Deserialize.
        /// </summary>
        [DataMember(Name = "Columns", Order = 2, EmitDefaultValue = false, IsRequired = false)]
        public System.Collections.Generic.List<CSVColumn> Columns;

        /// <summary>
        /// Like Columns, it is null only during the data contract write window, and only when
        /// empty.
        /// </summary>
        [DataMember(Name = "RefList", Order = 3, EmitDefaultValue = false, IsRequired = false)]
        public System.Collections.Generic.List<System.String> RefList;

        [DataMember(Name = "StructName", Order = 4, EmitDefaultValue = false)]
        public System.String StructName;

        [DataMember(Name = "Scope", Order = 5, EmitDefaultValue = false)]
        public System.String Scope;

        [DataMember(Name = "ScopeColumnName", Order = 6, EmitDefaultValue = false)]
        public System.String ScopeColumnName;

        [DataMember(Name = "FileName", Order = 7, EmitDefaultValue = false)]
        public System.String FileName;

        [DataMember(Name = "Dictionary", Order = 8, EmitDefaultValue = false)]
        public System.String Dictionary;

        /// <summary>
        /// A zero byte is omitted from the data contract output because EmitDefaultValue is false.
        /// </summary>
        [System.ComponentModel.DefaultValue(0), DataMember(Name = "MicrotransactionExport", Order = 9, EmitDefaultValue = false)]
        public System.Byte MicrotransactionExport;

        public CSVConfig()
        {
            this.ConstructLists();
        }

        #region Serialization/Deserialization Hooks
        /// <summary>
        /// Checks each list on its own, so one empty list can be dropped while the other is kept.
        /// </summary>
        private void ClearLists()
        {
            if (this.Columns != null && this.Columns.Count == 0)
            {
                this.Columns = null;
            }
            if (this.RefList != null && this.RefList.Count == 0)
            {
                this.RefList = null;
            }
        }

        [OnSerializing]
        private void OnSerializing(StreamingContext context)
        {
            this.ClearLists();
        }

        /// <summary>
        /// Creates only the lists that are missing and leaves any list that is already filled
        /// untouched.
        /// </summary>
        private void ConstructLists()
        {
            if (this.Columns == null)
            {
                this.Columns = new List<CSVColumn>();
            }
            if (this.RefList == null)
            {
                this.RefList = new List<string>();
            }
        }

        [OnDeserializing]
        private void OnDeserializing(StreamingContext context)
        {
            // Needed because data contract deserialization skips the constructor; an input with no
            // Columns or RefList element would otherwise leave that field null.
            this.ConstructLists();
        }

        [OnSerialized]
        private void OnSerialized(StreamingContext context)
        {
            // Puts back any list that ClearLists nulled, so callers can add to Columns right after
            // writing without checking for null.
            this.ConstructLists();
        }
        #endregion

        #region IStructure
        /// <summary>
        /// The call order is the file layout: two lists, five strings, then the byte. The file
        /// Deserialize reads in the same order and has to change along with this method.
        /// </summary>
        public override void Serialize(IFileWriter writer, object state)
        {
            if (writer == null) throw new ArgumentNullException("writer");

            // Both lists pass the same constant argument that their matching reads use; keep each
            // write and read pair in step.
            writer.WriteListStructure(this.Columns, 0x00249F00, null);
            writer.WriteListString(this.RefList, 0x00249F00, null);
            writer.WriteValueString(this.StructName, null);
            writer.WriteValueString(this.Scope, null);
            writer.WriteValueString(this.ScopeColumnName, null);
            writer.WriteValueString(this.FileName, null);
            writer.WriteValueString(this.Dictionary, null);
            writer.WriteValueByte(this.MicrotransactionExport, null);
        }

        /// <summary>
        /// Replaces both lists and every scalar from the reader, so nothing from the previous state
        /// survives.
        /// </summary>
        public override void Deserialize(IFileReader reader, object state)
        {
            if (reader == null) throw new ArgumentNullException("reader");

            this.Columns = reader.ReadListStructure<CSVColumn>(0x00249F00, null);
            this.RefList = reader.ReadListString(0x00249F00, null);
            this.StructName = reader.ReadValueString(null);
            this.Scope = reader.ReadValueString(null);
            this.ScopeColumnName = reader.ReadValueString(null);
            this.FileName = reader.ReadValueString(null);
            this.Dictionary = reader.ReadValueString(null);
            this.MicrotransactionExport = reader.ReadValueByte(null);
        }

        /// <summary>
        /// Applies field updates from a packet. A true leading flag is rejected before any
        /// field is read.
        /// </summary>
        public override void Deserialize(IPacketReader reader, object state)
        {
            bool leadingFlag = reader.ReadNativeBoolean();
            if (leadingFlag == true)
            {
                throw new FormatException();
            }

            // Loops over flag, index and value triples until a false flag. A packet of true, 4, a
            // string, true, 9, a byte, false sets StructName and MicrotransactionExport and keeps
            // the rest.
            while (true)
            {
                if (reader.ReadNativeBoolean() == false)
                {
                    break;
                }

                int index = reader.ReadNativeInt32Packed();
                // The limit 0x0B admits 0 through 10. Indices 0, 1 and 10 pass this check yet
                // throw below, so only 2 to 9 update a field.
                if (index < 0 || index >= 0x0B)
                {
                    throw new FormatException("invalid field index");
                }

                switch (index)
                {
                    case 0:
                    {
                        throw new InvalidOperationException("cannot serialize CSVConfig");
                    }
                    case 1:
                    {
                        throw new InvalidOperationException("cannot serialize {");
                    }
                    case 2:
                    {
                        // Swaps in a new Columns list as a whole; earlier columns are not kept.
                        this.Columns = reader.ReadListStructure<CSVColumn>(0x00249F00, !leadingFlag);
                        break;
                    }
                    case 3:
                    {
                        this.RefList = reader.ReadListString(0x00249F00, !leadingFlag);
                        break;
                    }
                    case 4:
                    {
                        this.StructName = reader.ReadValueString(!leadingFlag);
                        break;
                    }
                    case 5:
                    {
                        this.Scope = reader.ReadValueString(!leadingFlag);
                        break;
                    }
                    case 6:
                    {
                        this.ScopeColumnName = reader.ReadValueString(!leadingFlag);
                        break;
                    }
                    case 7:
                    {
                        this.FileName = reader.ReadValueString(!leadingFlag);
                        break;
                    }
                    case 8:
                    {
                        this.Dictionary = reader.ReadValueString(!leadingFlag);
                        break;
                    }
                    case 9:
                    {
                        this.MicrotransactionExport = reader.ReadValueByte(!leadingFlag);
                        break;
                    }
                    case 10:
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
