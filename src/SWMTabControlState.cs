/*
 * Stores a tab control's state as one Int32 and two lists: a list of Int32 and a list of
 * SWMTabbedItemStateList, which in turn holds SWMTabbedItemState entries. The binary file methods
 * write and read LastIndex, TabIndexesByID and IndexedLists in that fixed order, while the packet
 * reader fills the same members by field indices 2, 3 and 4. Both lists follow the shared pattern:
 * the constructor and the deserialization hook build them empty, they are nulled when empty just
 * before DataContract output, and they are rebuilt afterwards.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Gibbed.Cryptic.FileFormats;
using Gibbed.Cryptic.FileFormats.Serialization;

namespace Gibbed.StarTrekOnline.Serialization
{
    [DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public partial class SWMTabControlState : IStructure
    {
        [System.ComponentModel.DefaultValue(0), DataMember(Name = "LastIndex", Order = 2, EmitDefaultValue = false)]
        public System.Int32 LastIndex;

        [DataMember(Name = "TabIndexesByID", Order = 3, EmitDefaultValue = false, IsRequired = false)]
        public System.Collections.Generic.List<System.Int32> TabIndexesByID;

        [DataMember(Name = "IndexedLists", Order = 4, EmitDefaultValue = false, IsRequired = false)]
        public System.Collections.Generic.List<SWMTabbedItemStateList> IndexedLists;

        private void ClearLists()
        {
            // Each list is checked on its own, so one empty list can be nulled while the other,
            // non-empty one is kept.
            if (this.TabIndexesByID != null && this.TabIndexesByID.Count == 0)
            {
                this.TabIndexesByID = null;
            }

            if (this.IndexedLists != null && this.IndexedLists.Count == 0)
            {
                this.IndexedLists = null;
            }
        }

        [OnSerializing]
        private void OnSerializing(StreamingContext context)
        {
            this.ClearLists();
        }

        public SWMTabControlState()
        {
            this.ConstructLists();
        }

        private void ConstructLists()
        {
            // Creates only the lists that are null, so a list that already holds data is left
            // intact when this runs again from OnSerialized.
            if (this.TabIndexesByID == null)
            {
                this.TabIndexesByID = new List<int>();
            }

            if (this.IndexedLists == null)
            {
                this.IndexedLists = new List<SWMTabbedItemStateList>();
            }
        }

        [OnDeserializing]
        private void OnDeserializing(StreamingContext context)
        {
            this.ConstructLists();
        }

        [OnSerialized]
        private void OnSerialized(StreamingContext context)
        {
            this.ConstructLists();
        }

        public override void Serialize(IFileWriter writer, object state)
        {
            if (writer == null)
            {
                throw new ArgumentNullException("writer");
            }

            // This field order is the file format; change it together with
            // Deserialize(IFileReader), which reads in the same sequence.
            writer.WriteValueInt32(this.LastIndex);
            // Int32 elements use the Int32 list call and nested structures use the structure list
            // call; both sides pass the same 2400000 argument.
            writer.WriteListInt32(this.TabIndexesByID, 2400000);
            writer.WriteListStructure(this.IndexedLists, 2400000);
        }

        public override void Deserialize(IFileReader reader, object state)
        {
            if (reader == null)
            {
                throw new ArgumentNullException("reader");
            }

            this.LastIndex = reader.ReadValueInt32();
            this.TabIndexesByID = reader.ReadListInt32(2400000);
            this.IndexedLists = reader.ReadListStructure<SWMTabbedItemStateList>(2400000);
        }

        public override void Deserialize(IPacketReader reader, object state)
        {
            bool leadingFlag = reader.ReadNativeBoolean();
            // A true leading flag is rejected before any field is read.
            if (leadingFlag == true)
            {
                throw new FormatException();
            }

            // Fields may arrive in any order or be absent; absent fields keep their prior values.
            while (reader.ReadNativeBoolean() == true)
            {
                var index = reader.ReadNativeInt32Packed();
                // Indices 0 to 5 pass this check, but 0, 1 and 5 throw below, which leaves 2 to 4
                // as the data fields.
                if (index < 0 || index >= 6)
                {
                    throw new FormatException("invalid field index");
                }

                switch (index)
                {
                    case 0:
                    {
                        throw new InvalidOperationException("cannot serialize SWMTabControlState");
                    }

                    case 1:
                    {
                        throw new InvalidOperationException("cannot serialize {");
                    }

                    case 2:
                    {
                        this.LastIndex = reader.ReadValueInt32(!leadingFlag);
                        break;
                    }

                    case 3:
                    {
                        // Replaces the list with the one read, rather than appending to the
                        // existing list.
                        this.TabIndexesByID = reader.ReadListInt32(2400000, !leadingFlag);
                        break;
                    }

                    case 4:
                    {
                        this.IndexedLists = reader.ReadListStructure<SWMTabbedItemStateList>(2400000, !leadingFlag);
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
    }
}
