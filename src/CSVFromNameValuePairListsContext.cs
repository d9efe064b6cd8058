/*
 * Groups an ordered list of column records, a string-to-integer dictionary and an integer count,
 * and carries them through data contract, binary file and indexed packet forms. Only the list gets
 * the empty-list handling: it is built by the constructor and before data contract reading, and
 * nulled only while empty during writing. The dictionary is neither created nor cleared by these
 * hooks, so it can be null. The file write and read share one field order.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Gibbed.Cryptic.FileFormats;
using Gibbed.Cryptic.FileFormats.Serialization;

namespace Gibbed.StarTrekOnline.Serialization
{
    [DataContract(Namespace = "http://datacontract.toolsmith.example/startrekonline", Name = "CSVFromNameValuePairListsContext")]
    public partial class CSVFromNameValuePairListsContext : IStructure
    {
        [DataMember(Name = "ColumnsInOrder", Order = 2, EmitDefaultValue = false, IsRequired = false)]
        public System.Collections.Generic.List<CSVFromNameValuePairLists_Column> ColumnsInOrder;

        /// <summary>
        /// ConstructLists and ClearLists leave this alone, so it stays null until it is assigned or
        /// read; it is written and read as a stash table.
        /// </summary>
        [DataMember(Name = "sColumnsByName", Order = 3, EmitDefaultValue = false)]
        public System.Collections.Generic.Dictionary<System.String, System.Int32> sColumnsByName;

        /// <summary>
        /// Omitted from the data contract output when zero.
        /// </summary>
        [System.ComponentModel.DefaultValue(0), DataMember(Name = "NumElements", Order = 4, EmitDefaultValue = false)]
        public System.Int32 NumElements;

        public CSVFromNameValuePairListsContext()
        {
            this.ConstructLists();
        }

        #region Serialization/Deserialization Hooks
        /// <summary>
        /// Only the list is checked; an empty but non-null dictionary is still emitted.
        /// </summary>
        private void ClearLists()
        {
            if (this.ColumnsInOrder != null && this.ColumnsInOrder.Count == 0)
            {
                this.ColumnsInOrder = null;
            }
        }

        [OnSerializing]
        private void OnSerializing(StreamingContext context)
        {
            this.ClearLists();
        }

        private void ConstructLists()
        {
            if (this.ColumnsInOrder == null)
            {
                this.ColumnsInOrder = new List<CSVFromNameValuePairLists_Column>();
            }
        }

        [OnDeserializing]
        private void OnDeserializing(StreamingContext context)
        {
            // Data contract reading bypasses the constructor, so this gives ColumnsInOrder a list
            // when the input has no element for it.
            this.ConstructLists();
        }

        [OnSerialized]
        private void OnSerialized(StreamingContext context)
        {
            // Brings back the list that OnSerializing may have nulled, so the object can still be
            // used after it is written.
            this.ConstructLists();
        }
        #endregion

        #region IStructure
        /// <summary>
        /// Writes the list, the table and the count in that order; the file Deserialize mirrors it,
        /// and the two must change together.
        /// </summary>
        public override void Serialize(IFileWriter writer, object state)
        {
            if (writer == null) throw new ArgumentNullException("writer");

            writer.WriteListStructure(this.ColumnsInOrder, 0x00249F00, null);
            writer.WriteValueStashTable(this.sColumnsByName, null);
            writer.WriteValueInt32(this.NumElements, null);
        }

        public override void Deserialize(IFileReader reader, object state)
        {
            if (reader == null) throw new ArgumentNullException("reader");

            // Replaces all three fields, so the stored order of the columns comes straight from
            // the stream.
            this.ColumnsInOrder = reader.ReadListStructure<CSVFromNameValuePairLists_Column>(0x00249F00, null);
            this.sColumnsByName = reader.ReadValueStashTable(null);
            this.NumElements = reader.ReadValueInt32(null);
        }

        /// <summary>
        /// Reads field updates from a packet. Only a false leading flag is supported.
        /// </summary>
        public override void Deserialize(IPacketReader reader, object state)
        {
            bool leadingFlag = reader.ReadNativeBoolean();
            if (leadingFlag == true)
            {
                throw new FormatException();
            }

            // Reads updates until a false continuation flag. For example, true, 4, an int, false
            // changes NumElements only.
            while (true)
            {
                if (reader.ReadNativeBoolean() == false)
                {
                    break;
                }

                int index = reader.ReadNativeInt32Packed();
                // The limit 0x06 allows 0 to 5; only 2, 3 and 4 assign a field, and the others
                // throw in the switch.
                if (index < 0 || index >= 0x06)
                {
                    throw new FormatException("invalid field index");
                }

                switch (index)
                {
                    case 0:
                    {
                        throw new InvalidOperationException("cannot serialize CSVFromNameValuePairListsContext");
                    }
                    case 1:
                    {
                        throw new InvalidOperationException("cannot serialize {");
                    }
                    case 2:
                    {
                        this.ColumnsInOrder = reader.ReadListStructure<CSVFromNameValuePairLists_Column>(0x00249F00, !leadingFlag);
                        break;
                    }
                    case 3:
                    {
                        this.sColumnsByName = reader.ReadValueStashTable(!leadingFlag);
                        break;
                    }
                    case 4:
                    {
                        this.NumElements = reader.ReadValueInt32(!leadingFlag);
                        break;
                    }
                    case 5:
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
