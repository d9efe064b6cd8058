/*
 * Holds a set of pet configuration values and moves them between three forms: a sequential binary
 * file stream, a packet stream of indexed fields, and data-contract (XML) serialization driven by
 * the DataMember attributes. Serialize and the file-reader Deserialize walk the fields in one
 * fixed sequence, so both methods must keep the same order and the same read and write kind for
 * each field. The packet reader instead takes fields one at a time by index, in whatever order the
 * stream gives, until a stop bit. In memory every list field is kept non-null. During
 * data-contract writing, empty lists are turned into null and rebuilt afterwards, while enum-typed
 * fields reach XML through string wrapper properties.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Runtime.Serialization;
using Gibbed.Cryptic.FileFormats;
using Gibbed.Cryptic.FileFormats.Serialization;
using Gibbed.StarTrekOnline.Serialization.StaticDefineList;

namespace Gibbed.StarTrekOnline.Serialization
{
    [DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public partial class SuperCritterPetConfig : IStructure
    {
        /// <summary>
        /// The Order values on these members run from 2 to 30, and each one equals the field's
        /// index in the packet format read by the IPacketReader overload. A field added or moved
        /// here needs its Order, its packet case and its place in Serialize and the file
        /// Deserialize kept in step. EmitDefaultValue=false leaves a null expression out of
        /// data-contract output.
        /// </summary>
        [DataMember(Name = "TrainingDuration", Order = 2, EmitDefaultValue = false)]
        public Expression TrainingDuration;

        /// <summary>
        /// Written and read as a reference rather than a plain string value, through
        /// WriteValueReference and ReadValueReference.
        /// </summary>
        [DataMember(Name = "RequiredXPTable", Order = 3, EmitDefaultValue = false)]
        public System.String RequiredXPTable;

        /// <summary>
        /// Like the other reference fields, this uses the same reference read and write calls as
        /// RequiredXPTable.
        /// </summary>
        [DataMember(Name = "hRushTrainingCurrency", Order = 4, EmitDefaultValue = false)]
        public System.String hRushTrainingCurrency;

        /// <summary>
        /// DefaultValue(0) together with EmitDefaultValue=false means a zero rate is left out of
        /// data-contract output and comes back as 0 when it is absent.
        /// </summary>
        [DefaultValue(0), DataMember(Name = "RushCostPerTrainingSecond", Order = 5, EmitDefaultValue = false)]
        public System.Single RushCostPerTrainingSecond;

        /// <summary>
        /// Stored as a whole number, unlike the per-second rate above, which is a float.
        /// </summary>
        [DefaultValue(0), DataMember(Name = "MinRushTrainingCost", Order = 6, EmitDefaultValue = false)]
        public System.Int32 MinRushTrainingCost;

        [DefaultValue(0), DataMember(Name = "RenameCost", Order = 7, EmitDefaultValue = false)]
        public System.Int32 RenameCost;

        [DataMember(Name = "hRenamingCurrency", Order = 8, EmitDefaultValue = false)]
        public System.String hRenamingCurrency;

        /// <summary>
        /// IsRequired=false lets data-contract input omit the list. OnDeserializing has already
        /// supplied an empty list, so an omitted list ends up empty rather than null.
        /// </summary>
        [DataMember(Name = "MaxLevelsPerQuality", Order = 9, EmitDefaultValue = false, IsRequired = false)]
        public System.Collections.Generic.List<System.Int32> MaxLevelsPerQuality;

        /// <summary>
        /// Paired with the token cost list further down. The two are separate lists, and the code
        /// does not require them to have the same length.
        /// </summary>
        [DataMember(Name = "CostToUpgradeQuality", Order = 10, EmitDefaultValue = false, IsRequired = false)]
        public System.Collections.Generic.List<System.Single> CostToUpgradeQuality;

        [DataMember(Name = "hUpgradeToken", Order = 11, EmitDefaultValue = false)]
        public System.String hUpgradeToken;

        [DataMember(Name = "TokenCostToUpgradeQuality", Order = 12, EmitDefaultValue = false, IsRequired = false)]
        public System.Collections.Generic.List<System.Single> TokenCostToUpgradeQuality;

        /// <summary>
        /// This is the float list written fourth in the quality group. It must keep its place
        /// between TokenCostToUpgradeQuality and MaxUpgradeQuality in both file methods.
        /// </summary>
        [DataMember(Name = "QualityModifiers", Order = 13, EmitDefaultValue = false, IsRequired = false)]
        public System.Collections.Generic.List<System.Single> QualityModifiers;

        [DefaultValue(0), DataMember(Name = "MaxUpgradeQuality", Order = 14, EmitDefaultValue = false)]
        public System.Int32 MaxUpgradeQuality;

        [DefaultValue(0), DataMember(Name = "LevelScalingStartsAtPlayerLevel", Order = 15, EmitDefaultValue = false)]
        public System.Single LevelScalingStartsAtPlayerLevel;

        [DefaultValue(0), DataMember(Name = "LevelsPerPlayerLevel", Order = 16, EmitDefaultValue = false)]
        public System.Single LevelsPerPlayerLevel;

        [DefaultValue(0), DataMember(Name = "PetXPGainMultiplier", Order = 17, EmitDefaultValue = false)]
        public System.Single PetXPGainMultiplier;

        /// <summary>
        /// This and the next two unlock lists are int lists. Each is written and read with the same
        /// list limit as every other list in the class.
        /// </summary>
        [DataMember(Name = "GemSlotUnlockLevels", Order = 18, EmitDefaultValue = false, IsRequired = false)]
        public System.Collections.Generic.List<System.Int32> GemSlotUnlockLevels;

        [DataMember(Name = "EquipSlotUnlockLevels", Order = 19, EmitDefaultValue = false, IsRequired = false)]
        public System.Collections.Generic.List<System.Int32> EquipSlotUnlockLevels;

        [DataMember(Name = "CostumeUnlockLevels", Order = 20, EmitDefaultValue = false, IsRequired = false)]
        public System.Collections.Generic.List<System.Int32> CostumeUnlockLevels;

        /// <summary>
        /// Has no DataMember attribute, so data-contract serialization does not see this field
        /// directly. It reaches XML as a list of names through
        /// __wrapper_GlobalDisallowEquipCategories, which carries Order 21.
        /// </summary>
        public System.Collections.Generic.List<StaticDefineList.ItemCategory> GlobalDisallowEquipCategories;

        /// <summary>
        /// Like the two bag fields below it, this enum field has no DataMember and goes to XML
        /// through a string wrapper (Orders 22 to 24). Binary paths store it as an Int32.
        /// </summary>
        public StaticDefineList.InvBagIDs ActiveBonusPowerBag;

        public StaticDefineList.InvBagIDs EquipBag;

        public StaticDefineList.InvBagIDs GemBag;

        /// <summary>
        /// This int is the first value written after the three bag fields in both file methods.
        /// </summary>
        [DefaultValue(0), DataMember(Name = "PetEnhancementSlotCount", Order = 25, EmitDefaultValue = false)]
        public System.Int32 PetEnhancementSlotCount;

        [DataMember(Name = "Categories", Order = 26, EmitDefaultValue = false, IsRequired = false)]
        public System.Collections.Generic.List<System.String> Categories;

        [DataMember(Name = "BolsterBonusAtQuality", Order = 27, EmitDefaultValue = false, IsRequired = false)]
        public System.Collections.Generic.List<System.Single> BolsterBonusAtQuality;

        [DefaultValue(0), DataMember(Name = "MaxBolsterCount", Order = 28, EmitDefaultValue = false)]
        public System.Int32 MaxBolsterCount;

        /// <summary>
        /// Each element is a nested structure. The file and packet paths hand it to
        /// SuperCritterPetRankDef's own read and write code.
        /// </summary>
        [DataMember(Name = "Rank", Order = 29, EmitDefaultValue = false, IsRequired = false)]
        public System.Collections.Generic.List<SuperCritterPetRankDef> Rank;

        /// <summary>
        /// This is the last field in the binary order and packet index 0x1E. It is exposed to XML
        /// through the wrapper with Order 30.
        /// </summary>
        public System.Collections.Generic.List<StaticDefineList.PowerCategories> FakeEntStatsPassiveCategories;

        #region Constructors
        /// <summary>
        /// <para>Initializes a new instance of the <see cref="SuperCritterPetConfig"/> class.</para>
        /// </summary>
        public SuperCritterPetConfig()
        {
            // Running ConstructLists here means callers can Add to any list field right after
            // construction without checking for null.
            this.ConstructLists();
        }
        #endregion

        #region Serialization callbacks
        /// <summary>
        /// Sets each list that exists but holds no items to null, while lists with items are left
        /// alone. Because every list member has EmitDefaultValue=false, a null list is left out of
        /// data-contract output instead of being written as an empty element.
        /// </summary>
        private void ClearLists()
        {
            if (this.MaxLevelsPerQuality != null && this.MaxLevelsPerQuality.Count == 0) this.MaxLevelsPerQuality = null;
            if (this.CostToUpgradeQuality != null && this.CostToUpgradeQuality.Count == 0) this.CostToUpgradeQuality = null;
            if (this.TokenCostToUpgradeQuality != null && this.TokenCostToUpgradeQuality.Count == 0) this.TokenCostToUpgradeQuality = null;
            if (this.QualityModifiers != null && this.QualityModifiers.Count == 0) this.QualityModifiers = null;
            if (this.GemSlotUnlockLevels != null && this.GemSlotUnlockLevels.Count == 0) this.GemSlotUnlockLevels = null;
            if (this.EquipSlotUnlockLevels != null && this.EquipSlotUnlockLevels.Count == 0) this.EquipSlotUnlockLevels = null;
            if (this.CostumeUnlockLevels != null && this.CostumeUnlockLevels.Count == 0) this.CostumeUnlockLevels = null;
            // This field has no DataMember, but nulling it also changes what the
            // __wrapper_GlobalDisallowEquipCategories getter is handed while the object is being
            // written.
            if (this.GlobalDisallowEquipCategories != null && this.GlobalDisallowEquipCategories.Count == 0) this.GlobalDisallowEquipCategories = null;
            if (this.Categories != null && this.Categories.Count == 0) this.Categories = null;
            if (this.BolsterBonusAtQuality != null && this.BolsterBonusAtQuality.Count == 0) this.BolsterBonusAtQuality = null;
            if (this.Rank != null && this.Rank.Count == 0) this.Rank = null;
            if (this.FakeEntStatsPassiveCategories != null && this.FakeEntStatsPassiveCategories.Count == 0) this.FakeEntStatsPassiveCategories = null;
        }
        /// <summary>
        /// Runs before the data-contract serializer reads any members, so the empty-to-null change
        /// is in place by the time lists are written.
        /// </summary>
        [OnSerializing]
        private void OnSerializing(StreamingContext context)
        {
            this.ClearLists();
        }

        /// <summary>
        /// Only replaces null lists with new empty ones. Lists that already exist, along with their
        /// items, are kept.
        /// </summary>
        private void ConstructLists()
        {
            if (this.MaxLevelsPerQuality == null) this.MaxLevelsPerQuality = new List<int>();
            if (this.CostToUpgradeQuality == null) this.CostToUpgradeQuality = new List<float>();
            if (this.TokenCostToUpgradeQuality == null) this.TokenCostToUpgradeQuality = new List<float>();
            if (this.QualityModifiers == null) this.QualityModifiers = new List<float>();
            if (this.GemSlotUnlockLevels == null) this.GemSlotUnlockLevels = new List<int>();
            if (this.EquipSlotUnlockLevels == null) this.EquipSlotUnlockLevels = new List<int>();
            if (this.CostumeUnlockLevels == null) this.CostumeUnlockLevels = new List<int>();
            if (this.GlobalDisallowEquipCategories == null) this.GlobalDisallowEquipCategories = new List<ItemCategory>();
            if (this.Categories == null) this.Categories = new List<string>();
            if (this.BolsterBonusAtQuality == null) this.BolsterBonusAtQuality = new List<float>();
            if (this.Rank == null) this.Rank = new List<SuperCritterPetRankDef>();
            // Together the twelve statements above cover every list field in the class, the same
            // set that ClearLists handles.
            if (this.FakeEntStatsPassiveCategories == null) this.FakeEntStatsPassiveCategories = new List<PowerCategories>();
        }

        /// <summary>
        /// The data-contract serializer does not run the constructor on the objects it creates, so
        /// the lists are built here before members are assigned. Any list absent from the input
        /// stays empty rather than null.
        /// </summary>
        [OnDeserializing]
        private void OnDeserializing(StreamingContext context)
        {
            this.ConstructLists();
        }

        /// <summary>
        /// Undoes ClearLists once writing is done: lists nulled for output get fresh empty
        /// instances, so the object stays usable with non-null lists after being serialized.
        /// </summary>
        [OnSerialized]
        private void OnSerialized(StreamingContext context)
        {
            this.ConstructLists();
        }
        #endregion

        #region File IO
        /// <summary>
        /// <para>Write the instance.</para>
        /// </summary>
        /// <param name="writer">
        /// <para>Cryptic file writer instance.</para>
        /// </param>
        /// <param name="state">
        /// <para>Optional state variable only used by composite structures.</para>
        /// </param>
        /// <exception cref="ArgumentNullException">
        /// <para>The <paramref name="writer">writer</paramref> parameter was
        /// <c>null</c>.</para>
        /// </exception>
        public override void Serialize(IFileWriter writer, object state)
        {
            // Throws before anything is written, so a null writer leaves the stream untouched.
            if (writer == null) throw new ArgumentNullException("writer");

            // training
            writer.WriteValueStructure<Expression>(this.TrainingDuration, true, null);
            // From here to the end, each call matches a read in the file Deserialize at the same
            // position. Swapping two lines on only one side would shift every later value.
            writer.WriteValueReference(this.RequiredXPTable, null);
            writer.WriteValueReference(this.hRushTrainingCurrency, null);
            writer.WriteValueFloat(this.RushCostPerTrainingSecond, null);
            writer.WriteValueInt32(this.MinRushTrainingCost, null);
            writer.WriteValueInt32(this.RenameCost, null);
            writer.WriteValueReference(this.hRenamingCurrency, null);
            // quality
            writer.WriteListInt32(this.MaxLevelsPerQuality, 2400000, null);
            writer.WriteListFloat(this.CostToUpgradeQuality, 2400000, null);
            writer.WriteValueReference(this.hUpgradeToken, null);
            writer.WriteListFloat(this.TokenCostToUpgradeQuality, 2400000, null);
            writer.WriteListFloat(this.QualityModifiers, 2400000, null);
            writer.WriteValueInt32(this.MaxUpgradeQuality, null);
            // level scaling
            writer.WriteValueFloat(this.LevelScalingStartsAtPlayerLevel, null);
            writer.WriteValueFloat(this.LevelsPerPlayerLevel, null);
            writer.WriteValueFloat(this.PetXPGainMultiplier, null);
            writer.WriteListInt32(this.GemSlotUnlockLevels, 2400000, null);
            writer.WriteListInt32(this.EquipSlotUnlockLevels, 2400000, null);
            writer.WriteListInt32(this.CostumeUnlockLevels, 2400000, null);
            // The enum list is written as Int32 values, not names. Names are only used on the XML
            // wrapper path.
            writer.WriteListInt32Enum<ItemCategory>(this.GlobalDisallowEquipCategories, 2400000, null);
            // All three bag fields are written as Int32 enum values in a fixed order: active bonus
            // power bag, then equip bag, then gem bag.
            writer.WriteValueInt32Enum<InvBagIDs>(this.ActiveBonusPowerBag, null);
            writer.WriteValueInt32Enum<InvBagIDs>(this.EquipBag, null);
            writer.WriteValueInt32Enum<InvBagIDs>(this.GemBag, null);
            writer.WriteValueInt32(this.PetEnhancementSlotCount, null);
            writer.WriteListString(this.Categories, 2400000, null);
            writer.WriteListFloat(this.BolsterBonusAtQuality, 2400000, null);
            writer.WriteValueInt32(this.MaxBolsterCount, null);
            // Writes the Rank list through the structure list call, so each element's layout comes
            // from SuperCritterPetRankDef.
            writer.WriteListStructure(this.Rank, 2400000, null);
            writer.WriteListInt32Enum<PowerCategories>(this.FakeEntStatsPassiveCategories, 2400000, null);
        }

        /// <summary>
        /// <para>Read the instance.</para>
        /// </summary>
        /// <param name="reader">
        /// <para>Cryptic file reader instance.</para>
        /// </param>
        /// <param name="state">
        /// <para>Optional state variable only used by composite structures.</para>
        /// </param>
        /// <exception cref="ArgumentNullException">
        /// <para>The <paramref name="reader">reader</paramref> parameter was
        /// <c>null</c>.</para>
        /// </exception>
        public override void Deserialize(IFileReader reader, object state)
        {
            // Reads the fields in exactly the order Serialize writes them and assigns each one, so
            // every field is overwritten. Each list is replaced by the reader's result rather than
            // filled in place.
            if (reader == null) throw new ArgumentNullException("reader");

            // training
            this.TrainingDuration = reader.ReadValueStructure<Expression>(true, null);
            // Reference fields come back as strings through ReadValueReference, matching
            // WriteValueReference in Serialize.
            this.RequiredXPTable = reader.ReadValueReference(null);
            this.hRushTrainingCurrency = reader.ReadValueReference(null);
            this.RushCostPerTrainingSecond = reader.ReadValueFloat(null);
            this.MinRushTrainingCost = reader.ReadValueInt32(null);
            this.RenameCost = reader.ReadValueInt32(null);
            this.hRenamingCurrency = reader.ReadValueReference(null);
            // quality
            this.MaxLevelsPerQuality = reader.ReadListInt32(2400000, null);
            this.CostToUpgradeQuality = reader.ReadListFloat(2400000, null);
            this.hUpgradeToken = reader.ReadValueReference(null);
            this.TokenCostToUpgradeQuality = reader.ReadListFloat(2400000, null);
            this.QualityModifiers = reader.ReadListFloat(2400000, null);
            this.MaxUpgradeQuality = reader.ReadValueInt32(null);
            // level scaling
            this.LevelScalingStartsAtPlayerLevel = reader.ReadValueFloat(null);
            this.LevelsPerPlayerLevel = reader.ReadValueFloat(null);
            this.PetXPGainMultiplier = reader.ReadValueFloat(null);
            this.GemSlotUnlockLevels = reader.ReadListInt32(2400000, null);
            this.EquipSlotUnlockLevels = reader.ReadListInt32(2400000, null);
            this.CostumeUnlockLevels = reader.ReadListInt32(2400000, null);
            this.GlobalDisallowEquipCategories = reader.ReadListInt32Enum<ItemCategory>(2400000, null);
            // The three bag values are read in the same order Serialize writes them.
            this.ActiveBonusPowerBag = reader.ReadValueInt32Enum<InvBagIDs>(null);
            this.EquipBag = reader.ReadValueInt32Enum<InvBagIDs>(null);
            this.GemBag = reader.ReadValueInt32Enum<InvBagIDs>(null);
            this.PetEnhancementSlotCount = reader.ReadValueInt32(null);
            this.Categories = reader.ReadListString(2400000, null);
            this.BolsterBonusAtQuality = reader.ReadListFloat(2400000, null);
            this.MaxBolsterCount = reader.ReadValueInt32(null);
            // Each Rank element is built and filled by the reader's generic structure list call.
            this.Rank = reader.ReadListStructure<SuperCritterPetRankDef>(2400000, null);
            this.FakeEntStatsPassiveCategories = reader.ReadListInt32Enum<PowerCategories>(2400000, null);
        }

        /// <summary>
        /// <para>Read the instance.</para>
        /// </summary>
        /// <param name="reader">
        /// <para>Cryptic packet reader instance.</para>
        /// </param>
        /// <param name="state">
        /// <para>Optional state variable only used by composite structures.</para>
        /// </param>
        public override void Deserialize(IPacketReader reader, object state)
        {
            // The stream must begin with a false bit. A true bit ends the read with a
            // FormatException before any field is touched. After this check leadingFlag is always
            // false, so !leadingFlag passes true to every field read below.
            bool leadingFlag = reader.ReadNativeBoolean();

            if (leadingFlag == true)
            {
                throw new FormatException();
            }

            // Each pass reads one continue bit. False ends the loop. True is followed by a packed
            // field index and then that field's value. For example, the bits true, index 5, a
            // float, then false set only RushCostPerTrainingSecond.
            while (true)
            {
                // The next bit determines if we should keep reading fields.
                bool keepReadingFields = reader.ReadNativeBoolean();
                if (keepReadingFields == false)
                {
                    break;
                }

                // There's another field, read its index.
                int index = reader.ReadNativeInt32Packed();
                // Indices outside 0 to 31 are rejected with a FormatException, since 32 slots
                // cover the start marker, the open and close markers and fields 2 to 30.
                if (index < 0 || index >= 32)
                {
                    throw new FormatException("invalid field index");
                }

                // Fields that the stream does not name keep their current values: the
                // constructor's empty lists, the zero defaults, or whatever an earlier read
                // assigned.
                switch (index)
                {
                // Index 0 is not a field, so the read stops with an InvalidOperationException.
                case 0x00:
                {
                    throw new InvalidOperationException("cannot serialize SuperCritterPetConfig");
                }

                // Index 1 is likewise a marker slot rather than a data field, and it throws.
                case 0x01:
                {
                    throw new InvalidOperationException("cannot serialize {");
                }

                /* TRAINING */
                case 0x02:
                {
                    // Index 0x02 matches Order 2 on TrainingDuration. The structure is read with
                    // the same first argument, true, that the file path uses.
                    TrainingDuration = reader.ReadValueStructure<Expression>(true, !leadingFlag);
                    break;
                }

                case 0x03:
                {
                    RequiredXPTable = reader.ReadValueReference(!leadingFlag);
                    break;
                }

                case 0x04:
                {
                    hRushTrainingCurrency = reader.ReadValueReference(!leadingFlag);
                    break;
                }

                case 0x05:
                {
                    RushCostPerTrainingSecond = reader.ReadValueFloat(!leadingFlag);
                    break;
                }

                case 0x06:
                {
                    // Index 0x06 has the same int read as MinRushTrainingCost uses in the file
                    // format, with the packet flag as the second argument.
                    MinRushTrainingCost = reader.ReadValueInt32(!leadingFlag);
                    break;
                }

                case 0x07:
                {
                    RenameCost = reader.ReadValueInt32(!leadingFlag);
                    break;
                }

                case 0x08:
                {
                    hRenamingCurrency = reader.ReadValueReference(!leadingFlag);
                    break;
                }

                /* QUALITY */
                case 0x09:
                {
                    // The list returned by the reader replaces the empty list made by the
                    // constructor. It is not appended to that list.
                    MaxLevelsPerQuality = reader.ReadListInt32(2400000, !leadingFlag);
                    break;
                }

                case 0x0A:
                {
                    CostToUpgradeQuality = reader.ReadListFloat(2400000, !leadingFlag);
                    break;
                }

                case 0x0B:
                {
                    hUpgradeToken = reader.ReadValueReference(!leadingFlag);
                    break;
                }

                case 0x0C:
                {
                    TokenCostToUpgradeQuality = reader.ReadListFloat(2400000, !leadingFlag);
                    break;
                }

                case 0x0D:
                {
                    QualityModifiers = reader.ReadListFloat(2400000, !leadingFlag);
                    break;
                }

                case 0x0E:
                {
                    MaxUpgradeQuality = reader.ReadValueInt32(!leadingFlag);
                    // This is the last field in the quality group. Indices 0x09 to 0x0E follow the
                    // file order for that group.
                    break;
                }

                /* LEVEL SCALING */
                case 0x0F:
                {
                    LevelScalingStartsAtPlayerLevel = reader.ReadValueFloat(!leadingFlag);
                    break;
                }

                case 0x10:
                {
                    LevelsPerPlayerLevel = reader.ReadValueFloat(!leadingFlag);
                    break;
                }

                case 0x11:
                {
                    PetXPGainMultiplier = reader.ReadValueFloat(!leadingFlag);
                    break;
                }

                case 0x12:
                {
                    // Indices 0x12 to 0x14 fill the three unlock-level lists. Their numbers equal
                    // their DataMember Order values, 18 to 20.
                    GemSlotUnlockLevels = reader.ReadListInt32(2400000, !leadingFlag);
                    break;
                }

                case 0x13:
                {
                    EquipSlotUnlockLevels = reader.ReadListInt32(2400000, !leadingFlag);
                    break;
                }

                case 0x14:
                {
                    CostumeUnlockLevels = reader.ReadListInt32(2400000, !leadingFlag);
                    break;
                }

                case 0x15:
                {
                    // Index 0x15 lines up with the wrapper's Order 21, even though the field
                    // itself carries no DataMember.
                    GlobalDisallowEquipCategories = reader.ReadListInt32Enum<ItemCategory>(2400000, !leadingFlag);
                    break;
                }

                case 0x16:
                {
                    // Indices 0x16 to 0x18 read the three bags as Int32 enums, matching wrapper
                    // Orders 22 to 24.
                    ActiveBonusPowerBag = reader.ReadValueInt32Enum<InvBagIDs>(!leadingFlag);
                    break;
                }

                case 0x17:
                {
                    EquipBag = reader.ReadValueInt32Enum<InvBagIDs>(!leadingFlag);
                    break;
                }

                case 0x18:
                {
                    GemBag = reader.ReadValueInt32Enum<InvBagIDs>(!leadingFlag);
                    break;
                }

                case 0x19:
                {
                    PetEnhancementSlotCount = reader.ReadValueInt32(!leadingFlag);
                    break;
                }

                case 0x1A:
                {
                    Categories = reader.ReadListString(2400000, !leadingFlag);
                    break;
                }

                case 0x1B:
                {
                    BolsterBonusAtQuality = reader.ReadListFloat(2400000, !leadingFlag);
                    break;
                }

                case 0x1C:
                {
                    MaxBolsterCount = reader.ReadValueInt32(!leadingFlag);
                    break;
                }

                case 0x1D:
                {
                    // Elements are built through SuperCritterPetRankDef's own packet reading.
                    Rank = reader.ReadListStructure<SuperCritterPetRankDef>(2400000, !leadingFlag);
                    break;
                }

                case 0x1E:
                {
                    // Index 0x1E, which is 30, is the highest data field and matches the wrapper
                    // Order 30.
                    FakeEntStatsPassiveCategories = reader.ReadListInt32Enum<PowerCategories>(2400000, !leadingFlag);
                    break;
                }

                case 0x1F:
                {
                    // Index 0x1F is the closing marker slot and throws just as indices 0 and 1 do.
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

        #region Properties (for XML)
        /// <summary>
        /// <para>For serialization backends only.</para>
        /// <para>(XML)</para>
        /// </summary>
        [DataMember(Name = "GlobalDisallowEquipCategories", Order = 21, EmitDefaultValue = false)]
        public List<string> __wrapper_GlobalDisallowEquipCategories
        {
            // Turns the enum list into a list of names for XML output, through EnumParser for
            // ItemCategory.
            get { return EnumParser<ItemCategory>.ToStringList(this.GlobalDisallowEquipCategories); }
            // Parses XML names back into enum values and replaces the whole backing list with the
            // result.
            set { this.GlobalDisallowEquipCategories = EnumParser<ItemCategory>.FromStringList(value); }
        }

        /// <summary>
        /// <para>For serialization backends only.</para>
        /// <para>(XML)</para>
        /// </summary>
        [DataMember(Name = "ActiveBonusPowerBag", Order = 22, EmitDefaultValue = false)]
        [DefaultValue("None")]
        public string __wrapper_ActiveBonusPowerBag
        {
            // With DefaultValue("None") and EmitDefaultValue=false, a bag whose name is "None" is
            // left out of data-contract output.
            get { return EnumParser<InvBagIDs>.ToStringValue(this.ActiveBonusPowerBag); }
            // The parsed value is stored straight into the enum field that the binary paths write
            // as an Int32.
            set { this.ActiveBonusPowerBag = EnumParser<InvBagIDs>.FromStringValue(value); }
        }

        /// <summary>
        /// <para>For serialization backends only.</para>
        /// <para>(XML)</para>
        /// </summary>
        [DataMember(Name = "EquipBag", Order = 23, EmitDefaultValue = false)]
        [DefaultValue("None")]
        public string __wrapper_EquipBag
        {
            // Follows the same name-to-enum mapping as the active bonus power bag wrapper, but for
            // EquipBag.
            get { return EnumParser<InvBagIDs>.ToStringValue(this.EquipBag); }
            set { this.EquipBag = EnumParser<InvBagIDs>.FromStringValue(value); }
        }

        /// <summary>
        /// <para>For serialization backends only.</para>
        /// <para>(XML)</para>
        /// </summary>
        [DataMember(Name = "GemBag", Order = 24, EmitDefaultValue = false)]
        [DefaultValue("None")]
        public string __wrapper_GemBag
        {
            // Follows the same mapping again, for GemBag.
            get { return EnumParser<InvBagIDs>.ToStringValue(this.GemBag); }
            set { this.GemBag = EnumParser<InvBagIDs>.FromStringValue(value); }
        }

        /// <summary>
        /// <para>For serialization backends only.</para>
        /// <para>(XML)</para>
        /// </summary>
        [DataMember(Name = "FakeEntStatsPassiveCategories", Order = 30, EmitDefaultValue = false)]
        public List<string> __wrapper_FakeEntStatsPassiveCategories
        {
            // The last XML member by Order. It converts the power category list to names on output
            // and back to enum values on input.
            get { return EnumParser<PowerCategories>.ToStringList(this.FakeEntStatsPassiveCategories); }
            set { this.FakeEntStatsPassiveCategories = EnumParser<PowerCategories>.FromStringList(value); }
        }
        #endregion
    }
}
