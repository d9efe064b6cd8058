/*
 * Binds a set of reward records to three forms: an XML/JSON data contract, a fixed-order binary
 * file read and written through IFileReader and IFileWriter, and a field-tagged packet read
 * through IPacketReader. Each class keeps its data in public fields. The binary Serialize and
 * Deserialize of a class must visit those fields in the same order, because the file carries no
 * field tags. The packet reader instead reads a leading flag that must be false, then a loop of
 * presence bit, packed field index and value. Every stored field's packet index equals its
 * DataMember Order, and classes with lists swap empty lists for null around data-contract writes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;
using Gibbed.Cryptic.FileFormats;
using Gibbed.Cryptic.FileFormats.Serialization;

namespace Gibbed.StarTrekOnline.Serialization
{
    // RewardPackDisplayData
    [DataContract(Namespace = "http://datacontract.modtools.example/startrekonline")]
    public partial class RewardPackDisplayData : IStructure
    {
        /// <summary>
        /// With EmitDefaultValue false, a zero here is left out of data-contract output and reads
        /// back as zero; Order 4 is also this field's packet index.
        /// </summary>
        [DefaultValue(0), DataMember(Name = "SpecialRewardStatus", Order = 4, EmitDefaultValue = false)]
        public System.Int32 SpecialRewardStatus;

        /// <summary>
        /// This enum has no DataMember of its own. The data contract reaches it only through the
        /// string wrapper property, while the binary and packet formats move it directly as a
        /// 32-bit enum.
        /// </summary>
        public StaticDefineList.RewardGroup RewardGroup;

        /// <summary>
        /// Order 6 places this after the RewardGroup wrapper (Order 5), matching the binary order
        /// of SpecialRewardStatus, RewardGroup, TotalCount.
        /// </summary>
        [DefaultValue(0), DataMember(Name = "TotalCount", Order = 6, EmitDefaultValue = false)]
        public System.Int32 TotalCount;

        #region Properties
        /// <summary>
        /// The getter converts the current enum with EnumParser on every read, and the setter
        /// parses the text straight into the field. Field and property therefore never hold
        /// separate values.
        /// </summary>
        [DefaultValue("None"), DataMember(Name = "RewardGroup", Order = 5, EmitDefaultValue = false)]
        public string __wrapper_RewardGroup { get { return EnumParser<StaticDefineList.RewardGroup>.ToStringValue(RewardGroup); } set { RewardGroup = EnumParser<StaticDefineList.RewardGroup>.FromStringValue(value); } }
        #endregion

        public RewardPackDisplayData()
        {
        }

        #region Serialize
        /// <summary>
        /// Writes three consecutive 32-bit values with no tags or lengths. Deserialize below must
        /// read them in exactly this order, or every later value lands in the wrong field.
        /// </summary>
        public override void Serialize(IFileWriter writer, object state = null)
        {
            // Only the writer is checked; the incoming state argument is ignored and null is
            // passed to each write.
            if (writer == null) throw new ArgumentNullException("writer");
            writer.WriteValueInt32(SpecialRewardStatus, state: null);
            writer.WriteValueInt32Enum(RewardGroup, state: null);
            writer.WriteValueInt32(TotalCount, state: null);
        }
        #endregion

        #region Deserialize
        /// <summary>
        /// Mirrors Serialize field for field. A stream written with a different order would shift
        /// all values after the first difference without any error here.
        /// </summary>
        public override void Deserialize(IFileReader reader, object state = null)
        {
            if (reader == null) throw new ArgumentNullException("reader");
            SpecialRewardStatus = reader.ReadValueInt32(state: null);
            RewardGroup = reader.ReadValueInt32Enum<StaticDefineList.RewardGroup>(state: null);
            TotalCount = reader.ReadValueInt32(state: null);
        }
        #endregion

        #region Network Deserialize
        /// <summary>
        /// A packet sets only the fields it lists; unlisted fields keep their current values, and a
        /// repeated index overwrites the earlier value. For example, the sequence false, true, 6,
        /// 12, false sets TotalCount to 12 and leaves the other two fields untouched.
        /// </summary>
        public override void Deserialize(IPacketReader reader, object state = null)
        {
            // The object's first bit must be false; a true value stops the read with
            // FormatException before any field is consumed.
            var leadingFlag = reader.ReadNativeBoolean();
            if (leadingFlag == true) throw new FormatException();
            // Each field is preceded by a presence bit, and the first false bit ends this object.
            while (reader.ReadNativeBoolean() == true)
            {
                var index = reader.ReadNativeInt32Packed();
                // Only 0 to 7 pass. An index such as 8 or -1 is a FormatException, while in-range
                // indices without a stored field throw InvalidOperationException below, so the two
                // exception types separate a malformed index from an unsupported one.
                if (index < 0 || index >= 8) throw new FormatException("invalid field index");
                switch (index)
                {
                    // Indices 0 to 3 and 7 have no field in this class, so any of them aborts the
                    // whole read rather than being skipped.
                    case 0: throw new InvalidOperationException("cannot serialize RewardPackDisplayData");
                    case 1: throw new InvalidOperationException("cannot serialize {");
                    case 2: throw new InvalidOperationException("cannot serialize ItemDisplayName");
                    case 3: throw new InvalidOperationException("cannot serialize Item");
                    // Every network read passes state true: leadingFlag is always false here,
                    // because a true value is rejected with FormatException before the loop.
                    case 4: SpecialRewardStatus = reader.ReadValueInt32(state: (!leadingFlag ? true : false)); break;
                    // Index 5 matches the wrapper property's Order 5, so the packet numbering and
                    // the data-contract numbering agree for the enum too.
                    case 5: RewardGroup = reader.ReadValueInt32Enum<StaticDefineList.RewardGroup>(state: (!leadingFlag ? true : false)); break;
                    case 6: TotalCount = reader.ReadValueInt32(state: (!leadingFlag ? true : false)); break;
                    case 7: throw new InvalidOperationException("cannot serialize }");
                    default: throw new InvalidOperationException("cannot serialize unknown field");
                }
            }
        }
        #endregion
    }

    // RewardPackInfo
    [DataContract(Namespace = "http://datacontract.modtools.example/startrekonline")]
    public partial class RewardPackInfo : IStructure
    {
        /// <summary>
        /// Present in the binary and packet forms only when the reader or writer reports IsServer.
        /// After a non-server file read this field is not assigned and keeps its previous value.
        /// </summary>
        [DataMember(Name = "hRewardTable", Order = 2, EmitDefaultValue = false)]
        public System.String hRewardTable;

        /// <summary>
        /// Both messages are nested DisplayMessage structures, passed with isReference false on the
        /// write and read sides alike.
        /// </summary>
        [DataMember(Name = "UnpackMessage", Order = 3, EmitDefaultValue = false)]
        public DisplayMessage UnpackMessage;

        [DataMember(Name = "UnpackFailedMessage", Order = 4, EmitDefaultValue = false)]
        public DisplayMessage UnpackFailedMessage;

        /// <summary>
        /// Written as a reference, like hRewardTable but without the server condition, whereas
        /// RequiredItemProduct is written as a plain string.
        /// </summary>
        [DataMember(Name = "RequiredItem", Order = 5, EmitDefaultValue = false)]
        public System.String RequiredItem;

        [DefaultValue(0), DataMember(Name = "RequiredItemCount", Order = 6, EmitDefaultValue = false)]
        public System.Int32 RequiredItemCount;

        [DataMember(Name = "RequiredItemProduct", Order = 7, EmitDefaultValue = false)]
        public System.String RequiredItemProduct;

        /// <summary>
        /// Each of these UInt32 flags goes through the bit read and write calls with its own second
        /// argument. Each read must use the same number as the matching write.
        /// </summary>
        [DefaultValue(0), DataMember(Name = "ConsumeRequiredItems", Order = 8, EmitDefaultValue = false)]
        public System.UInt32 ConsumeRequiredItems;

        [DefaultValue(0), DataMember(Name = "PromptRewardChoices", Order = 9, EmitDefaultValue = false)]
        public System.UInt32 PromptRewardChoices;

        [DefaultValue(0), DataMember(Name = "HideEmptyEntriesForChoice", Order = 10, EmitDefaultValue = false)]
        public System.UInt32 HideEmptyEntriesForChoice;

        [DefaultValue(0), DataMember(Name = "CanScaleRewards", Order = 11, EmitDefaultValue = false)]
        public System.UInt32 CanScaleRewards;

        [DefaultValue(0), DataMember(Name = "RewardPackAutoBuyPowers", Order = 12, EmitDefaultValue = false)]
        public System.UInt32 RewardPackAutoBuyPowers;

        public RewardPackInfo()
        {
        }

        #region Serialize
        /// <summary>
        /// Writes eleven values in a fixed order, or ten when the writer is not a server.
        /// Deserialize must follow the same order and the same server condition.
        /// </summary>
        public override void Serialize(IFileWriter writer, object state = null)
        {
            if (writer == null) throw new ArgumentNullException("writer");
            // A server writer emits this extra leading reference and a non-server writer omits it.
            // A file must therefore be read with the same IsServer setting it was written with, or
            // every later field is misread.
            if (writer.IsServer == true) writer.WriteValueReference(hRewardTable, state: null);
            writer.WriteValueStructure(UnpackMessage, isReference: false, state: null);
            writer.WriteValueStructure(UnpackFailedMessage, isReference: false, state: null);
            writer.WriteValueReference(RequiredItem, state: null);
            writer.WriteValueInt32(RequiredItemCount, state: null);
            writer.WriteValueString(RequiredItemProduct, state: null);
            // These numbers are passed unchanged to WriteValueBit; their meaning rests in the
            // writer, so they must stay paired with the ReadValueBit numbers in Deserialize.
            writer.WriteValueBit(ConsumeRequiredItems, 65536, state: null);
            writer.WriteValueBit(PromptRewardChoices, 65537, state: null);
            writer.WriteValueBit(HideEmptyEntriesForChoice, 65538, state: null);
            writer.WriteValueBit(CanScaleRewards, 65539, state: null);
            writer.WriteValueBit(RewardPackAutoBuyPowers, 65540, state: null);
        }
        #endregion

        #region Deserialize
        public override void Deserialize(IFileReader reader, object state = null)
        {
            if (reader == null) throw new ArgumentNullException("reader");
            // Skipped on non-server readers, matching the conditional write in Serialize.
            if (reader.IsServer == true) hRewardTable = reader.ReadValueReference(state: null);
            UnpackMessage = reader.ReadValueStructure<DisplayMessage>(isReference: false, state: null);
            UnpackFailedMessage = reader.ReadValueStructure<DisplayMessage>(isReference: false, state: null);
            RequiredItem = reader.ReadValueReference(state: null);
            RequiredItemCount = reader.ReadValueInt32(state: null);
            RequiredItemProduct = reader.ReadValueString(state: null);
            // Each ReadValueBit uses the same number as the WriteValueBit for the same field;
            // changing one side alone breaks round-tripping of that flag.
            ConsumeRequiredItems = reader.ReadValueBit(65536, state: null);
            PromptRewardChoices = reader.ReadValueBit(65537, state: null);
            HideEmptyEntriesForChoice = reader.ReadValueBit(65538, state: null);
            CanScaleRewards = reader.ReadValueBit(65539, state: null);
            RewardPackAutoBuyPowers = reader.ReadValueBit(65540, state: null);
        }
        #endregion

        #region Network Deserialize
        /// <summary>
        /// Same packet loop as the other classes, with fourteen indices, of which 2 through 12 map
        /// to fields.
        /// </summary>
        public override void Deserialize(IPacketReader reader, object state = null)
        {
            var leadingFlag = reader.ReadNativeBoolean();
            if (leadingFlag == true) throw new FormatException();
            while (reader.ReadNativeBoolean() == true)
            {
                var index = reader.ReadNativeInt32Packed();
                // The upper bound of 14 covers indices 0 to 13, including the two bracket indices
                // that throw below.
                if (index < 0 || index >= 14) throw new FormatException("invalid field index");
                switch (index)
                {
                    case 0: throw new InvalidOperationException("cannot serialize RewardPackInfo");
                    case 1: throw new InvalidOperationException("cannot serialize {");
                    // Unlike the file reader, which silently skips this field off-server, the
                    // packet reader treats receiving it on a non-server reader as malformed input
                    // and throws FormatException.
                    case 2: if (reader.IsServer == true) hRewardTable = reader.ReadValueReference(state: (!leadingFlag ? true : false)); else throw new FormatException("got field hRewardTable, but reader is not a server"); break;
                    // Nested messages are read from the same packet reader with the same state, so
                    // their own field loops run inline inside this one.
                    case 3: UnpackMessage = reader.ReadValueStructure<DisplayMessage>(isReference: false, state: (!leadingFlag ? true : false)); break;
                    case 4: UnpackFailedMessage = reader.ReadValueStructure<DisplayMessage>(isReference: false, state: (!leadingFlag ? true : false)); break;
                    case 5: RequiredItem = reader.ReadValueReference(state: (!leadingFlag ? true : false)); break;
                    case 6: RequiredItemCount = reader.ReadValueInt32(state: (!leadingFlag ? true : false)); break;
                    case 7: RequiredItemProduct = reader.ReadValueString(state: (!leadingFlag ? true : false)); break;
                    case 8: ConsumeRequiredItems = reader.ReadValueBit(65536, state: (!leadingFlag ? true : false)); break;
                    case 9: PromptRewardChoices = reader.ReadValueBit(65537, state: (!leadingFlag ? true : false)); break;
                    case 10: HideEmptyEntriesForChoice = reader.ReadValueBit(65538, state: (!leadingFlag ? true : false)); break;
                    case 11: CanScaleRewards = reader.ReadValueBit(65539, state: (!leadingFlag ? true : false)); break;
                    case 12: RewardPackAutoBuyPowers = reader.ReadValueBit(65540, state: (!leadingFlag ? true : false)); break;
                    // Index 13 is the last in range but carries no data, so it aborts the read
                    // like indices 0 and 1.
                    case 13: throw new InvalidOperationException("cannot serialize }");
                    default: throw new InvalidOperationException("cannot serialize unknown field");
                }
            }
        }
        #endregion
    }

    // RewardPackItem
    [DataContract(Namespace = "http://datacontract.modtools.example/startrekonline")]
    public partial class RewardPackItem : IStructure
    {
        /// <summary>
        /// Written and read as a plain string in every format here, with no reference handling.
        /// </summary>
        [DataMember(Name = "ItemName", Order = 2, EmitDefaultValue = false)]
        public System.String ItemName;

        [DefaultValue(0), DataMember(Name = "Count", Order = 3, EmitDefaultValue = false)]
        public System.Int32 Count;

        public RewardPackItem()
        {
        }

        #region Serialize
        /// <summary>
        /// Binary layout is the name string followed by a 32-bit count; Deserialize reads them back
        /// in that order.
        /// </summary>
        public override void Serialize(IFileWriter writer, object state = null)
        {
            if (writer == null) throw new ArgumentNullException("writer");
            writer.WriteValueString(ItemName, state: null);
            writer.WriteValueInt32(Count, state: null);
        }
        #endregion

        #region Deserialize
        public override void Deserialize(IFileReader reader, object state = null)
        {
            if (reader == null) throw new ArgumentNullException("reader");
            ItemName = reader.ReadValueString(state: null);
            Count = reader.ReadValueInt32(state: null);
        }
        #endregion

        #region Network Deserialize
        /// <summary>
        /// For example, the sequence false, true, 2, "x", true, 3, 5, false sets ItemName to "x"
        /// and Count to 5. An index of 5 would instead raise FormatException, and an index of 4
        /// InvalidOperationException.
        /// </summary>
        public override void Deserialize(IPacketReader reader, object state = null)
        {
            var leadingFlag = reader.ReadNativeBoolean();
            if (leadingFlag == true) throw new FormatException();
            while (reader.ReadNativeBoolean() == true)
            {
                var index = reader.ReadNativeInt32Packed();
                // Five indices are accepted, but only 2 and 3 store data.
                if (index < 0 || index >= 5) throw new FormatException("invalid field index");
                switch (index)
                {
                    case 0: throw new InvalidOperationException("cannot serialize RewardPackItem");
                    case 1: throw new InvalidOperationException("cannot serialize {");
                    case 2: ItemName = reader.ReadValueString(state: (!leadingFlag ? true : false)); break;
                    case 3: Count = reader.ReadValueInt32(state: (!leadingFlag ? true : false)); break;
                    case 4: throw new InvalidOperationException("cannot serialize }");
                    default: throw new InvalidOperationException("cannot serialize unknown field");
                }
            }
        }
        #endregion
    }

    // RewardPackLog
    [DataContract(Namespace = "http://datacontract.modtools.example/startrekonline")]
    public partial class RewardPackLog : IStructure
    {
        [DataMember(Name = "EntityName", Order = 2, EmitDefaultValue = false)]
        public System.String EntityName;

        [DataMember(Name = "RewardPackName", Order = 3, EmitDefaultValue = false)]
        public System.String RewardPackName;

        /// <summary>
        /// IsRequired false and EmitDefaultValue false mean a null list is omitted from
        /// data-contract output and a missing element is accepted on read.
        /// </summary>
        [DataMember(Name = "RewardPackItems", Order = 4, EmitDefaultValue = false, IsRequired = false)]
        public System.Collections.Generic.List<RewardPackItem> RewardPackItems;

        /// <summary>
        /// Starts with an empty list so callers can add items without a null check.
        /// </summary>
        public RewardPackLog()
        {
            this.ConstructLists();
        }

        #region Lists
        /// <summary>
        /// Only an empty list is replaced with null, so EmitDefaultValue false drops the element; a
        /// non-empty list is left as is.
        /// </summary>
        private void ClearLists()
        {
            if (RewardPackItems != null && RewardPackItems.Count == 0) RewardPackItems = null;
        }

        /// <summary>
        /// Runs just before a data-contract write, so the object briefly holds a null list while it
        /// is being written.
        /// </summary>
        [OnSerializing]
        private void OnSerializing(System.Runtime.Serialization.StreamingContext context)
        {
            this.ClearLists();
        }

        /// <summary>
        /// Replaces only a null list, so a populated list is never discarded.
        /// </summary>
        private void ConstructLists()
        {
            if (RewardPackItems == null) RewardPackItems = new List<RewardPackItem>();
        }

        /// <summary>
        /// DataContractSerializer does not run constructors, so without this hook a missing list
        /// element would leave the field null.
        /// </summary>
        [OnDeserializing]
        private void OnDeserializing(System.Runtime.Serialization.StreamingContext context)
        {
            this.ConstructLists();
        }

        /// <summary>
        /// Restores the empty list that ClearLists nulled, so the object looks the same after a
        /// write as before it.
        /// </summary>
        [OnSerialized]
        private void OnSerialized(System.Runtime.Serialization.StreamingContext context)
        {
            this.ConstructLists();
        }
        #endregion

        #region Serialize
        public override void Serialize(IFileWriter writer, object state = null)
        {
            if (writer == null) throw new ArgumentNullException("writer");
            writer.WriteValueString(EntityName, state: null);
            writer.WriteValueString(RewardPackName, state: null);
            // The numeric argument 2400000 is passed unchanged to the list writer, and the reader
            // in Deserialize is called with the same value.
            writer.WriteListStructure(RewardPackItems, 2400000, state: null);
        }
        #endregion

        #region Deserialize
        public override void Deserialize(IFileReader reader, object state = null)
        {
            if (reader == null) throw new ArgumentNullException("reader");
            EntityName = reader.ReadValueString(state: null);
            RewardPackName = reader.ReadValueString(state: null);
            // The list is replaced wholesale by the reader's result, so the list made in the
            // constructor is discarded, not appended to.
            RewardPackItems = reader.ReadListStructure<RewardPackItem>(2400000, state: null);
        }
        #endregion

        #region Network Deserialize
        public override void Deserialize(IPacketReader reader, object state = null)
        {
            var leadingFlag = reader.ReadNativeBoolean();
            if (leadingFlag == true) throw new FormatException();
            while (reader.ReadNativeBoolean() == true)
            {
                var index = reader.ReadNativeInt32Packed();
                if (index < 0 || index >= 6) throw new FormatException("invalid field index");
                switch (index)
                {
                    case 0: throw new InvalidOperationException("cannot serialize RewardPackLog");
                    case 1: throw new InvalidOperationException("cannot serialize {");
                    case 2: EntityName = reader.ReadValueString(state: (!leadingFlag ? true : false)); break;
                    case 3: RewardPackName = reader.ReadValueString(state: (!leadingFlag ? true : false)); break;
                    // A packet also replaces the whole list, and a repeated index 4 keeps only the
                    // last list read.
                    case 4: RewardPackItems = reader.ReadListStructure<RewardPackItem>(2400000, state: (!leadingFlag ? true : false)); break;
                    case 5: throw new InvalidOperationException("cannot serialize }");
                    default: throw new InvalidOperationException("cannot serialize unknown field");
                }
            }
        }
        #endregion
    }

    // RewardPartitionEntityInfo
    [DataContract(Namespace = "http://datacontract.modtools.example/startrekonline")]
    public partial class RewardPartitionEntityInfo : IStructure
    {
        /// <summary>
        /// Order 2 is also its packet index and its first position in the binary layout.
        /// </summary>
        [DefaultValue(0), DataMember(Name = "ContainerID", Order = 2, EmitDefaultValue = false)]
        public System.Int32 ContainerID;

        /// <summary>
        /// RewardEntries and LockedRewardEntries share one element type, so only their order tells
        /// them apart in the binary form.
        /// </summary>
        [DataMember(Name = "RewardEntries", Order = 3, EmitDefaultValue = false, IsRequired = false)]
        public System.Collections.Generic.List<RewardPartitionEntry> RewardEntries;

        [DataMember(Name = "LockedRewardEntries", Order = 4, EmitDefaultValue = false, IsRequired = false)]
        public System.Collections.Generic.List<RewardPartitionEntry> LockedRewardEntries;

        public RewardPartitionEntityInfo()
        {
            this.ConstructLists();
        }

        #region Lists
        /// <summary>
        /// Each list is checked on its own. With RewardEntries empty and LockedRewardEntries
        /// holding two entries, only RewardEntries becomes null and is omitted.
        /// </summary>
        private void ClearLists()
        {
            if (RewardEntries != null && RewardEntries.Count == 0) RewardEntries = null;
            if (LockedRewardEntries != null && LockedRewardEntries.Count == 0) LockedRewardEntries = null;
        }

        /// <summary>
        /// Nulls any empty list just before a data-contract write, so empty lists are left out of
        /// the output.
        /// </summary>
        [OnSerializing]
        private void OnSerializing(System.Runtime.Serialization.StreamingContext context)
        {
            this.ClearLists();
        }

        /// <summary>
        /// Fills in only the list that is null, leaving a populated one alone.
        /// </summary>
        private void ConstructLists()
        {
            if (RewardEntries == null) RewardEntries = new List<RewardPartitionEntry>();
            if (LockedRewardEntries == null) LockedRewardEntries = new List<RewardPartitionEntry>();
        }

        /// <summary>
        /// DataContractSerializer does not run constructors, so this hook keeps both lists from
        /// staying null when their elements are missing.
        /// </summary>
        [OnDeserializing]
        private void OnDeserializing(System.Runtime.Serialization.StreamingContext context)
        {
            this.ConstructLists();
        }

        /// <summary>
        /// Recreates the empty lists that ClearLists nulled, so the object ends a write as it
        /// started.
        /// </summary>
        [OnSerialized]
        private void OnSerialized(System.Runtime.Serialization.StreamingContext context)
        {
            this.ConstructLists();
        }
        #endregion

        #region Serialize
        /// <summary>
        /// Swapping the two list writes, here or in Deserialize alone, would silently exchange
        /// normal and locked entries, since both lists hold the same element type.
        /// </summary>
        public override void Serialize(IFileWriter writer, object state = null)
        {
            if (writer == null) throw new ArgumentNullException("writer");
            writer.WriteValueInt32(ContainerID, state: null);
            writer.WriteListStructure(RewardEntries, 2400000, state: null);
            writer.WriteListStructure(LockedRewardEntries, 2400000, state: null);
        }
        #endregion

        #region Deserialize
        /// <summary>
        /// Reads ContainerID, then the two lists in the order Serialize wrote them; each list
        /// replaces the one built by the constructor.
        /// </summary>
        public override void Deserialize(IFileReader reader, object state = null)
        {
            if (reader == null) throw new ArgumentNullException("reader");
            ContainerID = reader.ReadValueInt32(state: null);
            RewardEntries = reader.ReadListStructure<RewardPartitionEntry>(2400000, state: null);
            LockedRewardEntries = reader.ReadListStructure<RewardPartitionEntry>(2400000, state: null);
        }
        #endregion

        #region Network Deserialize
        /// <summary>
        /// Indices 2 to 4 map to fields; 0, 1 and 5 abort the read.
        /// </summary>
        public override void Deserialize(IPacketReader reader, object state = null)
        {
            var leadingFlag = reader.ReadNativeBoolean();
            if (leadingFlag == true) throw new FormatException();
            while (reader.ReadNativeBoolean() == true)
            {
                var index = reader.ReadNativeInt32Packed();
                if (index < 0 || index >= 6) throw new FormatException("invalid field index");
                switch (index)
                {
                    case 0: throw new InvalidOperationException("cannot serialize RewardPartitionEntityInfo");
                    case 1: throw new InvalidOperationException("cannot serialize {");
                    case 2: ContainerID = reader.ReadValueInt32(state: (!leadingFlag ? true : false)); break;
                    case 3: RewardEntries = reader.ReadListStructure<RewardPartitionEntry>(2400000, state: (!leadingFlag ? true : false)); break;
                    case 4: LockedRewardEntries = reader.ReadListStructure<RewardPartitionEntry>(2400000, state: (!leadingFlag ? true : false)); break;
                    case 5: throw new InvalidOperationException("cannot serialize }");
                    default: throw new InvalidOperationException("cannot serialize unknown field");
                }
            }
        }
        #endregion
    }

    // RewardPartitionEntry
    [DataContract(Namespace = "http://datacontract.modtools.example/startrekonline")]
    public partial class RewardPartitionEntry : IStructure
    {
        /// <summary>
        /// Here the reference is written without a server check, unlike hRewardTable in
        /// RewardPackInfo.
        /// </summary>
        [DataMember(Name = "hRewardTable", Order = 2, EmitDefaultValue = false)]
        public System.String hRewardTable;

        /// <summary>
        /// Reaches the data contract only through __wrapper_RewardTableQuality, with Order 3
        /// placing it between hRewardTable and Count.
        /// </summary>
        public StaticDefineList.ItemQuality RewardTableQuality;

        [DefaultValue(0), DataMember(Name = "Count", Order = 4, EmitDefaultValue = false)]
        public System.Int32 Count;

        public StaticDefineList.RewardGroup RewardGroup;

        #region Properties
        /// <summary>
        /// This wrapper declares a null DefaultValue, while the RewardGroup wrapper declares
        /// "None"; each converts through EnumParser for its own enum type.
        /// </summary>
        [DefaultValue(null), DataMember(Name = "RewardTableQuality", Order = 3, EmitDefaultValue = false)]
        public string __wrapper_RewardTableQuality { get { return EnumParser<StaticDefineList.ItemQuality>.ToStringValue(RewardTableQuality); } set { RewardTableQuality = EnumParser<StaticDefineList.ItemQuality>.FromStringValue(value); } }
        [DefaultValue("None"), DataMember(Name = "RewardGroup", Order = 5, EmitDefaultValue = false)]
        public string __wrapper_RewardGroup { get { return EnumParser<StaticDefineList.RewardGroup>.ToStringValue(RewardGroup); } set { RewardGroup = EnumParser<StaticDefineList.RewardGroup>.FromStringValue(value); } }
        #endregion

        public RewardPartitionEntry()
        {
        }

        #region Serialize
        /// <summary>
        /// Binary layout is a reference, a quality enum, a count and a group enum, each enum as a
        /// 32-bit value, in this order.
        /// </summary>
        public override void Serialize(IFileWriter writer, object state = null)
        {
            if (writer == null) throw new ArgumentNullException("writer");
            writer.WriteValueReference(hRewardTable, state: null);
            writer.WriteValueInt32Enum(RewardTableQuality, state: null);
            writer.WriteValueInt32(Count, state: null);
            writer.WriteValueInt32Enum(RewardGroup, state: null);
        }
        #endregion

        #region Deserialize
        /// <summary>
        /// Mirrors Serialize; the two enums have different types, so swapping their reads would
        /// misplace values rather than fail.
        /// </summary>
        public override void Deserialize(IFileReader reader, object state = null)
        {
            if (reader == null) throw new ArgumentNullException("reader");
            hRewardTable = reader.ReadValueReference(state: null);
            RewardTableQuality = reader.ReadValueInt32Enum<StaticDefineList.ItemQuality>(state: null);
            Count = reader.ReadValueInt32(state: null);
            RewardGroup = reader.ReadValueInt32Enum<StaticDefineList.RewardGroup>(state: null);
        }
        #endregion

        #region Network Deserialize
        /// <summary>
        /// Indices 2 to 5 follow the DataMember Order of the field or wrapper they set.
        /// </summary>
        public override void Deserialize(IPacketReader reader, object state = null)
        {
            var leadingFlag = reader.ReadNativeBoolean();
            if (leadingFlag == true) throw new FormatException();
            while (reader.ReadNativeBoolean() == true)
            {
                var index = reader.ReadNativeInt32Packed();
                if (index < 0 || index >= 7) throw new FormatException("invalid field index");
                switch (index)
                {
                    case 0: throw new InvalidOperationException("cannot serialize RewardPartitionEntry");
                    case 1: throw new InvalidOperationException("cannot serialize {");
                    case 2: hRewardTable = reader.ReadValueReference(state: (!leadingFlag ? true : false)); break;
                    case 3: RewardTableQuality = reader.ReadValueInt32Enum<StaticDefineList.ItemQuality>(state: (!leadingFlag ? true : false)); break;
                    case 4: Count = reader.ReadValueInt32(state: (!leadingFlag ? true : false)); break;
                    case 5: RewardGroup = reader.ReadValueInt32Enum<StaticDefineList.RewardGroup>(state: (!leadingFlag ? true : false)); break;
                    case 6: throw new InvalidOperationException("cannot serialize }");
                    default: throw new InvalidOperationException("cannot serialize unknown field");
                }
            }
        }
        #endregion
    }

    // RewardStartDates
    [DataContract(Namespace = "http://datacontract.modtools.example/startrekonline")]
    public partial class RewardStartDates : IStructure
    {
        /// <summary>
        /// A plain string in every format; nothing here checks or interprets its content.
        /// </summary>
        [DataMember(Name = "shardName", Order = 2, EmitDefaultValue = false)]
        public System.String shardName;

        /// <summary>
        /// Held and moved as text only; no date parsing or conversion happens in these methods.
        /// </summary>
        [DataMember(Name = "StartDate", Order = 3, EmitDefaultValue = false)]
        public System.String StartDate;

        public RewardStartDates()
        {
        }

        #region Serialize
        /// <summary>
        /// Two strings in fixed order, read back in the same order by Deserialize.
        /// </summary>
        public override void Serialize(IFileWriter writer, object state = null)
        {
            if (writer == null) throw new ArgumentNullException("writer");
            writer.WriteValueString(shardName, state: null);
            writer.WriteValueString(StartDate, state: null);
        }
        #endregion

        #region Deserialize
        public override void Deserialize(IFileReader reader, object state = null)
        {
            if (reader == null) throw new ArgumentNullException("reader");
            shardName = reader.ReadValueString(state: null);
            StartDate = reader.ReadValueString(state: null);
        }
        #endregion

        #region Network Deserialize
        /// <summary>
        /// Only indices 2 and 3 store data; any other in-range index aborts the read.
        /// </summary>
        public override void Deserialize(IPacketReader reader, object state = null)
        {
            var leadingFlag = reader.ReadNativeBoolean();
            if (leadingFlag == true) throw new FormatException();
            while (reader.ReadNativeBoolean() == true)
            {
                var index = reader.ReadNativeInt32Packed();
                if (index < 0 || index >= 5) throw new FormatException("invalid field index");
                switch (index)
                {
                    case 0: throw new InvalidOperationException("cannot serialize RewardStartDates");
                    case 1: throw new InvalidOperationException("cannot serialize {");
                    case 2: shardName = reader.ReadValueString(state: (!leadingFlag ? true : false)); break;
                    case 3: StartDate = reader.ReadValueString(state: (!leadingFlag ? true : false)); break;
                    case 4: throw new InvalidOperationException("cannot serialize }");
                    default: throw new InvalidOperationException("cannot serialize unknown field");
                }
            }
        }
        #endregion
    }
}
