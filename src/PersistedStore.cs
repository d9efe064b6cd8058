/*
 * Holds a store record: a container ID, the reference string hStoreDef, three more Int32 values,
 * and lists of PersistedStoreItem and PersistedStoreRestockData. It converts between three forms.
 * In DataContract XML, empty lists are nulled before writing and rebuilt afterwards and before
 * reading. The file stream carries seven values in a fixed order, and the packet stream is tagged.
 * The packet reader maps indexes 2 to 8 onto the fields in DataMember Order. Index 9 names a value
 * this class has no field for, so a packet that sends it cannot be read.
 */
using System;
using System.Collections.Generic;
using Gibbed.Cryptic.FileFormats;
using Gibbed.Cryptic.FileFormats.Serialization;
using Gibbed.Cryptic.FileFormats.Serialization.Serializers;
using Gibbed.StarTrekOnline.FileFormats;
using Gibbed.StarTrekOnline.FileFormats.Serialization.Polymorphics;
using Gibbed.StarTrekOnline.Serialization;
using Gibbed.StarTrekOnline.Serialization.Polymorphics;


namespace Gibbed.StarTrekOnline.Serialization
{
    [System.Runtime.Serialization.DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public partial class PersistedStore
        : IStructure
    {
        /// <summary>
        /// The Order values 2 to 8 on these DataMembers are also the packet field indexes used in
        /// Deserialize(IPacketReader).
        /// </summary>
        [System.ComponentModel.DefaultValue(0), System.Runtime.Serialization.DataMember(Name = "uContainerID", Order = 2, EmitDefaultValue = false)]
        public System.Int32 uContainerID;

        /// <summary>
        /// Held as a string but handled with the Reference read and write calls, not the String
        /// ones, in all three stream methods. Any change must update Serialize and both Deserialize
        /// methods together.
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name = "hStoreDef", Order = 3, EmitDefaultValue = false)]
        public System.String hStoreDef;

        [System.ComponentModel.DefaultValue(0), System.Runtime.Serialization.DataMember(Name = "uNextUpdateTime", Order = 4, EmitDefaultValue = false)]
        public System.Int32 uNextUpdateTime;

        [System.ComponentModel.DefaultValue(0), System.Runtime.Serialization.DataMember(Name = "uVersion", Order = 5, EmitDefaultValue = false)]
        public System.Int32 uVersion;

        [System.ComponentModel.DefaultValue(0), System.Runtime.Serialization.DataMember(Name = "uMaxID", Order = 6, EmitDefaultValue = false)]
        public System.Int32 uMaxID;

        [System.Runtime.Serialization.DataMember(Name = "eaInventory", Order = 7, EmitDefaultValue = false, IsRequired = false)]
        public System.Collections.Generic.List<PersistedStoreItem> eaInventory;

        [System.Runtime.Serialization.DataMember(Name = "eaRestockData", Order = 8, EmitDefaultValue = false, IsRequired = false)]
        public System.Collections.Generic.List<PersistedStoreRestockData> eaRestockData;

        /// <summary>
        /// Just before DataContract writing, each empty list is nulled on its own so that
        /// EmitDefaultValue false omits it.
        /// </summary>
        private void ClearLists()
        {

            if (this.eaInventory != null && this.eaInventory.Count == 0)
            {
                this.eaInventory = null;
            }
            if (this.eaRestockData != null && this.eaRestockData.Count == 0)
            {
                this.eaRestockData = null;
            }

        }

        [System.Runtime.Serialization.OnSerializing]
        private void OnSerializing(System.Runtime.Serialization.StreamingContext context)
        {
            this.ClearLists();
        }

        /// <summary>
        /// Starts both lists empty. DataContract reading bypasses constructors, so OnDeserializing
        /// repeats ConstructLists to keep the lists non-null when their elements are missing.
        /// </summary>
        public PersistedStore()
        {
            this.ConstructLists();
        }

        private void ConstructLists()
        {

            if (this.eaInventory == null)
            {
                this.eaInventory = new List<PersistedStoreItem>();
            }
            if (this.eaRestockData == null)
            {
                this.eaRestockData = new List<PersistedStoreRestockData>();
            }

        }

        [System.Runtime.Serialization.OnDeserializing]
        private void OnDeserializing(System.Runtime.Serialization.StreamingContext context)
        {
            this.ConstructLists();
        }

