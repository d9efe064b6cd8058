/*
 * Holds one named column with a list of entry records and an integer position, and moves it
 * through data contract, binary file and indexed packet forms. Entries is created by the
 * constructor and before data contract reading, set to null only while it is empty and being
 * written, and rebuilt after writing. The file Serialize and Deserialize share one field order,
 * and the packet reader sets only the fields its indices name.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Gibbed.Cryptic.FileFormats;
using Gibbed.Cryptic.FileFormats.Serialization;

namespace Gibbed.StarTrekOnline.Serialization
{
    [DataContract(Namespace = "http://datacontract.toolsmith.example/startrekonline", Name = "CSVFromNameValuePairLists_Column")]
    public partial class CSVFromNameValuePairLists_Column : IStructure
    {
        /// <summary>
        /// Its Order, 2, is also its packet index; Entries and ReadPointer follow at 3 and 4.
        /// </summary>
        [DataMember(Name = "ColumnName", Order = 2, EmitDefaultValue = false)]
        public System.String ColumnName;

        [DataMember(Name = "Entries", Order = 3, EmitDefaultValue = false, IsRequired = false)]
        public System.Collections.Generic.List<CSVFromNameValuePairLists_ColumnEntry> Entries;

        /// <summary>
        /// Omitted from the data contract output when zero.
        /// </summary>
        [System.ComponentModel.DefaultValue(0), DataMember(Name = "ReadPointer", Order = 4, EmitDefaultValue = false)]
        public System.Int32 ReadPointer;

        public CSVFromNameValuePairLists_Column()
        {
            this.ConstructLists();
        }

        #region Serialization/Deserialization Hooks
        /// <summary>
        /// Setting an empty list to null lets EmitDefaultValue false skip the Entries element; a
        /// list with items is written.
        /// </summary>
        private void ClearLists()
        {
            if (this.Entries != null && this.Entries.Count == 0)
            {
                this.Entries = null;
            }
        }

        [OnSerializing]
        private void OnSerializing(StreamingContext context)
        {
            this.ClearLists();
        }

        private void ConstructLists()
        {
            if (this.Entries == null)
            {
                this.Entries = new List<CSVFromNameValuePairLists_ColumnEntry>();
            }
        }

        [OnDeserializing]
        private void OnDeserializing(StreamingContext context)
        {
            // Needed because data contract reading does not run the constructor, so a missing
            // Entries element would otherwise leave null.
            this.ConstructLists();
        }

        [OnSerialized]
        private void OnSerialized(StreamingContext context)
        {
            // Rebuilds the list cleared for writing, so Entries is usable again straight after
            // serialization.
            this.ConstructLists();
        }
        #endregion

        #region IStructure
        /// <summary>
        /// The order here, name, then entries, then position, is the stored layout that the file
        /// Deserialize reads back.
        /// </summary>
        public override void Serialize(IFileWriter writer, object state)
        {
            if (writer == null) throw new ArgumentNullException("writer");

            writer.WriteValueString(this.ColumnName, null);
            writer.WriteListStructure(this.Entries, 0x00249F00, null);
            writer.WriteValueInt32(this.ReadPointer, null);
        }

        public override void Deserialize(IFileReader reader, object state)
        {
            if (reader == null) throw new ArgumentNullException("reader");

            this.ColumnName = reader.ReadValueString(null);
            this.Entries = reader.ReadListStructure<CSVFromNameValuePairLists_ColumnEntry>(0x00249F00, null);
            this.ReadPointer = reader.ReadValueInt32(null);
        }

        /// <summary>
        /// Accepts only a false leading flag, then applies field updates until a false continuation
        /// flag. For example, false, true, 4, an int, false sets ReadPointer and leaves ColumnName
        /// and Entries as they were.
        /// </summary>
        public override void Deserialize(IPacketReader reader, object state)
        {
            bool leadingFlag = reader.ReadNativeBoolean();
            if (leadingFlag == true)
            {
                throw new FormatException();
            }

            while (true)
            {
                if (reader.ReadNativeBoolean() == false)
                {
                    break;
                }

                int index = reader.ReadNativeInt32Packed();
                // Indices 0 to 5 pass this check; 0, 1 and 5 then throw in the switch.
                if (index < 0 || index >= 0x06)
                {
                    throw new FormatException("invalid field index");
                }

                switch (index)
                {
                    case 0:
                    {
                        throw new InvalidOperationException("cannot serialize CSVFromNameValuePairLists_Column");
                    }
                    case 1:
                    {
                        throw new InvalidOperationException("cannot serialize {");
                    }
                    case 2:
                    {
                        this.ColumnName = reader.ReadValueString(!leadingFlag);
                        break;
                    }
                    case 3:
                    {
                        // The received list replaces Entries outright.
                        this.Entries = reader.ReadListStructure<CSVFromNameValuePairLists_ColumnEntry>(0x00249F00, !leadingFlag);
                        break;
                    }
                    case 4:
                    {
                        this.ReadPointer = reader.ReadValueInt32(!leadingFlag);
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
