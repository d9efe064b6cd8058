/*
 * Holds one item assignment as a flat set of public fields and moves it between three forms.
 * Serialize and Deserialize(IFileReader) write and read every stored field in one fixed sequence
 * with no tags, so both method bodies must list the same fields, value kinds and arguments in the
 * same order. Deserialize(IPacketReader) applies an update in which each field is tagged with an
 * index, and those indexes equal the DataMember Order values, so the XML that
 * DataContractSerializer writes follows the packet numbering. The five enum fields carry no
 * DataMember of their own and reach XML only through string wrapper properties that convert with
 * EnumParser. Packet indexes that have no field here are recognised and rejected with
 * InvalidOperationException.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using Gibbed.Cryptic.FileFormats;
using Gibbed.Cryptic.FileFormats.Serialization;

namespace Gibbed.StarTrekOnline.Serialization
{
    using global::Gibbed.StarTrekOnline.Serialization;

    [DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public partial class ItemAssignmentUI : IStructure
    {
        /// <summary>
        /// Each DataMember Order here equals the index that Deserialize(IPacketReader) uses for the
        /// same field: hDef is Order 2 and packet case 2, and ChainDepth is Order 8 and case 8.
        /// Orders that no member uses, such as 4 to 7, are the indexes the packet reader rejects.
        /// DataContractSerializer writes members by ascending Order, so the XML element order
        /// follows the packet numbering.
        /// </summary>
        [DataMember(Name = "hDef", Order = 2, EmitDefaultValue = false)]
        public System.String hDef;

        /// <summary>
        /// hHazard is read through ReadValueReference, which ValueReader reads exactly like a
        /// string: an Int32 length, then that many UTF-8 bytes. A negative length gives null and a
        /// length of 0 gives the empty string, and in XML a null value is left out because
        /// EmitDefaultValue is false.
        /// </summary>
        [DataMember(Name = "hHazard", Order = 3, EmitDefaultValue = false)]
        public System.String hHazard;

        /// <summary>
        /// With EmitDefaultValue false, DataContractSerializer omits this element when the value is
        /// 0, and reading XML without the element leaves the field at 0, so a missing element and
        /// an explicit 0 come back the same. DefaultValue(0) is a System.ComponentModel attribute;
        /// the omission depends on EmitDefaultValue and the type's default, not on it.
        /// </summary>
        [DefaultValue(0), DataMember(Name = "ChainDepth", Order = 8, EmitDefaultValue = false)]
        public System.Int32 ChainDepth;

        [DefaultValue(0), DataMember(Name = "ChainLength", Order = 9, EmitDefaultValue = false)]
        public System.Int32 ChainLength;

        /// <summary>
        /// ChainLength, ChainLengthNoRepeats and ChainLengthCompleted are separate Int32 values in
        /// every form; nothing in this class derives one from another or checks them against each
        /// other.
        /// </summary>
        [DefaultValue(0), DataMember(Name = "ChainLengthNoRepeats", Order = 10, EmitDefaultValue = false)]
        public System.Int32 ChainLengthNoRepeats;

        [DefaultValue(0), DataMember(Name = "ChainLengthCompleted", Order = 11, EmitDefaultValue = false)]
        public System.Int32 ChainLengthCompleted;

        /// <summary>
        /// OutcomeName is written with WriteValueString, while hDef, hHazard and
        /// OutcomeNewAssignmentDef use WriteValueReference. ValueReader reads both kinds with the
        /// same layout, but the kind chosen for a field appears in Serialize and in both
        /// Deserialize methods, so a change to it belongs in all three together.
        /// </summary>
        [DataMember(Name = "OutcomeName", Order = 14, EmitDefaultValue = false)]
        public System.String OutcomeName;

        /// <summary>
        /// uOutcomeDestroyed is a signed Int32 in every form, read by ValueReader as four
        /// little-endian bytes, so the bytes FF FF FF FF come back as -1.
        /// </summary>
        [DefaultValue(0), DataMember(Name = "uOutcomeDestroyed", Order = 17, EmitDefaultValue = false)]
        public System.Int32 uOutcomeDestroyed;

        [DefaultValue(0), DataMember(Name = "uOutcomeNewAssignment", Order = 19, EmitDefaultValue = false)]
        public System.Int32 uOutcomeNewAssignment;

        [DataMember(Name = "OutcomeNewAssignmentDef", Order = 21, EmitDefaultValue = false)]
        public System.String OutcomeNewAssignmentDef;

        [DataMember(Name = "Icon", Order = 22, EmitDefaultValue = false)]
        public System.String Icon;

        [DataMember(Name = "Image", Order = 23, EmitDefaultValue = false)]
        public System.String Image;

        /// <summary>
        /// Weight is text and WeightValue at Order 25 is a float. Nothing in this class keeps them
        /// in agreement: a file, packet or XML read sets each from its own data.
        /// </summary>
        [DataMember(Name = "Weight", Order = 24, EmitDefaultValue = false)]
        public System.String Weight;

        [DefaultValue(0), DataMember(Name = "WeightValue", Order = 25, EmitDefaultValue = false)]
        public System.Single WeightValue;

        [DataMember(Name = "FeaturedActivity", Order = 26, EmitDefaultValue = false)]
        public System.String FeaturedActivity;

        [DataMember(Name = "RequiredActivity", Order = 27, EmitDefaultValue = false)]
        public System.String RequiredActivity;

        [DataMember(Name = "FailsRequirementsReason", Order = 28, EmitDefaultValue = false)]
        public System.String FailsRequirementsReason;

        [DataMember(Name = "FailsRequirementsReasonForCraftNow", Order = 29, EmitDefaultValue = false)]
        public System.String FailsRequirementsReasonForCraftNow;

        [DataMember(Name = "FailsRequirementsReasonIgnoringSlottedItems", Order = 30, EmitDefaultValue = false)]
        public System.String FailsRequirementsReasonIgnoringSlottedItems;

        /// <summary>
        /// Category has no DataMember, so DataContractSerializer skips the field itself and carries
        /// it through the __wrapper_Category property at Order 31. Enum.ToString never returns
        /// null, so that wrapper's string is never the default and EmitDefaultValue false never
        /// drops it; a Category of 0 is still written out as text.
        /// </summary>
        public StaticDefineList.ItemAssignmentCategory Category;

        [DataMember(Name = "CategoryNumericXP1", Order = 32, EmitDefaultValue = false)]
        public System.String CategoryNumericXP1;

        [DataMember(Name = "CategoryNumericXP2", Order = 33, EmitDefaultValue = false)]
        public System.String CategoryNumericXP2;

        [DataMember(Name = "CategoryNumericRank1", Order = 34, EmitDefaultValue = false)]
        public System.String CategoryNumericRank1;

        [DataMember(Name = "CategoryNumericRank2", Order = 35, EmitDefaultValue = false)]
        public System.String CategoryNumericRank2;

        [DataMember(Name = "CategoryIcon", Order = 36, EmitDefaultValue = false)]
        public System.String CategoryIcon;

        [DataMember(Name = "CategoryNumeric", Order = 37, EmitDefaultValue = false)]
        public System.String CategoryNumeric;

        [DataMember(Name = "CategoryNumericReward", Order = 38, EmitDefaultValue = false)]
        public System.String CategoryNumericReward;

        [DefaultValue(0), DataMember(Name = "uAssignmentID", Order = 39, EmitDefaultValue = false)]
        public System.Int32 uAssignmentID;

        [DefaultValue(0), DataMember(Name = "uTimeStarted", Order = 40, EmitDefaultValue = false)]
        public System.Int32 uTimeStarted;

        [DefaultValue(0), DataMember(Name = "uDuration", Order = 41, EmitDefaultValue = false)]
        public System.Int32 uDuration;

        [DefaultValue(0), DataMember(Name = "uTimeRemaining", Order = 42, EmitDefaultValue = false)]
        public System.Int32 uTimeRemaining;

        [DefaultValue(0), DataMember(Name = "PercentComplete", Order = 43, EmitDefaultValue = false)]
        public System.Single PercentComplete;

        [DefaultValue(0), DataMember(Name = "uNextRequirementsUpdateTime", Order = 44, EmitDefaultValue = false)]
        public System.Int32 uNextRequirementsUpdateTime;

        [DefaultValue(0), DataMember(Name = "uCompletedTime", Order = 45, EmitDefaultValue = false)]
        public System.Int32 uCompletedTime;

        [DefaultValue(0), DataMember(Name = "RepeatsRemaining", Order = 46, EmitDefaultValue = false)]
        public System.Int32 RepeatsRemaining;

        [DefaultValue(0), DataMember(Name = "RepeatTotal", Order = 47, EmitDefaultValue = false)]
        public System.Int32 RepeatTotal;

        [DefaultValue(0), DataMember(Name = "RequiredMinimumLevel", Order = 48, EmitDefaultValue = false)]
        public System.Int32 RequiredMinimumLevel;

        [DefaultValue(0), DataMember(Name = "RequiredNumericValue", Order = 49, EmitDefaultValue = false)]
        public System.Int32 RequiredNumericValue;

        [DataMember(Name = "RequiredMission", Order = 50, EmitDefaultValue = false)]
        public System.String RequiredMission;

        [DataMember(Name = "RequiredItemAssignment", Order = 51, EmitDefaultValue = false)]
        public System.String RequiredItemAssignment;

        /// <summary>
        /// ReadArrayInt32 with a count of 1 reads one Int32 and no length in front of it, so after
        /// a file read, or a packet carrying index 52, this holds a new one-element array. XML can
        /// carry an array of another length, and a null array is left out of the XML.
        /// </summary>
        [DataMember(Name = "SlotRequirement", Order = 52, EmitDefaultValue = false)]
        public System.Int32[] SlotRequirement;

        /// <summary>
        /// The three FailsRequiresReasons fields share the enum type
        /// ItemAssignmentFailsRequiresReason and sit at packet indexes 53, 54 and 55. Like Category
        /// they have no DataMember and reach XML only through their wrapper properties.
        /// </summary>
        public StaticDefineList.ItemAssignmentFailsRequiresReason FailsRequiresReasons;

        public StaticDefineList.ItemAssignmentFailsRequiresReason FailsRequiresReasonsForCraftNow;

        public StaticDefineList.ItemAssignmentFailsRequiresReason FailsRequiresReasonsIgnoringSlottedItems;

        [DataMember(Name = "RequiredGroupProjectUnlockName", Order = 56, EmitDefaultValue = false)]
        public System.String RequiredGroupProjectUnlockName;

        [DataMember(Name = "RequiredGroupProjectUnlock", Order = 57, EmitDefaultValue = false)]
        public System.String RequiredGroupProjectUnlock;

        [DefaultValue(0), DataMember(Name = "CompletedAssignmentIndex", Order = 58, EmitDefaultValue = false)]
        public System.Int32 CompletedAssignmentIndex;

        /// <summary>
        /// uSortCategory is the only Byte field, so in XML it is a number from 0 to 255, and in the
        /// file and packet forms it takes one byte as ValueReader reads it.
        /// </summary>
        [DefaultValue(0), DataMember(Name = "uSortCategory", Order = 59, EmitDefaultValue = false)]
        public System.Byte uSortCategory;

        [DefaultValue(0), DataMember(Name = "SortOrder", Order = 60, EmitDefaultValue = false)]
        public System.Int32 SortOrder;

        [DefaultValue(0), DataMember(Name = "CompletionExperience", Order = 61, EmitDefaultValue = false)]
        public System.Int32 CompletionExperience;

        [DefaultValue(0), DataMember(Name = "QualityRewardBonus", Order = 62, EmitDefaultValue = false)]
        public System.Single QualityRewardBonus;

        [DefaultValue(0), DataMember(Name = "LevelUnlocked", Order = 63, EmitDefaultValue = false)]
        public System.Int32 LevelUnlocked;

        [DefaultValue(0), DataMember(Name = "SlotIndex", Order = 64, EmitDefaultValue = false)]
        public System.Int32 SlotIndex;

        [DefaultValue(0), DataMember(Name = "EngRequirement", Order = 65, EmitDefaultValue = false)]
        public System.Int32 EngRequirement;

        [DefaultValue(0), DataMember(Name = "TacRequirement", Order = 66, EmitDefaultValue = false)]
        public System.Int32 TacRequirement;

        [DefaultValue(0), DataMember(Name = "SciRequirement", Order = 67, EmitDefaultValue = false)]
        public System.Int32 SciRequirement;

        /// <summary>
        /// CostFromItemCategory uses the ItemCategory enum, unlike the other enum fields, and
        /// reaches XML through its wrapper at Order 68. It is read as an Int32 through
        /// Enum.ToObject, which accepts numbers the enum does not name; the wrapper then formats
        /// such a value as its digits, for example "42", which Enum.Parse reads back to the same
        /// number.
        /// </summary>
        public StaticDefineList.ItemCategory CostFromItemCategory;

        [DefaultValue(0), DataMember(Name = "uCollapsedAssignmentCount", Order = 69, EmitDefaultValue = false)]
        public System.Int32 uCollapsedAssignmentCount;

        [DataMember(Name = "LQSingleItemResultName", Order = 70, EmitDefaultValue = false)]
        public System.String LQSingleItemResultName;

        [DataMember(Name = "HQSingleItemResultName", Order = 71, EmitDefaultValue = false)]
        public System.String HQSingleItemResultName;

        [DefaultValue(0), DataMember(Name = "SingleItemResultCount", Order = 72, EmitDefaultValue = false)]
        public System.Int32 SingleItemResultCount;

        /// <summary>
        /// FirstRewardItem may be null. The file and packet reads replace it with a new Item or
        /// with null rather than updating the existing instance, and in XML a null Item is left
        /// out.
        /// </summary>
        [DataMember(Name = "FirstRewardItem", Order = 73, EmitDefaultValue = false)]
        public Item FirstRewardItem;

        [DefaultValue(0), DataMember(Name = "SuccessChance", Order = 74, EmitDefaultValue = false)]
        public System.Single SuccessChance;

        [DefaultValue(0), DataMember(Name = "HighQualityChance", Order = 75, EmitDefaultValue = false)]
        public System.Single HighQualityChance;

        [DefaultValue(0), DataMember(Name = "MaxQuantityOverride", Order = 76, EmitDefaultValue = false)]
        public System.Int32 MaxQuantityOverride;

        /// <summary>
        /// These flag fields are UInt32, but each is read with width 1: 65536 &gt;&gt; 16 is 1, so
        /// ValueReader reads (1 + 7) / 8 = 1 byte and masks it with BitMask(1) = 1. A stored byte
        /// of 0x03 therefore reads back as 1. XML carries the full UInt32, so it can hold values
        /// such as 2 that a file read never produces.
        /// </summary>
        [DefaultValue(0), DataMember(Name = "IsHeader", Order = 77, EmitDefaultValue = false)]
        public System.UInt32 IsHeader;

        [DefaultValue(0), DataMember(Name = "IsPersonalAssignment", Order = 78, EmitDefaultValue = false)]
        public System.UInt32 IsPersonalAssignment;

        [DefaultValue(0), DataMember(Name = "IsAbortable", Order = 79, EmitDefaultValue = false)]
        public System.UInt32 IsAbortable;

        [DefaultValue(0), DataMember(Name = "HasRewards", Order = 80, EmitDefaultValue = false)]
        public System.UInt32 HasRewards;

        [DefaultValue(0), DataMember(Name = "OutcomeFailed", Order = 81, EmitDefaultValue = false)]
        public System.UInt32 OutcomeFailed;

        [DefaultValue(0), DataMember(Name = "FailsRequirements", Order = 82, EmitDefaultValue = false)]
        public System.UInt32 FailsRequirements;

        [DefaultValue(0), DataMember(Name = "FailsRequirementsForCraftNow", Order = 83, EmitDefaultValue = false)]
        public System.UInt32 FailsRequirementsForCraftNow;

        [DefaultValue(0), DataMember(Name = "FailsRequirementsIgnoringSlottedItems", Order = 84, EmitDefaultValue = false)]
        public System.UInt32 FailsRequirementsIgnoringSlottedItems;

        /// <summary>
        /// HasCompleteDetails begins the second group of eight flags, at Order and packet index 85,
        /// and is read with 65536 again.
        /// </summary>
        [DefaultValue(0), DataMember(Name = "HasCompleteDetails", Order = 85, EmitDefaultValue = false)]
        public System.UInt32 HasCompleteDetails;

        [DefaultValue(0), DataMember(Name = "NegateSpecialNumericCostTriggered", Order = 86, EmitDefaultValue = false)]
        public System.UInt32 NegateSpecialNumericCostTriggered;

        [DefaultValue(0), DataMember(Name = "SuccessTriggered", Order = 87, EmitDefaultValue = false)]
        public System.UInt32 SuccessTriggered;

        [DefaultValue(0), DataMember(Name = "RecycleTriggered", Order = 88, EmitDefaultValue = false)]
        public System.UInt32 RecycleTriggered;

        [DefaultValue(0), DataMember(Name = "InstantCompleteTriggered", Order = 89, EmitDefaultValue = false)]
        public System.UInt32 InstantCompleteTriggered;

        [DefaultValue(0), DataMember(Name = "DoubleOutcomeTriggered", Order = 90, EmitDefaultValue = false)]
        public System.UInt32 DoubleOutcomeTriggered;

        [DefaultValue(0), DataMember(Name = "WaiveItemSlotConsumptionTriggered", Order = 91, EmitDefaultValue = false)]
        public System.UInt32 WaiveItemSlotConsumptionTriggered;

        [DefaultValue(0), DataMember(Name = "HasAssignment", Order = 92, EmitDefaultValue = false)]
        public System.UInt32 HasAssignment;

        [DefaultValue(0), DataMember(Name = "New", Order = 93, EmitDefaultValue = false)]
        public System.UInt32 New;

        [DefaultValue(0), DataMember(Name = "Repeatable", Order = 94, EmitDefaultValue = false)]
        public System.UInt32 Repeatable;

        [DefaultValue(0), DataMember(Name = "IsFeatured", Order = 95, EmitDefaultValue = false)]
        public System.UInt32 IsFeatured;

        [DefaultValue(0), DataMember(Name = "IsLockedSlot", Order = 96, EmitDefaultValue = false)]
        public System.UInt32 IsLockedSlot;

        [DefaultValue(0), DataMember(Name = "HasRequiredSlots", Order = 97, EmitDefaultValue = false)]
        public System.UInt32 HasRequiredSlots;

        [DefaultValue(0), DataMember(Name = "HasOptionalSlots", Order = 98, EmitDefaultValue = false)]
        public System.UInt32 HasOptionalSlots;

        [DefaultValue(0), DataMember(Name = "HasItemCosts", Order = 99, EmitDefaultValue = false)]
        public System.UInt32 HasItemCosts;

        [DefaultValue(0), DataMember(Name = "HasSpecialNumericCost", Order = 100, EmitDefaultValue = false)]
        public System.UInt32 HasSpecialNumericCost;

        [DefaultValue(0), DataMember(Name = "IsCostFromItemCategory", Order = 101, EmitDefaultValue = false)]
        public System.UInt32 IsCostFromItemCategory;

        [DefaultValue(0), DataMember(Name = "CanStart", Order = 102, EmitDefaultValue = false)]
        public System.UInt32 CanStart;

        [DefaultValue(0), DataMember(Name = "IsDynamic", Order = 103, EmitDefaultValue = false)]
        public System.UInt32 IsDynamic;

        [DefaultValue(0), DataMember(Name = "Dirty", Order = 104, EmitDefaultValue = false)]
        public System.UInt32 Dirty;

        /// <summary>
        /// Ready is the last stored field, at Order and packet index 105. Indexes 106 and 107 have
        /// no member, so no XML member has an Order above 105.
        /// </summary>
        [DefaultValue(0), DataMember(Name = "Ready", Order = 105, EmitDefaultValue = false)]
        public System.UInt32 Ready;

        /// <summary>
        /// This string mirrors Category for XML data contracts, converting through EnumParser in
        /// both directions. Its Order of 31 equals Category's field index in the packet reader, and
        /// the other enum wrappers follow the same pairing (53, 54, 55 and 68).
        /// </summary>
        [DefaultValue("None")]
        [DataMember(Name = "Category", Order = 31, EmitDefaultValue = false)]
        public string __wrapper_Category
        {
            // Reading the wrapper only formats the current enum value. Nothing is cached, so the
            // text always tracks Category.
            get { return EnumParser<StaticDefineList.ItemAssignmentCategory>.ToStringValue(this.Category); }
            // Assigning the wrapper replaces Category with whatever EnumParser parses from the
            // text. How unknown or empty text is handled is left to EnumParser.
            set { this.Category = EnumParser<StaticDefineList.ItemAssignmentCategory>.FromStringValue(value); }
        }

        /// <summary>
        /// This is the text form of FailsRequiresReasons. Order 53 matches that field's packet
        /// index.
        /// </summary>
        [DefaultValue("None")]
        [DataMember(Name = "FailsRequiresReasons", Order = 53, EmitDefaultValue = false)]
        public string __wrapper_FailsRequiresReasons
        {
            // Formatting goes through the ItemAssignmentFailsRequiresReason parser, which is
            // shared by all three FailsRequiresReasons wrappers.
            get { return EnumParser<StaticDefineList.ItemAssignmentFailsRequiresReason>.ToStringValue(this.FailsRequiresReasons); }
            // Setting this replaces only FailsRequiresReasons. The ForCraftNow and
            // IgnoringSlottedItems variants keep their own values.
            set { this.FailsRequiresReasons = EnumParser<StaticDefineList.ItemAssignmentFailsRequiresReason>.FromStringValue(value); }
        }

        /// <summary>
        /// This is the text form of FailsRequiresReasonsForCraftNow. Order 54 matches that field's
        /// packet index.
        /// </summary>
        [DefaultValue("None")]
        [DataMember(Name = "FailsRequiresReasonsForCraftNow", Order = 54, EmitDefaultValue = false)]
        public string __wrapper_FailsRequiresReasonsForCraftNow
        {
            // It uses the same enum type as the other two reason wrappers, so the same names are
            // valid in all three.
            get { return EnumParser<StaticDefineList.ItemAssignmentFailsRequiresReason>.ToStringValue(this.FailsRequiresReasonsForCraftNow); }
            // Setting this replaces only FailsRequiresReasonsForCraftNow.
            set { this.FailsRequiresReasonsForCraftNow = EnumParser<StaticDefineList.ItemAssignmentFailsRequiresReason>.FromStringValue(value); }
        }

        /// <summary>
        /// This is the text form of FailsRequiresReasonsIgnoringSlottedItems. Order 55 matches that
        /// field's packet index.
        /// </summary>
        [DefaultValue("None")]
        [DataMember(Name = "FailsRequiresReasonsIgnoringSlottedItems", Order = 55, EmitDefaultValue = false)]
        public string __wrapper_FailsRequiresReasonsIgnoringSlottedItems
        {
            // It uses the same enum type and parser as the other reason wrappers.
            get { return EnumParser<StaticDefineList.ItemAssignmentFailsRequiresReason>.ToStringValue(this.FailsRequiresReasonsIgnoringSlottedItems); }
            // Setting this replaces only FailsRequiresReasonsIgnoringSlottedItems.
            set { this.FailsRequiresReasonsIgnoringSlottedItems = EnumParser<StaticDefineList.ItemAssignmentFailsRequiresReason>.FromStringValue(value); }
        }

        /// <summary>
        /// This is the text form of CostFromItemCategory, which is typed as ItemCategory rather
        /// than an assignment enum. Order 68 matches that field's packet index.
        /// </summary>
        [DefaultValue("None")]
        [DataMember(Name = "CostFromItemCategory", Order = 68, EmitDefaultValue = false)]
        public string __wrapper_CostFromItemCategory
        {
            // Formatting uses the ItemCategory parser, so valid names come from that enum, not
            // from ItemAssignmentCategory.
            get { return EnumParser<StaticDefineList.ItemCategory>.ToStringValue(this.CostFromItemCategory); }
            // Setting this replaces CostFromItemCategory. It does not change
            // IsCostFromItemCategory, which is a separate flag.
            set { this.CostFromItemCategory = EnumParser<StaticDefineList.ItemCategory>.FromStringValue(value); }
        }

        /// <summary>
        /// The constructor sets nothing, so every string, array and Item starts null, every number
        /// 0 and every enum field 0. The enum wrappers format 0 by the name the enum gives it, or
        /// as "0" if it names none. DataContractSerializer does not run this constructor when it
        /// reads XML, so fields absent from the XML keep these same defaults.
        /// </summary>
        public ItemAssignmentUI()
        {
        }

        /// <summary>
        /// Writes every stored field in one fixed sequence, with no field names or indices.
        /// Deserialize(IFileReader) must read the same types in the same order. Inserting, removing
        /// or reordering a single write here shifts every later value for any reader.
        /// </summary>
        public override void Serialize(IFileWriter writer, object state)
        {
            // The writer is checked up front so that nothing is written when it is null.
            if (writer == null)
            {
                throw new ArgumentNullException("writer");
            }

            // The record starts directly with hDef: no length, count or version is written ahead
            // of the fields, so a reader finds the record's end only by reading every field in
            // this sequence.
            writer.WriteValueReference(this.hDef, null);
            writer.WriteValueReference(this.hHazard, null);
            writer.WriteValueInt32(this.ChainDepth, null);
            writer.WriteValueInt32(this.ChainLength, null);
            writer.WriteValueInt32(this.ChainLengthNoRepeats, null);
            writer.WriteValueInt32(this.ChainLengthCompleted, null);
            writer.WriteValueString(this.OutcomeName, null);
            writer.WriteValueInt32(this.uOutcomeDestroyed, null);
            writer.WriteValueInt32(this.uOutcomeNewAssignment, null);
            writer.WriteValueReference(this.OutcomeNewAssignmentDef, null);
            writer.WriteValueString(this.Icon, null);
            writer.WriteValueString(this.Image, null);
            writer.WriteValueString(this.Weight, null);
            // WeightValue is written as a float in the middle of the string run; the read side
            // uses ReadValueFloat at the same place, which ValueReader reads as four bytes, so the
            // next string begins right after them.
            writer.WriteValueFloat(this.WeightValue, null);
            writer.WriteValueString(this.FeaturedActivity, null);
            writer.WriteValueString(this.RequiredActivity, null);
            writer.WriteValueString(this.FailsRequirementsReason, null);
            writer.WriteValueString(this.FailsRequirementsReasonForCraftNow, null);
            writer.WriteValueString(this.FailsRequirementsReasonIgnoringSlottedItems, null);
            // Category is written as a 32-bit enum value, between the string fields and the
            // CategoryNumeric strings. Its read must stay at the matching position.
            writer.WriteValueInt32Enum<StaticDefineList.ItemAssignmentCategory>(this.Category, null);
            // The seven strings from CategoryNumericXP1 to CategoryNumericReward are written in a
            // fixed order. Because all of them are strings, swapping two writes would not break
            // the layout, but the read side would then put each value into the other field.
            writer.WriteValueString(this.CategoryNumericXP1, null);
            writer.WriteValueString(this.CategoryNumericXP2, null);
            writer.WriteValueString(this.CategoryNumericRank1, null);
            writer.WriteValueString(this.CategoryNumericRank2, null);
            writer.WriteValueString(this.CategoryIcon, null);
            writer.WriteValueString(this.CategoryNumeric, null);
            writer.WriteValueString(this.CategoryNumericReward, null);
            // uAssignmentID through RequiredNumericValue are eleven fixed-width values, ten Int32
            // and one float, which ValueReader reads as 44 bytes in all. Turning any of them into
            // a string or a byte would change that width and shift everything after it.
            writer.WriteValueInt32(this.uAssignmentID, null);
            writer.WriteValueInt32(this.uTimeStarted, null);
            writer.WriteValueInt32(this.uDuration, null);
            writer.WriteValueInt32(this.uTimeRemaining, null);
            writer.WriteValueFloat(this.PercentComplete, null);
            writer.WriteValueInt32(this.uNextRequirementsUpdateTime, null);
            writer.WriteValueInt32(this.uCompletedTime, null);
            writer.WriteValueInt32(this.RepeatsRemaining, null);
            writer.WriteValueInt32(this.RepeatTotal, null);
            writer.WriteValueInt32(this.RequiredMinimumLevel, null);
            writer.WriteValueInt32(this.RequiredNumericValue, null);
            // RequiredMission and RequiredItemAssignment are references, read back by
            // ReadValueReference with the same length-prefixed layout as strings.
            writer.WriteValueReference(this.RequiredMission, null);
            writer.WriteValueReference(this.RequiredItemAssignment, null);
            // SlotRequirement is written as an Int32 array using the argument 1. The file reader
            // passes the same 1, and the two must stay equal.
            writer.WriteArrayInt32(this.SlotRequirement, 1, null);
            // The three reason enums are written one after another as Int32 values, 12 bytes as
            // ValueReader reads them, in the order FailsRequiresReasons, ForCraftNow,
            // IgnoringSlottedItems. All three share one enum type, so swapping two of them would
            // exchange their values with no error on either side.
            writer.WriteValueInt32Enum<StaticDefineList.ItemAssignmentFailsRequiresReason>(this.FailsRequiresReasons, null);
            writer.WriteValueInt32Enum<StaticDefineList.ItemAssignmentFailsRequiresReason>(this.FailsRequiresReasonsForCraftNow, null);
            writer.WriteValueInt32Enum<StaticDefineList.ItemAssignmentFailsRequiresReason>(this.FailsRequiresReasonsIgnoringSlottedItems, null);
            // RequiredGroupProjectUnlockName is written as a string and RequiredGroupProjectUnlock
            // after it as a reference; the read side takes them back in that order with
            // ReadValueString and then ReadValueReference.
            writer.WriteValueString(this.RequiredGroupProjectUnlockName, null);
            writer.WriteValueReference(this.RequiredGroupProjectUnlock, null);
            writer.WriteValueInt32(this.CompletedAssignmentIndex, null);
            // uSortCategory is the only field written as a single byte. Widening it here without
            // changing the reader would misalign every later field.
            writer.WriteValueByte(this.uSortCategory, null);
            // SortOrder through SciRequirement are eight four-byte values, seven Int32 and the
            // float QualityRewardBonus, so ValueReader reads 32 bytes for them.
            writer.WriteValueInt32(this.SortOrder, null);
            writer.WriteValueInt32(this.CompletionExperience, null);
            writer.WriteValueFloat(this.QualityRewardBonus, null);
            writer.WriteValueInt32(this.LevelUnlocked, null);
            writer.WriteValueInt32(this.SlotIndex, null);
            writer.WriteValueInt32(this.EngRequirement, null);
            writer.WriteValueInt32(this.TacRequirement, null);
            writer.WriteValueInt32(this.SciRequirement, null);
            // CostFromItemCategory is written as a 32-bit enum of type ItemCategory. The reader
            // must use the same enum type at the same position.
            writer.WriteValueInt32Enum<StaticDefineList.ItemCategory>(this.CostFromItemCategory, null);
            writer.WriteValueInt32(this.uCollapsedAssignmentCount, null);
            writer.WriteValueString(this.LQSingleItemResultName, null);
            writer.WriteValueString(this.HQSingleItemResultName, null);
            writer.WriteValueInt32(this.SingleItemResultCount, null);
            // FirstRewardItem is written as a nested Item structure with the argument true. Its
            // reads pass the same true.
            writer.WriteValueStructure<Item>(this.FirstRewardItem, true, null);
            // SuccessChance and HighQualityChance are floats and MaxQuantityOverride an Int32, 12
            // bytes as ValueReader reads them. They follow the nested Item, so the Item's own
            // length decides where they start.
            writer.WriteValueFloat(this.SuccessChance, null);
            writer.WriteValueFloat(this.HighQualityChance, null);
            writer.WriteValueInt32(this.MaxQuantityOverride, null);
            // The flag arguments run 65536 through 65543 and then start again at 65536 every eight
            // flags. A flag's place in this sequence therefore matters as well as its value.
            // Moving a flag into another group of eight, or reordering flags, changes the written
            // layout.
            writer.WriteValueBit(this.IsHeader, 65536, null);
            writer.WriteValueBit(this.IsPersonalAssignment, 65537, null);
            writer.WriteValueBit(this.IsAbortable, 65538, null);
            writer.WriteValueBit(this.HasRewards, 65539, null);
            writer.WriteValueBit(this.OutcomeFailed, 65540, null);
            writer.WriteValueBit(this.FailsRequirements, 65541, null);
            writer.WriteValueBit(this.FailsRequirementsForCraftNow, 65542, null);
            writer.WriteValueBit(this.FailsRequirementsIgnoringSlottedItems, 65543, null);
            // A second group of eight flags starts here, reusing the values from 65536.
            writer.WriteValueBit(this.HasCompleteDetails, 65536, null);
            writer.WriteValueBit(this.NegateSpecialNumericCostTriggered, 65537, null);
            writer.WriteValueBit(this.SuccessTriggered, 65538, null);
            writer.WriteValueBit(this.RecycleTriggered, 65539, null);
            writer.WriteValueBit(this.InstantCompleteTriggered, 65540, null);
            writer.WriteValueBit(this.DoubleOutcomeTriggered, 65541, null);
            writer.WriteValueBit(this.WaiveItemSlotConsumptionTriggered, 65542, null);
            writer.WriteValueBit(this.HasAssignment, 65543, null);
            // A third group of eight flags starts here, reusing the values from 65536.
            writer.WriteValueBit(this.New, 65536, null);
            writer.WriteValueBit(this.Repeatable, 65537, null);
            writer.WriteValueBit(this.IsFeatured, 65538, null);
            writer.WriteValueBit(this.IsLockedSlot, 65539, null);
            writer.WriteValueBit(this.HasRequiredSlots, 65540, null);
            writer.WriteValueBit(this.HasOptionalSlots, 65541, null);
            writer.WriteValueBit(this.HasItemCosts, 65542, null);
            writer.WriteValueBit(this.HasSpecialNumericCost, 65543, null);
            // The last group has only five flags, so its values stop at 65540.
            writer.WriteValueBit(this.IsCostFromItemCategory, 65536, null);
            writer.WriteValueBit(this.CanStart, 65537, null);
            writer.WriteValueBit(this.IsDynamic, 65538, null);
            writer.WriteValueBit(this.Dirty, 65539, null);
            // Ready is the last value written; nothing after it marks the end of the record.
            writer.WriteValueBit(this.Ready, 65540, null);
        }

        /// <summary>
        /// Reads the fields in exactly the order Serialize writes them. Each read overwrites the
        /// current value, so after a successful call no field keeps an earlier value.
        /// </summary>
        public override void Deserialize(IFileReader reader, object state)
        {
            // The reader is checked before any field is assigned, so a null reader leaves the
            // object unchanged.
            if (reader == null)
            {
                throw new ArgumentNullException("reader");
            }

            // If a read throws part-way, for example EndOfStreamException when a string's length
            // runs past the data, the fields already read hold their new values and the rest keep
            // their old ones.
            this.hDef = reader.ReadValueReference(null);
            this.hHazard = reader.ReadValueReference(null);
            this.ChainDepth = reader.ReadValueInt32(null);
            this.ChainLength = reader.ReadValueInt32(null);
            this.ChainLengthNoRepeats = reader.ReadValueInt32(null);
            this.ChainLengthCompleted = reader.ReadValueInt32(null);
            // ValueReader gives null for a negative length and the empty string for a length of 0,
            // so OutcomeName can come back as either. A length of 12 with only 5 bytes left makes
            // ReadBytes return 5 bytes, and the length check then throws EndOfStreamException.
            this.OutcomeName = reader.ReadValueString(null);
            this.uOutcomeDestroyed = reader.ReadValueInt32(null);
            this.uOutcomeNewAssignment = reader.ReadValueInt32(null);
            this.OutcomeNewAssignmentDef = reader.ReadValueReference(null);
            this.Icon = reader.ReadValueString(null);
            this.Image = reader.ReadValueString(null);
            this.Weight = reader.ReadValueString(null);
            this.WeightValue = reader.ReadValueFloat(null);
            this.FeaturedActivity = reader.ReadValueString(null);
            this.RequiredActivity = reader.ReadValueString(null);
            this.FailsRequirementsReason = reader.ReadValueString(null);
            this.FailsRequirementsReasonForCraftNow = reader.ReadValueString(null);
            this.FailsRequirementsReasonIgnoringSlottedItems = reader.ReadValueString(null);
            // ReadValueInt32Enum converts the Int32 with Enum.ToObject and checks nothing, so a
            // number the enum does not name is kept as that number rather than rejected.
            this.Category = reader.ReadValueInt32Enum<StaticDefineList.ItemAssignmentCategory>(null);
            this.CategoryNumericXP1 = reader.ReadValueString(null);
            this.CategoryNumericXP2 = reader.ReadValueString(null);
            this.CategoryNumericRank1 = reader.ReadValueString(null);
            this.CategoryNumericRank2 = reader.ReadValueString(null);
            this.CategoryIcon = reader.ReadValueString(null);
            this.CategoryNumeric = reader.ReadValueString(null);
            this.CategoryNumericReward = reader.ReadValueString(null);
            this.uAssignmentID = reader.ReadValueInt32(null);
            this.uTimeStarted = reader.ReadValueInt32(null);
            this.uDuration = reader.ReadValueInt32(null);
            this.uTimeRemaining = reader.ReadValueInt32(null);
            // PercentComplete is a float between Int32 reads. Reading it as Int32 would consume
            // the same four bytes, so later fields would stay aligned, but the value would be the
            // float's bits taken as an integer: 1.0f would read as 1065353216.
            this.PercentComplete = reader.ReadValueFloat(null);
            this.uNextRequirementsUpdateTime = reader.ReadValueInt32(null);
            this.uCompletedTime = reader.ReadValueInt32(null);
            this.RepeatsRemaining = reader.ReadValueInt32(null);
            this.RepeatTotal = reader.ReadValueInt32(null);
            this.RequiredMinimumLevel = reader.ReadValueInt32(null);
            this.RequiredNumericValue = reader.ReadValueInt32(null);
            this.RequiredMission = reader.ReadValueReference(null);
            this.RequiredItemAssignment = reader.ReadValueReference(null);
            // This must pass the same 1 that Serialize passes to WriteArrayInt32.
            this.SlotRequirement = reader.ReadArrayInt32(1, null);
            // Each of the three reason enums is a plain Int32 with no range check, read in the
            // same order as written.
            this.FailsRequiresReasons = reader.ReadValueInt32Enum<StaticDefineList.ItemAssignmentFailsRequiresReason>(null);
            this.FailsRequiresReasonsForCraftNow = reader.ReadValueInt32Enum<StaticDefineList.ItemAssignmentFailsRequiresReason>(null);
            this.FailsRequiresReasonsIgnoringSlottedItems = reader.ReadValueInt32Enum<StaticDefineList.ItemAssignmentFailsRequiresReason>(null);
            this.RequiredGroupProjectUnlockName = reader.ReadValueString(null);
            this.RequiredGroupProjectUnlock = reader.ReadValueReference(null);
            this.CompletedAssignmentIndex = reader.ReadValueInt32(null);
            // A single byte is read here to match WriteValueByte in Serialize.
            this.uSortCategory = reader.ReadValueByte(null);
            this.SortOrder = reader.ReadValueInt32(null);
            this.CompletionExperience = reader.ReadValueInt32(null);
            this.QualityRewardBonus = reader.ReadValueFloat(null);
            this.LevelUnlocked = reader.ReadValueInt32(null);
            this.SlotIndex = reader.ReadValueInt32(null);
            this.EngRequirement = reader.ReadValueInt32(null);
            this.TacRequirement = reader.ReadValueInt32(null);
            this.SciRequirement = reader.ReadValueInt32(null);
            // CostFromItemCategory is read as ItemCategory. Reading it as ItemAssignmentCategory
            // would consume the same four bytes and keep the layout aligned, but the number would
            // take the other enum's type and its wrapper would format it with the other enum's
            // names.
            this.CostFromItemCategory = reader.ReadValueInt32Enum<StaticDefineList.ItemCategory>(null);
            this.uCollapsedAssignmentCount = reader.ReadValueInt32(null);
            this.LQSingleItemResultName = reader.ReadValueString(null);
            this.HQSingleItemResultName = reader.ReadValueString(null);
            this.SingleItemResultCount = reader.ReadValueInt32(null);
            // The nested Item is read with the same true that Serialize passes.
            this.FirstRewardItem = reader.ReadValueStructure<Item>(true, null);
            // Where these three values start depends on the nested Item: with FileReader a null
            // Item takes one presence byte, and a present one adds that byte plus the Item's own
            // file form.
            this.SuccessChance = reader.ReadValueFloat(null);
            this.HighQualityChance = reader.ReadValueFloat(null);
            this.MaxQuantityOverride = reader.ReadValueInt32(null);
            // The flag arguments must match the write side one for one, including where each group
            // of eight restarts at 65536.
            this.IsHeader = reader.ReadValueBit(65536, null);
            this.IsPersonalAssignment = reader.ReadValueBit(65537, null);
            this.IsAbortable = reader.ReadValueBit(65538, null);
            this.HasRewards = reader.ReadValueBit(65539, null);
            this.OutcomeFailed = reader.ReadValueBit(65540, null);
            this.FailsRequirements = reader.ReadValueBit(65541, null);
            this.FailsRequirementsForCraftNow = reader.ReadValueBit(65542, null);
            this.FailsRequirementsIgnoringSlottedItems = reader.ReadValueBit(65543, null);
            this.HasCompleteDetails = reader.ReadValueBit(65536, null);
            this.NegateSpecialNumericCostTriggered = reader.ReadValueBit(65537, null);
            this.SuccessTriggered = reader.ReadValueBit(65538, null);
            this.RecycleTriggered = reader.ReadValueBit(65539, null);
            this.InstantCompleteTriggered = reader.ReadValueBit(65540, null);
            this.DoubleOutcomeTriggered = reader.ReadValueBit(65541, null);
            this.WaiveItemSlotConsumptionTriggered = reader.ReadValueBit(65542, null);
            this.HasAssignment = reader.ReadValueBit(65543, null);
            this.New = reader.ReadValueBit(65536, null);
            this.Repeatable = reader.ReadValueBit(65537, null);
            this.IsFeatured = reader.ReadValueBit(65538, null);
            this.IsLockedSlot = reader.ReadValueBit(65539, null);
            this.HasRequiredSlots = reader.ReadValueBit(65540, null);
            this.HasOptionalSlots = reader.ReadValueBit(65541, null);
            this.HasItemCosts = reader.ReadValueBit(65542, null);
            this.HasSpecialNumericCost = reader.ReadValueBit(65543, null);
            this.IsCostFromItemCategory = reader.ReadValueBit(65536, null);
            this.CanStart = reader.ReadValueBit(65537, null);
            this.IsDynamic = reader.ReadValueBit(65538, null);
            this.Dirty = reader.ReadValueBit(65539, null);
            // Ready is the 29th flag and the last read. Under ValueReader the 29 flags take 29
            // bytes, one each, and the stream is left just past them for whatever follows the
            // record.
            this.Ready = reader.ReadValueBit(65540, null);
        }

        /// <summary>
        /// Reads a packet update made of index-tagged fields. Only fields named in the packet are
        /// assigned, and every other field keeps its current value. An exception part-way through
        /// leaves the fields read before it already changed.
        /// </summary>
        public override void Deserialize(IPacketReader reader, object state)
        {
            // A true leading flag is rejected as a format error before any field is touched.
            bool leadingFlag = reader.ReadNativeBoolean();
            // This override does no null check, so a null reader fails at the read just above with
            // NullReferenceException, not ArgumentNullException. With PacketReader a flag is one
            // byte and any non-zero byte is true, so 0x02 is rejected here just as 0x01 is.
            if (leadingFlag)
            {
                throw new FormatException();
            }

            // Each true boolean introduces one field and false ends the list. A packet whose first
            // boolean is false assigns nothing.
            while (reader.ReadNativeBoolean())
            {
                // The field index is read as a packed Int32. Indices may come in any order, and a
                // repeated index simply overwrites the earlier value.
                int fieldIndex = reader.ReadNativeInt32Packed();
                // Only 0 to 107 are accepted. For example, an index of 108 or -1 raises
                // FormatException, so the default branch below cannot be reached by a value that
                // passes this check.
                if (fieldIndex < 0 || fieldIndex >= 108)
                {
                    // ReadNativeInt32Packed uses 7 bits a byte, so every index up to 127 is one
                    // byte. Index 73 arrives as 0x49, 108 arrives as 0x6C and is rejected here,
                    // and 200 arrives as 0xC8 0x01 and is rejected too.
                    throw new FormatException("invalid field index");
                }

                // Packet indices are not file positions. The file stream has no index at all, and
                // several indices here belong to fields that the file format never stores.
                switch (fieldIndex)
                {
                    // Indices 0 and 1 are rejected as well, so a packet carrying either aborts the
                    // read.
                    case 0:
                        // These rejections raise InvalidOperationException, not FormatException,
                        // so a handler that catches only FormatException for malformed packets
                        // does not see them. If the data ends before the closing false flag,
                        // ReadByte throws EndOfStreamException instead.
                        throw new InvalidOperationException("cannot serialize ItemAssignmentUI");
                    case 1:
                        throw new InvalidOperationException("cannot serialize {");
                    // A negative string length sets hDef to null and a length of 0 sets it to the
                    // empty string, so a packet can clear the field either way.
                    case 2:
                        // Packet reads pass true where the file reads pass null. The same field is
                        // otherwise read with the same type.
                        this.hDef = reader.ReadValueReference(true);
                        break;
                    case 3:
                        this.hHazard = reader.ReadValueReference(true);
                        break;
                    case 4:
                        // Text-only fields are rejected here and are never stored on this class.
                        // Any packet that carries one aborts the whole read with
                        // InvalidOperationException after earlier fields have already been
                        // assigned.
                        throw new InvalidOperationException("cannot serialize DisplayName");
                    case 5:
                        throw new InvalidOperationException("cannot serialize Description");
                    case 6:
                        throw new InvalidOperationException("cannot serialize ChainDisplayName");
                    case 7:
                        throw new InvalidOperationException("cannot serialize ChainDescription");
                    case 8:
                        // Int32 values are four little-endian bytes: 63 00 00 00 after index 8
                        // sets ChainDepth to 99.
                        this.ChainDepth = reader.ReadValueInt32(true);
                        break;
                    case 9:
                        this.ChainLength = reader.ReadValueInt32(true);
                        break;
                    case 10:
                        this.ChainLengthNoRepeats = reader.ReadValueInt32(true);
                        break;
                    case 11:
                        this.ChainLengthCompleted = reader.ReadValueInt32(true);
                        break;
                    case 12:
                        // Indexes 12 and 13, like 4 to 7, have no field and no XML member in this
                        // class, so no DataMember uses Order 12 or 13.
                        throw new InvalidOperationException("cannot serialize MapDisplayName");
                    case 13:
                        throw new InvalidOperationException("cannot serialize MapName");
                    case 14:
                        // OutcomeName at index 14 is read with the same string layout as in the
                        // file form, the length first and the UTF-8 bytes after it.
                        this.OutcomeName = reader.ReadValueString(true);
                        break;
                    case 15:
                        throw new InvalidOperationException("cannot serialize OutcomeDisplayName");
                    case 16:
                        throw new InvalidOperationException("cannot serialize OutcomeDescription");
                    case 17:
                        this.uOutcomeDestroyed = reader.ReadValueInt32(true);
                        break;
                    case 18:
                        throw new InvalidOperationException("cannot serialize OutcomeDestroyedDescription");
                    case 19:
                        // uOutcomeNewAssignment at 19 and OutcomeNewAssignmentDef at 21 are set by
                        // separate indexes; a packet carrying one leaves the other as it was.
                        this.uOutcomeNewAssignment = reader.ReadValueInt32(true);
                        break;
                    case 20:
                        throw new InvalidOperationException("cannot serialize OutcomeNewAssignmentDescription");
                    case 21:
                        // OutcomeNewAssignmentDef is a reference, read with ReadValueReference as
                        // in the file form.
                        this.OutcomeNewAssignmentDef = reader.ReadValueReference(true);
                        break;
                    case 22:
                        this.Icon = reader.ReadValueString(true);
                        break;
                    case 23:
                        this.Image = reader.ReadValueString(true);
                        break;
                    case 24:
                        this.Weight = reader.ReadValueString(true);
                        break;
                    case 25:
                        // Float fields are four little-endian bytes of an IEEE single: 00 00 C0 3F
                        // after index 25 sets WeightValue to 1.5.
                        this.WeightValue = reader.ReadValueFloat(true);
                        break;
                    case 26:
                        this.FeaturedActivity = reader.ReadValueString(true);
                        break;
                    case 27:
                        this.RequiredActivity = reader.ReadValueString(true);
                        break;
                    case 28:
                        this.FailsRequirementsReason = reader.ReadValueString(true);
                        break;
                    case 29:
                        this.FailsRequirementsReasonForCraftNow = reader.ReadValueString(true);
                        break;
                    case 30:
                        this.FailsRequirementsReasonIgnoringSlottedItems = reader.ReadValueString(true);
                        break;
                    case 31:
                        // Index 31 must stay equal to the DataMember Order of the Category
                        // wrapper.
                        this.Category = reader.ReadValueInt32Enum<StaticDefineList.ItemAssignmentCategory>(true);
                        break;
                    case 32:
                        this.CategoryNumericXP1 = reader.ReadValueString(true);
                        break;
                    case 33:
                        this.CategoryNumericXP2 = reader.ReadValueString(true);
                        break;
                    case 34:
                        this.CategoryNumericRank1 = reader.ReadValueString(true);
                        break;
                    case 35:
                        this.CategoryNumericRank2 = reader.ReadValueString(true);
                        break;
                    case 36:
                        this.CategoryIcon = reader.ReadValueString(true);
                        break;
                    case 37:
                        this.CategoryNumeric = reader.ReadValueString(true);
                        break;
                    case 38:
                        this.CategoryNumericReward = reader.ReadValueString(true);
                        break;
                    case 39:
                        // The Int32 fields carry no width or tag beyond the index, so the value's
                        // size comes from the case alone: under PacketReader index 39 is followed
                        // by exactly four bytes.
                        this.uAssignmentID = reader.ReadValueInt32(true);
                        break;
                    case 40:
                        this.uTimeStarted = reader.ReadValueInt32(true);
                        break;
                    case 41:
                        this.uDuration = reader.ReadValueInt32(true);
                        break;
                    case 42:
                        this.uTimeRemaining = reader.ReadValueInt32(true);
                        break;
                    case 43:
                        // PercentComplete is the only float among indexes 39 to 49; a packet that
                        // sent four bytes meant as an Int32 here would still be consumed and
                        // decoded as a float.
                        this.PercentComplete = reader.ReadValueFloat(true);
                        break;
                    case 44:
                        this.uNextRequirementsUpdateTime = reader.ReadValueInt32(true);
                        break;
                    case 45:
                        this.uCompletedTime = reader.ReadValueInt32(true);
                        break;
                    case 46:
                        // RepeatsRemaining and RepeatTotal are set independently as sent, with no
                        // check between them.
                        this.RepeatsRemaining = reader.ReadValueInt32(true);
                        break;
                    case 47:
                        this.RepeatTotal = reader.ReadValueInt32(true);
                        break;
                    case 48:
                        this.RequiredMinimumLevel = reader.ReadValueInt32(true);
                        break;
                    case 49:
                        this.RequiredNumericValue = reader.ReadValueInt32(true);
                        break;
                    case 50:
                        // RequiredMission at 50 is a reference and reads with the same
                        // length-prefixed layout as a string.
                        this.RequiredMission = reader.ReadValueReference(true);
                        break;
                    case 51:
                        this.RequiredItemAssignment = reader.ReadValueReference(true);
                        break;
                    // Index 52 replaces the whole array rather than one element, and the new array
                    // holds exactly one Int32 read from the four bytes that follow.
                    case 52:
                        // The packet read uses the same array argument of 1 as the file read.
                        this.SlotRequirement = reader.ReadArrayInt32(1, true);
                        break;
                    case 53:
                        // Indices 53 to 55 must stay equal to the Orders of the three
                        // FailsRequiresReasons wrappers.
                        this.FailsRequiresReasons = reader.ReadValueInt32Enum<StaticDefineList.ItemAssignmentFailsRequiresReason>(true);
                        break;
                    case 54:
                        // ForCraftNow and IgnoringSlottedItems use the same enum type as
                        // FailsRequiresReasons, so indexes 53, 54 and 55 are followed by the same
                        // four-byte layout and only the index decides which field changes.
                        this.FailsRequiresReasonsForCraftNow = reader.ReadValueInt32Enum<StaticDefineList.ItemAssignmentFailsRequiresReason>(true);
                        break;
                    case 55:
                        this.FailsRequiresReasonsIgnoringSlottedItems = reader.ReadValueInt32Enum<StaticDefineList.ItemAssignmentFailsRequiresReason>(true);
                        break;
                    case 56:
                        this.RequiredGroupProjectUnlockName = reader.ReadValueString(true);
                        break;
                    case 57:
                        // RequiredGroupProjectUnlock at 57 is a reference while its Name at 56 is
                        // a string; ValueReader reads both as a length followed by UTF-8 bytes.
                        this.RequiredGroupProjectUnlock = reader.ReadValueReference(true);
                        break;
                    case 58:
                        this.CompletedAssignmentIndex = reader.ReadValueInt32(true);
                        break;
                    case 59:
                        // This byte read matches the width used in the file format.
                        this.uSortCategory = reader.ReadValueByte(true);
                        break;
                    case 60:
                        this.SortOrder = reader.ReadValueInt32(true);
                        break;
                    case 61:
                        this.CompletionExperience = reader.ReadValueInt32(true);
                        break;
                    case 62:
                        this.QualityRewardBonus = reader.ReadValueFloat(true);
                        break;
                    case 63:
                        this.LevelUnlocked = reader.ReadValueInt32(true);
                        break;
                    case 64:
                        this.SlotIndex = reader.ReadValueInt32(true);
                        break;
                    case 65:
                        // EngRequirement, TacRequirement and SciRequirement are three separate
                        // indexes, 65 to 67, and each packet entry sets only its own field.
                        this.EngRequirement = reader.ReadValueInt32(true);
                        break;
                    case 66:
                        this.TacRequirement = reader.ReadValueInt32(true);
                        break;
                    case 67:
                        this.SciRequirement = reader.ReadValueInt32(true);
                        break;
                    case 68:
                        // Index 68 must stay equal to the Order of the CostFromItemCategory
                        // wrapper.
                        this.CostFromItemCategory = reader.ReadValueInt32Enum<StaticDefineList.ItemCategory>(true);
                        break;
                    case 69:
                        this.uCollapsedAssignmentCount = reader.ReadValueInt32(true);
                        break;
                    case 70:
                        // The LQ and HQ names at 70 and 71 are independent strings; a packet may
                        // set one and leave the other unchanged.
                        this.LQSingleItemResultName = reader.ReadValueString(true);
                        break;
                    case 71:
                        this.HQSingleItemResultName = reader.ReadValueString(true);
                        break;
                    case 72:
                        this.SingleItemResultCount = reader.ReadValueInt32(true);
                        break;
                    case 73:
                        // The nested Item is read with the same structure argument as in the file
                        // read, plus the packet's true.
                        this.FirstRewardItem = reader.ReadValueStructure<Item>(true, true);
                        break;
                    case 74:
                        // SuccessChance and HighQualityChance are floats, so 00 00 00 3F after
                        // index 74 sets SuccessChance to 0.5.
                        this.SuccessChance = reader.ReadValueFloat(true);
                        break;
                    case 75:
                        this.HighQualityChance = reader.ReadValueFloat(true);
                        break;
                    case 76:
                        this.MaxQuantityOverride = reader.ReadValueInt32(true);
                        break;
                    case 77:
                        // Bit arguments follow the same restarting groups of eight as the file
                        // format, with index 77 as the first flag of the first group.
                        this.IsHeader = reader.ReadValueBit(65536, true);
                        break;
                    case 78:
                        this.IsPersonalAssignment = reader.ReadValueBit(65537, true);
                        break;
                    case 79:
                        this.IsAbortable = reader.ReadValueBit(65538, true);
                        break;
                    case 80:
                        this.HasRewards = reader.ReadValueBit(65539, true);
                        break;
                    case 81:
                        this.OutcomeFailed = reader.ReadValueBit(65540, true);
                        break;
                    case 82:
                        this.FailsRequirements = reader.ReadValueBit(65541, true);
                        break;
                    case 83:
                        this.FailsRequirementsForCraftNow = reader.ReadValueBit(65542, true);
                        break;
                    case 84:
                        // Index 84 is the eighth flag of the first group and the last to use 65543
                        // before the arguments restart.
                        this.FailsRequirementsIgnoringSlottedItems = reader.ReadValueBit(65543, true);
                        break;
                    case 85:
                        // Index 85 starts the second group, so the value goes back to 65536.
                        this.HasCompleteDetails = reader.ReadValueBit(65536, true);
                        break;
                    case 86:
                        this.NegateSpecialNumericCostTriggered = reader.ReadValueBit(65537, true);
                        break;
                    case 87:
                        this.SuccessTriggered = reader.ReadValueBit(65538, true);
                        break;
                    case 88:
                        this.RecycleTriggered = reader.ReadValueBit(65539, true);
                        break;
                    case 89:
                        this.InstantCompleteTriggered = reader.ReadValueBit(65540, true);
                        break;
                    case 90:
                        this.DoubleOutcomeTriggered = reader.ReadValueBit(65541, true);
                        break;
                    case 91:
                        this.WaiveItemSlotConsumptionTriggered = reader.ReadValueBit(65542, true);
                        break;
                    case 92:
                        this.HasAssignment = reader.ReadValueBit(65543, true);
                        break;
                    case 93:
                        // Index 93 starts the third group.
                        this.New = reader.ReadValueBit(65536, true);
                        break;
                    case 94:
                        this.Repeatable = reader.ReadValueBit(65537, true);
                        break;
                    case 95:
                        this.IsFeatured = reader.ReadValueBit(65538, true);
                        break;
                    case 96:
                        this.IsLockedSlot = reader.ReadValueBit(65539, true);
                        break;
                    case 97:
                        this.HasRequiredSlots = reader.ReadValueBit(65540, true);
                        break;
                    case 98:
                        this.HasOptionalSlots = reader.ReadValueBit(65541, true);
                        break;
                    case 99:
                        this.HasItemCosts = reader.ReadValueBit(65542, true);
                        break;
                    case 100:
                        this.HasSpecialNumericCost = reader.ReadValueBit(65543, true);
                        break;
                    case 101:
                        // Index 101 starts the last group of five, which ends at index 105.
                        this.IsCostFromItemCategory = reader.ReadValueBit(65536, true);
                        break;
                    case 102:
                        this.CanStart = reader.ReadValueBit(65537, true);
                        break;
                    case 103:
                        this.IsDynamic = reader.ReadValueBit(65538, true);
                        break;
                    case 104:
                        this.Dirty = reader.ReadValueBit(65539, true);
                        break;
                    case 105:
                        // Ready at index 105 is the last index that sets a field; 106 and 107
                        // follow it only to be rejected.
                        this.Ready = reader.ReadValueBit(65540, true);
                        break;
                    case 106:
                        // Indices 106 and 107 are recognized but rejected, like the other
                        // text-only entries.
                        throw new InvalidOperationException("cannot serialize atsPlayerLastModified");
                    case 107:
                        // Index 107 is the highest value the range check admits, so the bound of
                        // 108 in that check and this last case must change together.
                        throw new InvalidOperationException("cannot serialize }");
                    default:
                        // In-range indices all have a case above, so this branch runs only if the
                        // range check and the cases fall out of step.
                        throw new InvalidOperationException("cannot serialize unknown field");
                }
            }
        }
    }
}