        /// <summary>
        /// Restores, as new objects, the empty lists that ClearLists nulled. Lists that hold items
        /// are untouched.
        /// </summary>
        [System.Runtime.Serialization.OnSerialized]
        private void OnSerialized(System.Runtime.Serialization.StreamingContext context)
        {
            this.ConstructLists();
        }

        public override void Serialize(IFileWriter writer, object state)
        {
            if (writer == null)
            {
                throw new ArgumentNullException("writer");
            }

            // Seven values with no tags, which Deserialize(IFileReader) reads back in exactly this
            // order. The four Int32 fields share one call, so misordering them would read without
            // error but put values in the wrong fields.
            writer.WriteValueInt32(this.uContainerID, null);
            writer.WriteValueReference(this.hStoreDef, null);
            writer.WriteValueInt32(this.uNextUpdateTime, null);
            writer.WriteValueInt32(this.uVersion, null);
            writer.WriteValueInt32(this.uMaxID, null);
            writer.WriteListStructure<PersistedStoreItem>(this.eaInventory, 2400000, null);
            writer.WriteListStructure<PersistedStoreRestockData>(this.eaRestockData, 2400000, null);
        }

        public override void Deserialize(IFileReader reader, object state)
        {
            if (reader == null)
            {
                throw new ArgumentNullException("reader");
            }

            // Mirrors Serialize line for line: Int32, Reference, three Int32 values, then the two
            // lists.
            this.uContainerID = reader.ReadValueInt32(null);
            this.hStoreDef = reader.ReadValueReference(null);
            this.uNextUpdateTime = reader.ReadValueInt32(null);
            this.uVersion = reader.ReadValueInt32(null);
            this.uMaxID = reader.ReadValueInt32(null);
            // Each list read replaces the field with a new list from the reader.
            this.eaInventory = reader.ReadListStructure<PersistedStoreItem>(2400000, null);
            this.eaRestockData = reader.ReadListStructure<PersistedStoreRestockData>(2400000, null);
        }

        public override void Deserialize(IPacketReader reader, object state)
        {
            // A set leading flag rejects the packet outright, so all reads below get leadingFlag as
            // false.
            var leadingFlag = reader.ReadNativeBoolean();

            if (leadingFlag == true)
            {
                throw new FormatException();
            }

            // Example: true, index 5, 3, true, index 7, a list, then false sets uVersion to 3 and
            // replaces eaInventory. uContainerID, hStoreDef, the other Int32 values and
            // eaRestockData keep their current values.
            while (reader.ReadNativeBoolean() == true)
            {
                var field = reader.ReadNativeInt32Packed();
                // Indexes 0 to 10 pass this check. Of those, 0, 1, 9 and 10 have no field and
                // raise InvalidOperationException in the switch, and anything outside the range is
                // a FormatException.
                if (field < 0 || field >= 11)
                {
                    throw new FormatException("invalid field index");
                }

                switch (field)
                {
                    case 0:
                    {
                        throw new InvalidOperationException("cannot serialize PersistedStore");
                    }
                    case 1:
                    {
                        throw new InvalidOperationException("cannot serialize {");
                    }
                    case 2:
                    {

                        this.uContainerID = reader.ReadValueInt32(leadingFlag == false);

                        break;
                    }
                    case 3:
                    {

                        this.hStoreDef = reader.ReadValueReference(leadingFlag == false);

                        break;
                    }
                    case 4:
                    {

                        this.uNextUpdateTime = reader.ReadValueInt32(leadingFlag == false);

                        break;
                    }
                    case 5:
                    {

                        this.uVersion = reader.ReadValueInt32(leadingFlag == false);

                        break;
                    }
                    case 6:
                    {

                        this.uMaxID = reader.ReadValueInt32(leadingFlag == false);

                        break;
                    }
                    case 7:
                    {

                        this.eaInventory = reader.ReadListStructure<PersistedStoreItem>(2400000, leadingFlag == false);

                        break;
                    }
                    case 8:
                    {

                        this.eaRestockData = reader.ReadListStructure<PersistedStoreRestockData>(2400000, leadingFlag == false);

                        break;
                    }
                    case 9:
                    {
                        // No member exists for this index, so any packet that includes it fails
                        // here instead of having the value skipped.
                        throw new InvalidOperationException("cannot serialize eaCategories");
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
    }
}
