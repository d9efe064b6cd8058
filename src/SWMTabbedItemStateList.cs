/*
 * Groups SWMTabbedItemState entries under a TabID and a MinTop value, and is itself the element
 * type of SWMTabControlState.IndexedLists. The binary file methods write and read TabID, MinTop
 * and then the States list in a fixed order. The packet reader fills the same three members from
 * field indices 2 to 4. The constructor and OnDeserializing keep States non-null; it is nulled, if
 * empty, only while DataContract output is written, and OnSerialized rebuilds it.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Gibbed.Cryptic.FileFormats;
using Gibbed.Cryptic.FileFormats.Serialization;

namespace Gibbed.StarTrekOnline.Serialization
{
    [DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public partial class SWMTabbedItemStateList : IStructure
    {
        [System.ComponentModel.DefaultValue(0), DataMember(Name = "TabID", Order = 2, EmitDefaultValue = false)]
        public System.Int32 TabID;

        [System.ComponentModel.DefaultValue(0), DataMember(Name = "MinTop", Order = 3, EmitDefaultValue = false)]
        public System.Int32 MinTop;

        /// <summary>
        /// Null only between OnSerializing and OnSerialized, and only when it was empty; at any
        /// other time it is a list, possibly an empty one.
        /// </summary>
        [DataMember(Name = "States", Order = 4, EmitDefaultValue = false, IsRequired = false)]
        public System.Collections.Generic.List<SWMTabbedItemState> States;

        private void ClearLists()
        {
            if (this.States != null && this.States.Count == 0)
            {
                this.States = null;
            }
        }

        [OnSerializing]
        private void OnSerializing(StreamingContext context)
        {
            this.ClearLists();
        }

        public SWMTabbedItemStateList()
        {
            this.ConstructLists();
        }

        private void ConstructLists()
        {
            if (this.States == null)
            {
                this.States = new List<SWMTabbedItemState>();
            }
        }

        /// <summary>
        /// DataContract deserialization does not call the constructor, so without this hook an
        /// absent States member would leave the field null.
        /// </summary>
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

            writer.WriteValueInt32(this.TabID);
            writer.WriteValueInt32(this.MinTop);
            // Written last; the matching read uses the same 2400000 argument and must also come
            // after TabID and MinTop.
            writer.WriteListStructure(this.States, 2400000);
        }

        public override void Deserialize(IFileReader reader, object state)
        {
            if (reader == null)
            {
                throw new ArgumentNullException("reader");
            }

            this.TabID = reader.ReadValueInt32();
            this.MinTop = reader.ReadValueInt32();
            // The returned list replaces States outright, so any reference to the old list no
            // longer sees this object's entries.
            this.States = reader.ReadListStructure<SWMTabbedItemState>(2400000);
        }

        public override void Deserialize(IPacketReader reader, object state)
        {
            bool leadingFlag = reader.ReadNativeBoolean();
            if (leadingFlag == true)
            {
                throw new FormatException();
            }

            while (reader.ReadNativeBoolean() == true)
            {
                var index = reader.ReadNativeInt32Packed();
                // Indices 0 to 5 are accepted here, yet 0, 1 and 5 then throw, so only indices 2,
                // 3 and 4 set data.
                if (index < 0 || index >= 6)
                {
                    throw new FormatException("invalid field index");
                }

                switch (index)
                {
                    case 0:
                    {
                        throw new InvalidOperationException("cannot serialize SWMTabbedItemStateList");
                    }

                    case 1:
                    {
                        throw new InvalidOperationException("cannot serialize {");
                    }

                    case 2:
                    {
                        this.TabID = reader.ReadValueInt32(!leadingFlag);
                        break;
                    }

                    case 3:
                    {
                        this.MinTop = reader.ReadValueInt32(!leadingFlag);
                        break;
                    }

                    case 4:
                    {
                        this.States = reader.ReadListStructure<SWMTabbedItemState>(2400000, !leadingFlag);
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
