/*
 * Holds one power definition and moves it between three forms: data-contract output via
 * DataContractSerializer, a positional file stream written by Serialize and read by
 * Deserialize(IFileReader), and a tagged packet stream read by Deserialize(IPacketReader). Enum
 * fields have no DataMember and reach data contracts as text through the __wrapper_ properties,
 * which call EnumParser both ways. ConstructLists keeps the list fields non-null after
 * construction and around data-contract reads and writes, while ClearLists nulls empty ones just
 * before output so they are omitted. The file methods depend on identical call order and IsServer
 * gates; packet field indices equal the DataMember Order values.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;
using Gibbed.Cryptic.FileFormats;
using Gibbed.Cryptic.FileFormats.Serialization;
using Gibbed.StarTrekOnline.Serialization.StaticDefineList;

namespace Gibbed.StarTrekOnline.Serialization
{
    [DataContract(Namespace = "http://datacontract.serialization.example/startrekonline")]
    public partial class PowerDef : IStructure
    {
        /// <summary>
        /// Present in the file stream only when the writer or reader reports IsServer, so a client
        /// stream starts directly with Name. The packet reader takes this member from index 2,
        /// equal to its Order, and refuses it with a FormatException on a client reader.
        /// </summary>
        [DataMember(Name = "Inheritance", Order = 2, EmitDefaultValue = false)]
        public InheritanceData Inheritance;

        /// <summary>
        /// Written with WriteValueString and read with ReadValueString, not with the reference
        /// calls used for PayFromAttrib, CostRecipe and the target fields. Both sides must use the
        /// same kind of call, or every later field in the file stream is read from the wrong
        /// position.
        /// </summary>
        [DataMember(Name = "Name", Order = 3, EmitDefaultValue = false)]
        public System.String Name;

        /// <summary>
        /// Passed to WriteValueStructure and ReadValueStructure with false, while every Expression
        /// member passes true. Whatever that flag selects, the writer and both readers pass the
        /// same value for this member, and changing it on one side only breaks the matching read.
        /// </summary>
        [DataMember(Name = "Tags", Order = 4, EmitDefaultValue = false)]
        public PowerTagsStruct Tags;

        /// <summary>
        /// Carries no DataMember of its own. Data contracts see it as enum names through
        /// __wrapper_Categories at Order 5, while the file and packet streams carry the enum values
        /// directly through the Int32Enum list calls with the 2400000 argument.
        /// </summary>
        public System.Collections.Generic.List<StaticDefineList.PowerCategories> Categories;

        /// <summary>
        /// Same enum type and list argument as Categories and written right after it. Its
        /// data-contract copy is __wrapper_SecondaryCategories at Order 6, which is also the packet
        /// index that fills it.
        /// </summary>
        public System.Collections.Generic.List<StaticDefineList.PowerCategories> SecondaryCategories;

        /// <summary>
        /// Plain integers, so it can be a DataMember directly and needs no string wrapper. If it is
        /// empty when data-contract output begins, ClearLists sets it to null so that
        /// EmitDefaultValue=false drops the element, and OnSerialized rebuilds an empty list
        /// afterwards.
        /// </summary>
        [DataMember(Name = "CategoryList", Order = 7, EmitDefaultValue = false, IsRequired = false)]
        public System.Collections.Generic.List<System.Int32> CategoryList;

        /// <summary>
        /// List of nested structures, written element by element through WriteListStructure with
        /// the same 2400000 argument the readers pass back to ReadListStructure.
        /// </summary>
        [DataMember(Name = "ConditionalTags", Order = 8, EmitDefaultValue = false, IsRequired = false)]
        public System.Collections.Generic.List<PowerConditionalTags> ConditionalTags;

        /// <summary>
        /// Single nested structure read with the false flag, like Tags and the DisplayMessage
        /// members; a null value is left out of data-contract output because EmitDefaultValue is
        /// false.
        /// </summary>
        [DataMember(Name = "PowerProp", Order = 9, EmitDefaultValue = false)]
        public PowerPropDef PowerProp;

        /// <summary>
        /// Enum kept out of the data contract and exposed as text by __wrapper_AttribCost at Order
        /// 11. Order 10 has no member because packet index 10 is a name the packet reader refuses
        /// with InvalidOperationException.
        /// </summary>
        public StaticDefineList.AttribType AttribCost;

        /// <summary>
        /// Order 12 and packet index 12. The next Expression member sits at 15 because indices 13
        /// and 14 are names the packet reader refuses, so no member takes those Order values.
        /// </summary>
        [DataMember(Name = "ExprBlockCost", Order = 12, EmitDefaultValue = false)]
        public Expression ExprBlockCost;

        /// <summary>
        /// Order 15; index 16, right after it, is refused by the packet reader, which is why
        /// PayFromAttrib continues at 17.
        /// </summary>
        [DataMember(Name = "ExprBlockCostPeriodic", Order = 15, EmitDefaultValue = false)]
        public Expression ExprBlockCostPeriodic;

        /// <summary>
        /// Written with WriteValueReference rather than WriteValueString. Swapping the call on only
        /// one of the file methods changes how the value is laid out and misaligns every field that
        /// follows it.
        /// </summary>
        [DataMember(Name = "PayFromAttrib", Order = 17, EmitDefaultValue = false)]
        public System.String PayFromAttrib;

        /// <summary>
        /// List of nested cost structures that sits between the primary and the secondary cost
        /// expressions in both file methods; moving it on one side shifts all following reads.
        /// </summary>
        [DataMember(Name = "AdditionalAttribCost", Order = 18, EmitDefaultValue = false, IsRequired = false)]
        public System.Collections.Generic.List<PowerAttribCost> AdditionalAttribCost;

        /// <summary>
        /// The secondary cost expressions take consecutive Orders 19 and 20, so no refused packet
        /// index falls between them, unlike the primary pair.
        /// </summary>
        [DataMember(Name = "ExprBlockCostSecondary", Order = 19, EmitDefaultValue = false)]
        public Expression ExprBlockCostSecondary;

        [DataMember(Name = "ExprBlockCostPeriodicSecondary", Order = 20, EmitDefaultValue = false)]
        public Expression ExprBlockCostPeriodicSecondary;

        /// <summary>
        /// Enum surfaced as text by __wrapper_CostPowerMode at Order 21; the stream carries it
        /// through WriteValueInt32Enum, the same call family used for AttribCost.
        /// </summary>
        public StaticDefineList.PowerMode CostPowerMode;

        /// <summary>
        /// DefaultValue(0) from System.ComponentModel documents the zero default; the data contract
        /// serializer itself compares against the CLR default, which is also 0 here, so a zero
        /// value is not emitted.
        /// </summary>
        [DefaultValue(0), DataMember(Name = "CostSinglePowerMode", Order = 22, EmitDefaultValue = false)]
        public System.Int32 CostSinglePowerMode;

        /// <summary>
        /// First of four consecutive reference strings, followed by TargetMain, TapTarget and
        /// TargetAffected at Orders 24 to 26, all written with WriteValueReference.
        /// </summary>
        [DataMember(Name = "CostRecipe", Order = 23, EmitDefaultValue = false)]
        public System.String CostRecipe;

        /// <summary>
        /// Each of the three target names has a matching TargetVisibility enum further down:
        /// TargetVisibilityMain, TapTargetVisibility and TargetVisibilityAffected, written later in
        /// the stream as bit enums.
        /// </summary>
        [DataMember(Name = "TargetMain", Order = 24, EmitDefaultValue = false)]
        public System.String TargetMain;

        [DataMember(Name = "TapTarget", Order = 25, EmitDefaultValue = false)]
        public System.String TapTarget;

        [DataMember(Name = "TargetAffected", Order = 26, EmitDefaultValue = false)]
        public System.String TargetAffected;

        /// <summary>
        /// Floats at their CLR default of 0.0 are skipped by EmitDefaultValue=false, so a
        /// data-contract reader that finds no TargetArc element leaves it at 0.
        /// </summary>
        [DefaultValue(0), DataMember(Name = "TargetArc", Order = 27, EmitDefaultValue = false)]
        public System.Single TargetArc;

        [DefaultValue(0), DataMember(Name = "TargetYaw", Order = 28, EmitDefaultValue = false)]
        public System.Single TargetYaw;

        /// <summary>
        /// The only Int32 between the two target floats and the radius expressions; it must stay
        /// paired with WriteValueInt32 and ReadValueInt32 in both file methods.
        /// </summary>
        [DefaultValue(0), DataMember(Name = "MaxTargetsHit", Order = 29, EmitDefaultValue = false)]
        public System.Int32 MaxTargetsHit;

        /// <summary>
        /// Order 30. Packet indices 31 and 32 are refused names, so ExprBlockInnerRadius continues
        /// at 33.
        /// </summary>
        [DataMember(Name = "ExprBlockRadius", Order = 30, EmitDefaultValue = false)]
        public Expression ExprBlockRadius;

        /// <summary>
        /// Order 33; indices 34 and 35 after it are refused by the packet reader.
        /// </summary>
        [DataMember(Name = "ExprBlockInnerRadius", Order = 33, EmitDefaultValue = false)]
        public Expression ExprBlockInnerRadius;

        /// <summary>
        /// Order 36, followed by four refused packet indices, 37 to 40, which is why the target
        /// filter expression sits at 41.
        /// </summary>
        [DataMember(Name = "ExprBlockArc", Order = 36, EmitDefaultValue = false)]
        public Expression ExprBlockArc;

        /// <summary>
        /// Last of the four area expressions written with the true flag before the run of
        /// positional floats that begins with Yaw.
        /// </summary>
        [DataMember(Name = "ExprBlockAoeTargetFilter", Order = 41, EmitDefaultValue = false)]
        public Expression ExprBlockAoeTargetFilter;

        /// <summary>
        /// Yaw, Pitch, FrontOffset, RightOffset and UpOffset take Orders 42 to 46 and are written
        /// and read in that exact order; inserting a value between them needs the same insertion in
        /// Serialize, in Deserialize(IFileReader) and in the packet switch.
        /// </summary>
        [DefaultValue(0), DataMember(Name = "Yaw", Order = 42, EmitDefaultValue = false)]
        public System.Single Yaw;

        [DefaultValue(0), DataMember(Name = "Pitch", Order = 43, EmitDefaultValue = false)]
        public System.Single Pitch;

        [DefaultValue(0), DataMember(Name = "FrontOffset", Order = 44, EmitDefaultValue = false)]
        public System.Single FrontOffset;

        [DefaultValue(0), DataMember(Name = "RightOffset", Order = 45, EmitDefaultValue = false)]
        public System.Single RightOffset;

        [DefaultValue(0), DataMember(Name = "UpOffset", Order = 46, EmitDefaultValue = false)]
        public System.Single UpOffset;

        /// <summary>
        /// Range, RangeMin, RangeSecondary and StartingRadius follow at Orders 47 to 50 as plain
        /// floats; zero is their CLR default and is omitted from data-contract output.
        /// </summary>
        [DefaultValue(0), DataMember(Name = "Range", Order = 47, EmitDefaultValue = false)]
        public System.Single Range;

        [DefaultValue(0), DataMember(Name = "RangeMin", Order = 48, EmitDefaultValue = false)]
        public System.Single RangeMin;

        [DefaultValue(0), DataMember(Name = "RangeSecondary", Order = 49, EmitDefaultValue = false)]
        public System.Single RangeSecondary;

        [DefaultValue(0), DataMember(Name = "StartingRadius", Order = 50, EmitDefaultValue = false)]
        public System.Single StartingRadius;

        /// <summary>
        /// The only Expression between the distance floats and the timing block, written with the
        /// true flag like every other Expression member.
        /// </summary>
        [DataMember(Name = "ExprPowerSpeedScale", Order = 51, EmitDefaultValue = false)]
        public Expression ExprPowerSpeedScale;

        /// <summary>
        /// TimeCharge opens the timing block that runs through TimePostMaintain at Order 64;
        /// PeriodsMax and ExprTimeRechargeSpeed are the only non-float members inside it.
        /// </summary>
        [DefaultValue(0), DataMember(Name = "TimeCharge", Order = 52, EmitDefaultValue = false)]
        public System.Single TimeCharge;

        [DefaultValue(0), DataMember(Name = "TimeActivate", Order = 53, EmitDefaultValue = false)]
        public System.Single TimeActivate;

        [DefaultValue(0), DataMember(Name = "TimeActivatePeriod", Order = 54, EmitDefaultValue = false)]
        public System.Single TimeActivatePeriod;

        /// <summary>
        /// The one Int32 inside the timing floats; its paired calls must remain WriteValueInt32 and
        /// ReadValueInt32 so the stream position stays correct.
        /// </summary>
        [DefaultValue(0), DataMember(Name = "PeriodsMax", Order = 55, EmitDefaultValue = false)]
        public System.Int32 PeriodsMax;

        [DefaultValue(0), DataMember(Name = "TimePreactivate", Order = 56, EmitDefaultValue = false)]
        public System.Single TimePreactivate;

        [DefaultValue(0), DataMember(Name = "TimeMaintain", Order = 57, EmitDefaultValue = false)]
        public System.Single TimeMaintain;

        [DefaultValue(0), DataMember(Name = "TimeRecharge", Order = 58, EmitDefaultValue = false)]
        public System.Single TimeRecharge;

        /// <summary>
        /// Expression placed between TimeRecharge and TimeOverride in all three code paths; the
        /// packet index 59 matches its Order.
        /// </summary>
        [DataMember(Name = "ExprTimeRechargeSpeed", Order = 59, EmitDefaultValue = false)]
        public Expression ExprTimeRechargeSpeed;

        [DefaultValue(0), DataMember(Name = "TimeOverride", Order = 60, EmitDefaultValue = false)]
        public System.Single TimeOverride;

        [DefaultValue(0), DataMember(Name = "TimeOverrideReactivePower", Order = 61, EmitDefaultValue = false)]
        public System.Single TimeOverrideReactivePower;

        [DefaultValue(0), DataMember(Name = "TimeAllowQueue", Order = 62, EmitDefaultValue = false)]
        public System.Single TimeAllowQueue;

        [DefaultValue(0), DataMember(Name = "TotalCastPeriod", Order = 63, EmitDefaultValue = false)]
        public System.Single TotalCastPeriod;

        [DefaultValue(0), DataMember(Name = "TimePostMaintain", Order = 64, EmitDefaultValue = false)]
        public System.Single TimePostMaintain;

        /// <summary>
        /// Orders 65 and 66 are the two requirement expressions; indices 67 and 68 after them are
        /// refused, so ChargeRequire continues at 69.
        /// </summary>
        [DataMember(Name = "ExprBlockRequiresQueue", Order = 65, EmitDefaultValue = false)]
        public Expression ExprBlockRequiresQueue;

        [DataMember(Name = "ExprBlockRequiresCharge", Order = 66, EmitDefaultValue = false)]
        public Expression ExprBlockRequiresCharge;

        /// <summary>
        /// ChargeRequire and ChargeForcedMinimum are plain floats at Orders 69 and 70, read right
        /// after the two requirement expressions.
        /// </summary>
        [DefaultValue(0), DataMember(Name = "ChargeRequire", Order = 69, EmitDefaultValue = false)]
        public System.Single ChargeRequire;

        [DefaultValue(0), DataMember(Name = "ChargeForcedMinimum", Order = 70, EmitDefaultValue = false)]
        public System.Single ChargeForcedMinimum;

        /// <summary>
        /// No DataMember; data contracts see it through __wrapper_PowerModesRequired at Order 71,
        /// and the file streams carry it as an Int32Enum list.
        /// </summary>
        public System.Collections.Generic.List<StaticDefineList.PowerMode> PowerModesRequired;

        /// <summary>
        /// Mirror of PowerModesRequired with the same enum type, exposed by
        /// __wrapper_PowerModesDisallowed at Order 72.
        /// </summary>
        public System.Collections.Generic.List<StaticDefineList.PowerMode> PowerModesDisallowed;

        /// <summary>
        /// Enum list exposed as names by __wrapper_CombatEvents at Order 73; CombatEventTime
        /// follows it in every code path.
        /// </summary>
        public System.Collections.Generic.List<StaticDefineList.CombatEvent> CombatEvents;

        [DefaultValue(0), DataMember(Name = "CombatEventTime", Order = 74, EmitDefaultValue = false)]
        public System.Single CombatEventTime;

        [DataMember(Name = "ExprBlockRequiresApply", Order = 75, EmitDefaultValue = false)]
        public Expression ExprBlockRequiresApply;

        /// <summary>
        /// Int32 count followed by the float ChargeRefillInterval and the ExprChargeRefillSpeed
        /// expression, in that order in both file methods.
        /// </summary>
        [DefaultValue(0), DataMember(Name = "Charges", Order = 76, EmitDefaultValue = false)]
        public System.Int32 Charges;

        [DefaultValue(0), DataMember(Name = "ChargeRefillInterval", Order = 77, EmitDefaultValue = false)]
        public System.Single ChargeRefillInterval;

        [DataMember(Name = "ExprChargeRefillSpeed", Order = 78, EmitDefaultValue = false)]
        public Expression ExprChargeRefillSpeed;

        /// <summary>
        /// LifetimeReal, LifetimeGame and LifetimeUsage are three consecutive floats at Orders 79
        /// to 81.
        /// </summary>
        [DefaultValue(0), DataMember(Name = "LifetimeReal", Order = 79, EmitDefaultValue = false)]
        public System.Single LifetimeReal;

        [DefaultValue(0), DataMember(Name = "LifetimeGame", Order = 80, EmitDefaultValue = false)]
        public System.Single LifetimeGame;

        [DefaultValue(0), DataMember(Name = "LifetimeUsage", Order = 81, EmitDefaultValue = false)]
        public System.Single LifetimeUsage;

        /// <summary>
        /// AmmoCapacity, AmmoUsePerShot and AmmoUsePerShotAtMaxCharge are three Int32 values at
        /// Orders 82 to 84, written and read back to back.
        /// </summary>
        [DefaultValue(0), DataMember(Name = "AmmoCapacity", Order = 82, EmitDefaultValue = false)]
        public System.Int32 AmmoCapacity;

        [DefaultValue(0), DataMember(Name = "AmmoUsePerShot", Order = 83, EmitDefaultValue = false)]
        public System.Int32 AmmoUsePerShot;

        [DefaultValue(0), DataMember(Name = "AmmoUsePerShotAtMaxCharge", Order = 84, EmitDefaultValue = false)]
        public System.Int32 AmmoUsePerShotAtMaxCharge;

        [DefaultValue(0), DataMember(Name = "TimeReload", Order = 85, EmitDefaultValue = false)]
        public System.Single TimeReload;

        /// <summary>
        /// Enum carried as text by __wrapper_ReloadType at Order 86; the file streams use
        /// WriteValueInt32Enum and ReadValueInt32Enum for it.
        /// </summary>
        public StaticDefineList.PowerReloadType ReloadType;

        [DefaultValue(0), DataMember(Name = "TimeEnergyReloadDelay", Order = 87, EmitDefaultValue = false)]
        public System.Single TimeEnergyReloadDelay;

        /// <summary>
        /// A byte, not a bit flag, paired with WriteValueByte and ReadValueByte; zero is dropped
        /// from data-contract output.
        /// </summary>
        [DefaultValue(0), DataMember(Name = "LimitedAmmo", Order = 88, EmitDefaultValue = false)]
        public System.Byte LimitedAmmo;

        [DefaultValue(0), DataMember(Name = "LimitedAmmoCapacity", Order = 89, EmitDefaultValue = false)]
        public System.Int32 LimitedAmmoCapacity;

        /// <summary>
        /// Last field written for every writer before the server-only pair of AttribModDef lists.
        /// </summary>
        [DefaultValue(0), DataMember(Name = "AttribKeyBlock", Order = 90, EmitDefaultValue = false)]
        public System.Int32 AttribKeyBlock;

        /// <summary>
        /// Server-only: the file methods skip it when IsServer is false, and the packet reader
        /// raises a FormatException for index 91 on a client.
        /// </summary>
        [DataMember(Name = "AttribMod", Order = 91, EmitDefaultValue = false, IsRequired = false)]
        public System.Collections.Generic.List<AttribModDef> AttribMod;

        /// <summary>
        /// Second server-only AttribModDef list, kept under the name the DataMember uses; packet
        /// index 92 is refused on a client reader.
        /// </summary>
        [DataMember(Name = "__unnamed_134", Order = 92, EmitDefaultValue = false, IsRequired = false)]
        public System.Collections.Generic.List<AttribModDef> __unnamed_134;

        /// <summary>
        /// Same element type as AttribMod but written for every writer, so both client and server
        /// streams carry it.
        /// </summary>
        [DataMember(Name = "OrderedModsClient", Order = 93, EmitDefaultValue = false, IsRequired = false)]
        public System.Collections.Generic.List<AttribModDef> OrderedModsClient;

        [DataMember(Name = "SpecialModsClient", Order = 94, EmitDefaultValue = false, IsRequired = false)]
        public System.Collections.Generic.List<AttribModDef> SpecialModsClient;

        /// <summary>
        /// Combo and __unnamed_144 are two PowerCombo lists at Orders 95 and 96, both written for
        /// every writer.
        /// </summary>
        [DataMember(Name = "Combo", Order = 95, EmitDefaultValue = false, IsRequired = false)]
        public System.Collections.Generic.List<PowerCombo> Combo;

        [DataMember(Name = "__unnamed_144", Order = 96, EmitDefaultValue = false, IsRequired = false)]
        public System.Collections.Generic.List<PowerCombo> __unnamed_144;

        /// <summary>
        /// Enum list surfaced as names through __wrapper_AttribIgnore at Order 97; it is the last
        /// list written before the second server-only gate.
        /// </summary>
        public System.Collections.Generic.List<StaticDefineList.AttribType> AttribIgnore;

        /// <summary>
        /// Server-only Int32 list; a client file stream goes from AttribIgnore straight to
        /// ExprBlockEnhanceAttach.
        /// </summary>
        [DataMember(Name = "AttribDepend", Order = 98, EmitDefaultValue = false, IsRequired = false)]
        public System.Collections.Generic.List<System.Int32> AttribDepend;

        /// <summary>
        /// Server-only byte written inside the same IsServer block as AttribDepend, so both are
        /// skipped together on a client.
        /// </summary>
        [DefaultValue(0), DataMember(Name = "HasInCombatExpr", Order = 99, EmitDefaultValue = false)]
        public System.Byte HasInCombatExpr;

        /// <summary>
        /// Order 100; packet indices 101 and 102 after it are refused names.
        /// </summary>
        [DataMember(Name = "ExprBlockEnhanceAttach", Order = 100, EmitDefaultValue = false)]
        public Expression ExprBlockEnhanceAttach;

        /// <summary>
        /// Order 103; index 104 after it is refused.
        /// </summary>
        [DataMember(Name = "ExprBlockEnhanceApply", Order = 103, EmitDefaultValue = false)]
        public Expression ExprBlockEnhanceApply;

        /// <summary>
        /// Order 105; index 106 after it is refused, so AttribHit continues at 107.
        /// </summary>
        [DataMember(Name = "ExprEnhanceEntCreate", Order = 105, EmitDefaultValue = false)]
        public Expression ExprEnhanceEntCreate;

        /// <summary>
        /// AttribHit and AttribMiss are enums surfaced by wrappers at Orders 107 and 108 and
        /// written as Int32Enum values.
        /// </summary>
        public StaticDefineList.AttribType AttribHit;

        public StaticDefineList.AttribType AttribMiss;

        /// <summary>
        /// Reference string, read with ReadValueReference in both readers.
        /// </summary>
        [DataMember(Name = "PreActivatePowerDef", Order = 109, EmitDefaultValue = false)]
        public System.String PreActivatePowerDef;

        /// <summary>
        /// ItemLevel (Int32), ItemLevelPTNode (reference) and ExprItemLevel (Expression) are
        /// written consecutively at Orders 110 to 112.
        /// </summary>
        [DefaultValue(0), DataMember(Name = "ItemLevel", Order = 110, EmitDefaultValue = false)]
        public System.Int32 ItemLevel;

        [DataMember(Name = "ItemLevelPTNode", Order = 111, EmitDefaultValue = false)]
        public System.String ItemLevelPTNode;

        [DataMember(Name = "ExprItemLevel", Order = 112, EmitDefaultValue = false)]
        public Expression ExprItemLevel;

        /// <summary>
        /// Reference string written right after ExprItemLevel; HueOverride and EmitOverride follow.
        /// </summary>
        [DataMember(Name = "AnimFX", Order = 113, EmitDefaultValue = false)]
        public System.String AnimFX;

        [DefaultValue(0), DataMember(Name = "HueOverride", Order = 114, EmitDefaultValue = false)]
        public System.Single HueOverride;

        [DataMember(Name = "EmitOverride", Order = 115, EmitDefaultValue = false)]
        public System.String EmitOverride;

        /// <summary>
        /// Unlike AnimFX and EmitOverride, written with WriteValueString rather than as a
        /// reference.
        /// </summary>
        [DataMember(Name = "IconName", Order = 116, EmitDefaultValue = false)]
        public System.String IconName;

        /// <summary>
        /// Enum surfaced by __wrapper_CoherentIcon at Order 117, written as Int32Enum.
        /// </summary>
        public StaticDefineList.PowerCoherentIcon CoherentIcon;

        /// <summary>
        /// Enum surfaced by __wrapper_Purpose at Order 118; PurposeMinLevel follows it as an Int32.
        /// </summary>
        public StaticDefineList.PowerPurpose Purpose;

        [DefaultValue(0), DataMember(Name = "PurposeMinLevel", Order = 119, EmitDefaultValue = false)]
        public System.Int32 PurposeMinLevel;

        [DefaultValue(0), DataMember(Name = "CursorLocationTargetRadius", Order = 120, EmitDefaultValue = false)]
        public System.Single CursorLocationTargetRadius;

        /// <summary>
        /// First of seven DisplayMessage members at Orders 121 to 127, each written with the false
        /// structure flag in this exact order.
        /// </summary>
        [DataMember(Name = "msgDisplayName", Order = 121, EmitDefaultValue = false)]
        public DisplayMessage msgDisplayName;

        [DataMember(Name = "msgDescription", Order = 122, EmitDefaultValue = false)]
        public DisplayMessage msgDescription;

        [DataMember(Name = "msgDescriptionLong", Order = 123, EmitDefaultValue = false)]
        public DisplayMessage msgDescriptionLong;

        [DataMember(Name = "msgDescriptionFlavor", Order = 124, EmitDefaultValue = false)]
        public DisplayMessage msgDescriptionFlavor;

        [DataMember(Name = "msgAttribOverride", Order = 125, EmitDefaultValue = false)]
        public DisplayMessage msgAttribOverride;

        [DataMember(Name = "msgAutoDesc", Order = 126, EmitDefaultValue = false)]
        public DisplayMessage msgAutoDesc;

        [DataMember(Name = "msgRankChange", Order = 127, EmitDefaultValue = false)]
        public DisplayMessage msgRankChange;

        /// <summary>
        /// Plain string written with WriteValueString, followed by the reference string
        /// TooltipDamagePowerDef.
        /// </summary>
        [DataMember(Name = "RequiresQueueFailMsgKey", Order = 128, EmitDefaultValue = false)]
        public System.String RequiresQueueFailMsgKey;

        [DataMember(Name = "TooltipDamagePowerDef", Order = 129, EmitDefaultValue = false)]
        public System.String TooltipDamagePowerDef;

        /// <summary>
        /// The last member written before the third server-only block; on a client stream
        /// Interrupts follows it directly.
        /// </summary>
        [DataMember(Name = "ExprHideAutoDesc", Order = 130, EmitDefaultValue = false)]
        public Expression ExprHideAutoDesc;

        /// <summary>
        /// Server-only enum surfaced by __wrapper_AITags at Order 131; it opens the largest
        /// IsServer block in both file methods.
        /// </summary>
        public StaticDefineList.PowerAITags AITags;

        /// <summary>
        /// AIMinRange and AIMaxRange are server-only Int32 values.
        /// </summary>
        [DefaultValue(0), DataMember(Name = "AIMinRange", Order = 132, EmitDefaultValue = false)]
        public System.Int32 AIMinRange;

        [DefaultValue(0), DataMember(Name = "AIMaxRange", Order = 133, EmitDefaultValue = false)]
        public System.Int32 AIMaxRange;

        /// <summary>
        /// Server-only name stored with WriteValueString; the structure at AIPowerConfigDefInst is
        /// written right after it with the true flag.
        /// </summary>
        [DataMember(Name = "AIPowerConfigDef", Order = 134, EmitDefaultValue = false)]
        public System.String AIPowerConfigDef;

        [DataMember(Name = "AIPowerConfigDefInst", Order = 135, EmitDefaultValue = false)]
        public AIPowerConfigDef AIPowerConfigDefInst;

        /// <summary>
        /// Order 136; index 137 after it is checked for a server reader and then refused either
        /// way.
        /// </summary>
        [DataMember(Name = "ExprBlockAICommand", Order = 136, EmitDefaultValue = false)]
        public Expression ExprBlockAICommand;

        /// <summary>
        /// Group, IndexTags and Notes are server-only strings at Orders 138 to 140.
        /// </summary>
        [DataMember(Name = "Group", Order = 138, EmitDefaultValue = false)]
        public System.String Group;

        [DataMember(Name = "IndexTags", Order = 139, EmitDefaultValue = false)]
        public System.String IndexTags;

        [DataMember(Name = "Notes", Order = 140, EmitDefaultValue = false)]
        public System.String Notes;

        /// <summary>
        /// Written with WriteValueCurrentFile and read with ReadValueCurrentFile, the only member
        /// using that pair of calls.
        /// </summary>
        [DataMember(Name = "File", Order = 141, EmitDefaultValue = false)]
        public System.String File;

        /// <summary>
        /// Server-only Int32; packet index 143 after it is refused, so the critical attributes
        /// start at 144.
        /// </summary>
        [DefaultValue(0), DataMember(Name = "uiVersion", Order = 142, EmitDefaultValue = false)]
        public System.Int32 uiVersion;

        /// <summary>
        /// CriticalChanceAttrib, CriticalSeverityAttrib and CriticalResistAttrib close the
        /// server-only block and are surfaced by wrappers at Orders 144 to 146.
        /// </summary>
        public StaticDefineList.AttribType CriticalChanceAttrib;

        public StaticDefineList.AttribType CriticalSeverityAttrib;

        public StaticDefineList.AttribType CriticalResistAttrib;

        /// <summary>
        /// Written as a bit enum with the 1048576 argument; the readers pass the same argument.
        /// </summary>
        public StaticDefineList.PowerInterruption Interrupts;

        [DefaultValue(0), DataMember(Name = "RequestedInterruptCooldown", Order = 148, EmitDefaultValue = false)]
        public System.Single RequestedInterruptCooldown;

        /// <summary>
        /// Byte written immediately after RequestedInterruptCooldown; TrackTarget follows as
        /// another byte.
        /// </summary>
        [DefaultValue(0), DataMember(Name = "AffectedRequiresPerceivance", Order = 149, EmitDefaultValue = false)]
        public System.Byte AffectedRequiresPerceivance;

        [DefaultValue(0), DataMember(Name = "TrackTarget", Order = 150, EmitDefaultValue = false)]
        public System.Byte TrackTarget;

        /// <summary>
        /// Bit enum with the 524288 argument, as are the three visibilities, Tracking and
        /// EffectArea that follow.
        /// </summary>
        public StaticDefineList.PowerType Type;

        /// <summary>
        /// The three TargetVisibility members share one enum type and one bit-enum argument and are
        /// written in main, tap, affected order.
        /// </summary>
        public StaticDefineList.TargetVisibility TargetVisibilityMain;

        public StaticDefineList.TargetVisibility TapTargetVisibility;

        public StaticDefineList.TargetVisibility TargetVisibilityAffected;

        public StaticDefineList.TargetTracking Tracking;

        public StaticDefineList.EffectArea EffectArea;

        /// <summary>
        /// Uses a different bit-enum argument, 327680, from EffectArea before it; the readers
        /// mirror each argument exactly.
        /// </summary>
        public StaticDefineList.EffectAreaSort EffectAreaSort;

        /// <summary>
        /// Order 158; index 159 after it is refused, so RequireValidTarget sits at 160.
        /// </summary>
        public StaticDefineList.PowerEnterCombatType SourceEnterCombat;

        /// <summary>
        /// Order 160; index 161 after it is refused.
        /// </summary>
        public StaticDefineList.PowerRequireValidTarget RequireValidTarget;

        /// <summary>
        /// Order 162; index 163 after it is refused.
        /// </summary>
        public StaticDefineList.PowerActivateRules ActivateRules;

        public StaticDefineList.EnhancementAttachUnownedType EnhancementAttachUnowned;

        /// <summary>
        /// Written with WriteValueInt32Enum, not as a bit enum, even though it sits between the bit
        /// enums and the bit flags.
        /// </summary>
        public StaticDefineList.PowerSpecialization PowerSpecialization;

        /// <summary>
        /// First of the UInt32 flags written with WriteValueBit; the second argument steps from
        /// 65536 to 65543 and then starts again at 65536 for the next flag.
        /// </summary>
        [DefaultValue(0), DataMember(Name = "Unpredicted", Order = 166, EmitDefaultValue = false)]
        public System.UInt32 Unpredicted;

        [DefaultValue(0), DataMember(Name = "ActivateWhileMundane", Order = 167, EmitDefaultValue = false)]
        public System.UInt32 ActivateWhileMundane;

        [DefaultValue(0), DataMember(Name = "Overrides", Order = 168, EmitDefaultValue = false)]
        public System.UInt32 Overrides;

        [DefaultValue(0), DataMember(Name = "InstantDeactivation", Order = 169, EmitDefaultValue = false)]
        public System.UInt32 InstantDeactivation;

        [DefaultValue(0), DataMember(Name = "RechargeDisabled", Order = 170, EmitDefaultValue = false)]
        public System.UInt32 RechargeDisabled;

        [DefaultValue(0), DataMember(Name = "RechargeRequiresHit", Order = 171, EmitDefaultValue = false)]
        public System.UInt32 RechargeRequiresHit;

        [DefaultValue(0), DataMember(Name = "RechargeRequiresCombat", Order = 172, EmitDefaultValue = false)]
        public System.UInt32 RechargeRequiresCombat;

        [DefaultValue(0), DataMember(Name = "ForceRechargeOnInterrupt", Order = 173, EmitDefaultValue = false)]
        public System.UInt32 ForceRechargeOnInterrupt;

        [DefaultValue(0), DataMember(Name = "CooldownGlobalNotChecked", Order = 174, EmitDefaultValue = false)]
        public System.UInt32 CooldownGlobalNotChecked;

        [DefaultValue(0), DataMember(Name = "CooldownGlobalNotApplied", Order = 175, EmitDefaultValue = false)]
        public System.UInt32 CooldownGlobalNotApplied;

        [DefaultValue(0), DataMember(Name = "ChargesSetCooldownWhenEmpty", Order = 176, EmitDefaultValue = false)]
        public System.UInt32 ChargesSetCooldownWhenEmpty;

        [DefaultValue(0), DataMember(Name = "AutoReapply", Order = 177, EmitDefaultValue = false)]
        public System.UInt32 AutoReapply;

        /// <summary>
        /// DeactivationLeavesMods, DeactivationDisablesMods and ModsExpireWithoutPower are
        /// server-only; they keep the arguments 65540 to 65542 whether or not they are written.
        /// </summary>
        [DefaultValue(0), DataMember(Name = "DeactivationLeavesMods", Order = 178, EmitDefaultValue = false)]
        public System.UInt32 DeactivationLeavesMods;

        [DefaultValue(0), DataMember(Name = "DeactivationDisablesMods", Order = 179, EmitDefaultValue = false)]
        public System.UInt32 DeactivationDisablesMods;

        [DefaultValue(0), DataMember(Name = "ModsExpireWithoutPower", Order = 180, EmitDefaultValue = false)]
        public System.UInt32 ModsExpireWithoutPower;

        /// <summary>
        /// Keeps the argument 65543 in both server and client streams, so on a client the call
        /// after AutoReapply's 65539 jumps straight to 65543.
        /// </summary>
        [DefaultValue(0), DataMember(Name = "AlwaysQueue", Order = 181, EmitDefaultValue = false)]
        public System.UInt32 AlwaysQueue;

        [DefaultValue(0), DataMember(Name = "DisableTargetEnterCombat", Order = 182, EmitDefaultValue = false)]
        public System.UInt32 DisableTargetEnterCombat;

        [DefaultValue(0), DataMember(Name = "HitChanceIgnore", Order = 183, EmitDefaultValue = false)]
        public System.UInt32 HitChanceIgnore;

        /// <summary>
        /// Order 185; packet index 184, right before it, is refused by name.
        /// </summary>
        [DefaultValue(0), DataMember(Name = "HitChanceOneTime", Order = 185, EmitDefaultValue = false)]
        public System.UInt32 HitChanceOneTime;

        [DefaultValue(0), DataMember(Name = "DoNotAutoSlot", Order = 186, EmitDefaultValue = false)]
        public System.UInt32 DoNotAutoSlot;

        [DefaultValue(0), DataMember(Name = "PassiveCanCrit", Order = 187, EmitDefaultValue = false)]
        public System.UInt32 PassiveCanCrit;

        [DefaultValue(0), DataMember(Name = "HideInUI", Order = 188, EmitDefaultValue = false)]
        public System.UInt32 HideInUI;

        [DefaultValue(0), DataMember(Name = "JailActivator", Order = 189, EmitDefaultValue = false)]
        public System.UInt32 JailActivator;

        [DefaultValue(0), DataMember(Name = "HidePowerNameAndDescription", Order = 190, EmitDefaultValue = false)]
        public System.UInt32 HidePowerNameAndDescription;

        [DefaultValue(0), DataMember(Name = "HidePowerRange", Order = 191, EmitDefaultValue = false)]
        public System.UInt32 HidePowerRange;

        [DefaultValue(0), DataMember(Name = "HidePowerType", Order = 192, EmitDefaultValue = false)]
        public System.UInt32 HidePowerType;

        [DefaultValue(0), DataMember(Name = "SimpleProjectileMotion", Order = 193, EmitDefaultValue = false)]
        public System.UInt32 SimpleProjectileMotion;

        /// <summary>
        /// Order 195; index 194 before it is refused by name.
        /// </summary>
        [DefaultValue(0), DataMember(Name = "EnhanceCopyLevel", Order = 195, EmitDefaultValue = false)]
        public System.UInt32 EnhanceCopyLevel;

        [DefaultValue(0), DataMember(Name = "EnhancePowerFields", Order = 196, EmitDefaultValue = false)]
        public System.UInt32 EnhancePowerFields;

        [DefaultValue(0), DataMember(Name = "AreaEffectOffsetsRootRelative", Order = 197, EmitDefaultValue = false)]
        public System.UInt32 AreaEffectOffsetsRootRelative;

        [DefaultValue(0), DataMember(Name = "SlottingRequired", Order = 198, EmitDefaultValue = false)]
        public System.UInt32 SlottingRequired;

        [DefaultValue(0), DataMember(Name = "ToggleExclusive", Order = 199, EmitDefaultValue = false)]
        public System.UInt32 ToggleExclusive;

        [DefaultValue(0), DataMember(Name = "AutoAttackServer", Order = 200, EmitDefaultValue = false)]
        public System.UInt32 AutoAttackServer;

        [DefaultValue(0), DataMember(Name = "AutoAttackEnabler", Order = 201, EmitDefaultValue = false)]
        public System.UInt32 AutoAttackEnabler;

        [DefaultValue(0), DataMember(Name = "AutoAttackDisabler", Order = 202, EmitDefaultValue = false)]
        public System.UInt32 AutoAttackDisabler;

        [DefaultValue(0), DataMember(Name = "WeaponBased", Order = 203, EmitDefaultValue = false)]
        public System.UInt32 WeaponBased;

        [DefaultValue(0), DataMember(Name = "SelfOnce", Order = 204, EmitDefaultValue = false)]
        public System.UInt32 SelfOnce;

        [DefaultValue(0), DataMember(Name = "MissMods", Order = 205, EmitDefaultValue = false)]
        public System.UInt32 MissMods;

        [DefaultValue(0), DataMember(Name = "ComboToggle", Order = 206, EmitDefaultValue = false)]
        public System.UInt32 ComboToggle;

        [DefaultValue(0), DataMember(Name = "ComboTargetRules", Order = 207, EmitDefaultValue = false)]
        public System.UInt32 ComboTargetRules;

        [DefaultValue(0), DataMember(Name = "ApplyObjectDeath", Order = 208, EmitDefaultValue = false)]
        public System.UInt32 ApplyObjectDeath;

        [DefaultValue(0), DataMember(Name = "LimitedUse", Order = 209, EmitDefaultValue = false)]
        public System.UInt32 LimitedUse;

        [DefaultValue(0), DataMember(Name = "EnhancementExtension", Order = 210, EmitDefaultValue = false)]
        public System.UInt32 EnhancementExtension;

        /// <summary>
        /// Order 212; index 211 before it is refused by name.
        /// </summary>
        [DefaultValue(0), DataMember(Name = "PerModDamageExtension", Order = 212, EmitDefaultValue = false)]
        public System.UInt32 PerModDamageExtension;

        [DefaultValue(0), DataMember(Name = "RequiresCooldown", Order = 213, EmitDefaultValue = false)]
        public System.UInt32 RequiresCooldown;

        [DefaultValue(0), DataMember(Name = "SafeForSelfOnly", Order = 214, EmitDefaultValue = false)]
        public System.UInt32 SafeForSelfOnly;

        [DefaultValue(0), DataMember(Name = "MultiAttribPower", Order = 215, EmitDefaultValue = false)]
        public System.UInt32 MultiAttribPower;

        [DefaultValue(0), DataMember(Name = "ModsIgnoreStrength", Order = 216, EmitDefaultValue = false)]
        public System.UInt32 ModsIgnoreStrength;

        [DefaultValue(0), DataMember(Name = "HasEffectAreaOffsets", Order = 217, EmitDefaultValue = false)]
        public System.UInt32 HasEffectAreaOffsets;

        [DefaultValue(0), DataMember(Name = "HasEffectAreaPositionOffsets", Order = 218, EmitDefaultValue = false)]
        public System.UInt32 HasEffectAreaPositionOffsets;

        [DefaultValue(0), DataMember(Name = "HasProjectileCreateAttrib", Order = 219, EmitDefaultValue = false)]
        public System.UInt32 HasProjectileCreateAttrib;

        [DefaultValue(0), DataMember(Name = "HasTeleportAttrib", Order = 220, EmitDefaultValue = false)]
        public System.UInt32 HasTeleportAttrib;

        [DefaultValue(0), DataMember(Name = "HasWarpAttrib", Order = 221, EmitDefaultValue = false)]
        public System.UInt32 HasWarpAttrib;

        [DefaultValue(0), DataMember(Name = "HasPredictedMods", Order = 222, EmitDefaultValue = false)]
        public System.UInt32 HasPredictedMods;

        [DefaultValue(0), DataMember(Name = "HasAttribApplyUnownedPowers", Order = 223, EmitDefaultValue = false)]
        public System.UInt32 HasAttribApplyUnownedPowers;

        [DefaultValue(0), DataMember(Name = "DelayTargetingOnQueuedActivation", Order = 224, EmitDefaultValue = false)]
        public System.UInt32 DelayTargetingOnQueuedActivation;

        [DefaultValue(0), DataMember(Name = "UseCameraTargetingVecTargetAssist", Order = 225, EmitDefaultValue = false)]
        public System.UInt32 UseCameraTargetingVecTargetAssist;

        [DefaultValue(0), DataMember(Name = "DoNotAllowCancelBeforeHitFrame", Order = 226, EmitDefaultValue = false)]
        public System.UInt32 DoNotAllowCancelBeforeHitFrame;

        [DefaultValue(0), DataMember(Name = "UpdateChargeTargetOnDeactivate", Order = 227, EmitDefaultValue = false)]
        public System.UInt32 UpdateChargeTargetOnDeactivate;

        [DefaultValue(0), DataMember(Name = "ChargeAllowIndefiniteCharging", Order = 228, EmitDefaultValue = false)]
        public System.UInt32 ChargeAllowIndefiniteCharging;

        [DefaultValue(0), DataMember(Name = "DisableConfuseTargeting", Order = 229, EmitDefaultValue = false)]
        public System.UInt32 DisableConfuseTargeting;

        [DefaultValue(0), DataMember(Name = "ActivationImmunity", Order = 230, EmitDefaultValue = false)]
        public System.UInt32 ActivationImmunity;

        [DefaultValue(0), DataMember(Name = "ForceHideDamageFloats", Order = 231, EmitDefaultValue = false)]
        public System.UInt32 ForceHideDamageFloats;

        [DefaultValue(0), DataMember(Name = "IgnoreShieldCheck", Order = 232, EmitDefaultValue = false)]
        public System.UInt32 IgnoreShieldCheck;

        [DefaultValue(0), DataMember(Name = "RechargeWhileOffline", Order = 233, EmitDefaultValue = false)]
        public System.UInt32 RechargeWhileOffline;

        [DefaultValue(0), DataMember(Name = "CancelPreActivatePower", Order = 234, EmitDefaultValue = false)]
        public System.UInt32 CancelPreActivatePower;

        [DefaultValue(0), DataMember(Name = "EffectAreaCentered", Order = 235, EmitDefaultValue = false)]
        public System.UInt32 EffectAreaCentered;

        [DefaultValue(0), DataMember(Name = "EffectAreaIgnoreSourceCapsule", Order = 236, EmitDefaultValue = false)]
        public System.UInt32 EffectAreaIgnoreSourceCapsule;

        [DefaultValue(0), DataMember(Name = "DisallowWhileRooted", Order = 237, EmitDefaultValue = false)]
        public System.UInt32 DisallowWhileRooted;

        [DefaultValue(0), DataMember(Name = "AllowWhileSprinting", Order = 238, EmitDefaultValue = false)]
        public System.UInt32 AllowWhileSprinting;

        [DefaultValue(0), DataMember(Name = "CheckComboBeforeToggle", Order = 239, EmitDefaultValue = false)]
        public System.UInt32 CheckComboBeforeToggle;

        [DefaultValue(0), DataMember(Name = "NoDeactivateOnDeath", Order = 240, EmitDefaultValue = false)]
        public System.UInt32 NoDeactivateOnDeath;

        [DefaultValue(0), DataMember(Name = "GenerateUniqueApplyID", Order = 241, EmitDefaultValue = false)]
        public System.UInt32 GenerateUniqueApplyID;

        [DefaultValue(0), DataMember(Name = "NeverAttachEnhancements", Order = 242, EmitDefaultValue = false)]
        public System.UInt32 NeverAttachEnhancements;

        [DefaultValue(0), DataMember(Name = "DeactivatesPowerOnDisable", Order = 243, EmitDefaultValue = false)]
        public System.UInt32 DeactivatesPowerOnDisable;

        [DefaultValue(0), DataMember(Name = "DoNotSaveActivationState", Order = 244, EmitDefaultValue = false)]
        public System.UInt32 DoNotSaveActivationState;

        [DefaultValue(0), DataMember(Name = "AutoDescAlwaysShowEnhancement", Order = 245, EmitDefaultValue = false)]
        public System.UInt32 AutoDescAlwaysShowEnhancement;

        [DefaultValue(0), DataMember(Name = "RecordActivationResults", Order = 246, EmitDefaultValue = false)]
        public System.UInt32 RecordActivationResults;

        [DefaultValue(0), DataMember(Name = "UseAllChargesOnActivate", Order = 247, EmitDefaultValue = false)]
        public System.UInt32 UseAllChargesOnActivate;

        [DefaultValue(0), DataMember(Name = "MaintainShouldUpdateTargets", Order = 248, EmitDefaultValue = false)]
        public System.UInt32 MaintainShouldUpdateTargets;

        [DefaultValue(0), DataMember(Name = "AnimFXFromSourceItem", Order = 249, EmitDefaultValue = false)]
        public System.UInt32 AnimFXFromSourceItem;

        [DefaultValue(0), DataMember(Name = "ChargesRefillOnItemMove", Order = 250, EmitDefaultValue = false)]
        public System.UInt32 ChargesRefillOnItemMove;

        [DefaultValue(0), DataMember(Name = "RespectChildRechargeTimes", Order = 251, EmitDefaultValue = false)]
        public System.UInt32 RespectChildRechargeTimes;

        [DefaultValue(0), DataMember(Name = "DoNotItemLevelScale", Order = 252, EmitDefaultValue = false)]
        public System.UInt32 DoNotItemLevelScale;

        [DefaultValue(0), DataMember(Name = "AllowAutoAttack", Order = 253, EmitDefaultValue = false)]
        public System.UInt32 AllowAutoAttack;

        /// <summary>
        /// Last bit flag, with argument 65541; the two structure lists that follow are written with
        /// WriteListStructure.
        /// </summary>
        [DefaultValue(0), DataMember(Name = "CanBeProccedFromAttrib", Order = 254, EmitDefaultValue = false)]
        public System.UInt32 CanBeProccedFromAttrib;

        /// <summary>
        /// List of nested structures written after all bit flags, with the same 2400000 argument as
        /// the other lists.
        /// </summary>
        [DataMember(Name = "SimpleProjectileSpawn", Order = 255, EmitDefaultValue = false, IsRequired = false)]
        public System.Collections.Generic.List<SimpleProjectileCreationInfo> SimpleProjectileSpawn;

        [DataMember(Name = "AutoQueueCondition", Order = 256, EmitDefaultValue = false, IsRequired = false)]
        public System.Collections.Generic.List<PowersAutoQueueCondition> AutoQueueCondition;

        /// <summary>
        /// Enum surfaced by __wrapper_UpdateLocationTime at Order 257 and written as Int32Enum.
        /// </summary>
        public StaticDefineList.PowerActivationUpdateLocationTime UpdateLocationTime;

        /// <summary>
        /// Last member of every code path; packet indices 259 to 266 after its index 258 are all
        /// refused.
        /// </summary>
        [DataMember(Name = "GameSpecificPowerDefData", Order = 258, EmitDefaultValue = false)]
        public GameSpecificPowerDefData GameSpecificPowerDefData;

        /// <summary>
        /// Sets each empty list to null so that EmitDefaultValue=false omits it from data-contract
        /// output. A list holding items is left as is, and a list that is already null stays null.
        /// </summary>
        private void ClearLists()
        {
            // Example: Categories with Count 0 becomes null here, its wrapper sees null during
            // output, and OnSerialized later replaces it with a new empty list.
            if (Categories != null && Categories.Count == 0) Categories = null;
            if (SecondaryCategories != null && SecondaryCategories.Count == 0) SecondaryCategories = null;
            if (CategoryList != null && CategoryList.Count == 0) CategoryList = null;
            if (ConditionalTags != null && ConditionalTags.Count == 0) ConditionalTags = null;
            if (AdditionalAttribCost != null && AdditionalAttribCost.Count == 0) AdditionalAttribCost = null;
            if (PowerModesRequired != null && PowerModesRequired.Count == 0) PowerModesRequired = null;
            if (PowerModesDisallowed != null && PowerModesDisallowed.Count == 0) PowerModesDisallowed = null;
            if (CombatEvents != null && CombatEvents.Count == 0) CombatEvents = null;
            if (AttribMod != null && AttribMod.Count == 0) AttribMod = null;
            // The unnamed AttribModDef list is cleared under the same rule as the named lists.
            if (__unnamed_134 != null && __unnamed_134.Count == 0) __unnamed_134 = null;
            if (OrderedModsClient != null && OrderedModsClient.Count == 0) OrderedModsClient = null;
            if (SpecialModsClient != null && SpecialModsClient.Count == 0) SpecialModsClient = null;
            if (Combo != null && Combo.Count == 0) Combo = null;
            // The unnamed PowerCombo list is handled the same way.
            if (__unnamed_144 != null && __unnamed_144.Count == 0) __unnamed_144 = null;
            if (AttribIgnore != null && AttribIgnore.Count == 0) AttribIgnore = null;
            if (AttribDepend != null && AttribDepend.Count == 0) AttribDepend = null;
            if (SimpleProjectileSpawn != null && SimpleProjectileSpawn.Count == 0) SimpleProjectileSpawn = null;
            // Every list named here has a matching line in ConstructLists, so each one cleared
            // before output is rebuilt after it.
            if (AutoQueueCondition != null && AutoQueueCondition.Count == 0) AutoQueueCondition = null;
        }

        #region Serialization Callbacks
        /// <summary>
        /// Runs before DataContractSerializer writes the object, so empty lists are already null
        /// when the data members and wrappers are read.
        /// </summary>
        [OnSerializing]
        private void OnSerializing(StreamingContext context)
        {
            // After this call the empty lists are null until OnSerialized rebuilds them.
            this.ClearLists();
        }

        /// <summary>
        /// Builds every list field so code working on a fresh object can add items without checking
        /// for null.
        /// </summary>
        public PowerDef()
        {
            // Only the lists are created; scalars, strings and structure members keep their CLR
            // defaults.
            this.ConstructLists();
        }

        /// <summary>
        /// Creates an empty list for every list field that is null and leaves existing lists,
        /// including their items, untouched.
        /// </summary>
        private void ConstructLists()
        {
            // Each line tests for null first, so calling this twice keeps the same list instances.
            if (Categories == null) Categories = new List<PowerCategories>();
            if (SecondaryCategories == null) SecondaryCategories = new List<PowerCategories>();
            if (CategoryList == null) CategoryList = new List<Int32>();
            if (ConditionalTags == null) ConditionalTags = new List<PowerConditionalTags>();
            if (AdditionalAttribCost == null) AdditionalAttribCost = new List<PowerAttribCost>();
            if (PowerModesRequired == null) PowerModesRequired = new List<PowerMode>();
            if (PowerModesDisallowed == null) PowerModesDisallowed = new List<PowerMode>();
            if (CombatEvents == null) CombatEvents = new List<CombatEvent>();
            if (AttribMod == null) AttribMod = new List<AttribModDef>();
            if (__unnamed_134 == null) __unnamed_134 = new List<AttribModDef>();
            if (OrderedModsClient == null) OrderedModsClient = new List<AttribModDef>();
            if (SpecialModsClient == null) SpecialModsClient = new List<AttribModDef>();
            if (Combo == null) Combo = new List<PowerCombo>();
            if (__unnamed_144 == null) __unnamed_144 = new List<PowerCombo>();
            if (AttribIgnore == null) AttribIgnore = new List<AttribType>();
            if (AttribDepend == null) AttribDepend = new List<Int32>();
            if (SimpleProjectileSpawn == null) SimpleProjectileSpawn = new List<SimpleProjectileCreationInfo>();
            if (AutoQueueCondition == null) AutoQueueCondition = new List<PowersAutoQueueCondition>();
        }

        /// <summary>
        /// DataContractSerializer does not run constructors, so this callback is what gives a
        /// freshly read object non-null lists.
        /// </summary>
        [OnDeserializing]
        private void OnDeserializing(StreamingContext context)
        {
            // A list whose element is missing from the input therefore ends up empty, not null.
            this.ConstructLists();
        }

        /// <summary>
        /// Undoes ClearLists after data-contract output so the object returns to having only
        /// non-null lists.
        /// </summary>
        [OnSerialized]
        private void OnSerialized(StreamingContext context)
        {
            // Restores every list nulled by ClearLists as a new empty list.
            this.ConstructLists();
        }
        #endregion

        #region Disambiguation Wrappers
        /// <summary>
        /// Exposes Categories to data contracts as enum names. Its Order 5 sits between Tags and
        /// CategoryList and equals the packet index.
        /// </summary>
        [DataMember(Name = "Categories", Order = 5, EmitDefaultValue = false)]
        public List<String> __wrapper_Categories
        {
            // During data-contract output this runs after ClearLists, so it receives null when
            // Categories was empty.
            get
            {
                return EnumParser<PowerCategories>.ToStringList(this.Categories);
            }
            // Replaces Categories with whatever FromStringList returns, without merging into the
            // existing list.
            set
            {
                this.Categories = EnumParser<PowerCategories>.FromStringList(value);
            }
        }

        /// <summary>
        /// Same conversion as __wrapper_Categories, applied to SecondaryCategories.
        /// </summary>
        [DataMember(Name = "SecondaryCategories", Order = 6, EmitDefaultValue = false)]
        public List<String> __wrapper_SecondaryCategories
        {
            get
            {
                return EnumParser<PowerCategories>.ToStringList(this.SecondaryCategories);
            }
            set
            {
                this.SecondaryCategories = EnumParser<PowerCategories>.FromStringList(value);
            }
        }

        /// <summary>
        /// DefaultValue(null) matches the CLR default for string, so the element is omitted when
        /// ToStringValue returns null.
        /// </summary>
        [DefaultValue(null)]
        [DataMember(Name = "AttribCost", Order = 11, EmitDefaultValue = false)]
        public String __wrapper_AttribCost
        {
            // Converts the AttribCost enum to its name through EnumParser each time the property
            // is read.
            get
            {
                return EnumParser<AttribType>.ToStringValue(this.AttribCost);
            }
            // Parses the incoming name back into AttribCost.
            set
            {
                this.AttribCost = EnumParser<AttribType>.FromStringValue(value);
            }
        }

        /// <summary>
        /// Text form of CostPowerMode at Order 21; the setter overwrites CostPowerMode with the
        /// parsed value.
        /// </summary>
        [DefaultValue(null)]
        [DataMember(Name = "CostPowerMode", Order = 21, EmitDefaultValue = false)]
        public String __wrapper_CostPowerMode
        {
            get
            {
                return EnumParser<PowerMode>.ToStringValue(this.CostPowerMode);
            }
            set
            {
                this.CostPowerMode = EnumParser<PowerMode>.FromStringValue(value);
            }
        }

        /// <summary>
        /// Text form of PowerModesRequired at Order 71; the getter receives null when ClearLists
        /// has nulled an empty list.
        /// </summary>
        [DataMember(Name = "PowerModesRequired", Order = 71, EmitDefaultValue = false)]
        public List<String> __wrapper_PowerModesRequired
        {
            get
            {
                return EnumParser<PowerMode>.ToStringList(this.PowerModesRequired);
            }
            set
            {
                this.PowerModesRequired = EnumParser<PowerMode>.FromStringList(value);
            }
        }

        /// <summary>
        /// Text form of PowerModesDisallowed at Order 72.
        /// </summary>
        [DataMember(Name = "PowerModesDisallowed", Order = 72, EmitDefaultValue = false)]
        public List<String> __wrapper_PowerModesDisallowed
        {
            get
            {
                return EnumParser<PowerMode>.ToStringList(this.PowerModesDisallowed);
            }
            set
            {
                this.PowerModesDisallowed = EnumParser<PowerMode>.FromStringList(value);
            }
        }

        /// <summary>
        /// Text form of CombatEvents at Order 73.
        /// </summary>
        [DataMember(Name = "CombatEvents", Order = 73, EmitDefaultValue = false)]
        public List<String> __wrapper_CombatEvents
        {
            get
            {
                return EnumParser<CombatEvent>.ToStringList(this.CombatEvents);
            }
            set
            {
                this.CombatEvents = EnumParser<CombatEvent>.FromStringList(value);
            }
        }

        /// <summary>
        /// EmitDefaultValue=false compares the string with null, the CLR default, not with the
        /// "None" named in DefaultValue, which the data contract serializer does not consult.
        /// </summary>
        [DefaultValue("None")]
        [DataMember(Name = "ReloadType", Order = 86, EmitDefaultValue = false)]
        public String __wrapper_ReloadType
        {
            get
            {
                return EnumParser<PowerReloadType>.ToStringValue(this.ReloadType);
            }
            set
            {
                this.ReloadType = EnumParser<PowerReloadType>.FromStringValue(value);
            }
        }

        /// <summary>
        /// Text form of AttribIgnore at Order 97.
        /// </summary>
        [DataMember(Name = "AttribIgnore", Order = 97, EmitDefaultValue = false)]
        public List<String> __wrapper_AttribIgnore
        {
            get
            {
                return EnumParser<AttribType>.ToStringList(this.AttribIgnore);
            }
            set
            {
                this.AttribIgnore = EnumParser<AttribType>.FromStringList(value);
            }
        }

        /// <summary>
        /// Text form of AttribHit at Order 107.
        /// </summary>
        [DefaultValue(null)]
        [DataMember(Name = "AttribHit", Order = 107, EmitDefaultValue = false)]
        public String __wrapper_AttribHit
        {
            get
            {
                return EnumParser<AttribType>.ToStringValue(this.AttribHit);
            }
            set
            {
                this.AttribHit = EnumParser<AttribType>.FromStringValue(value);
            }
        }

        /// <summary>
        /// Text form of AttribMiss at Order 108.
        /// </summary>
        [DefaultValue(null)]
        [DataMember(Name = "AttribMiss", Order = 108, EmitDefaultValue = false)]
        public String __wrapper_AttribMiss
        {
            get
            {
                return EnumParser<AttribType>.ToStringValue(this.AttribMiss);
            }
            set
            {
                this.AttribMiss = EnumParser<AttribType>.FromStringValue(value);
            }
        }

        /// <summary>
        /// Text form of CoherentIcon at Order 117.
        /// </summary>
        [DefaultValue("Default")]
        [DataMember(Name = "CoherentIcon", Order = 117, EmitDefaultValue = false)]
        public String __wrapper_CoherentIcon
        {
            get
            {
                return EnumParser<PowerCoherentIcon>.ToStringValue(this.CoherentIcon);
            }
            set
            {
                this.CoherentIcon = EnumParser<PowerCoherentIcon>.FromStringValue(value);
            }
        }

        /// <summary>
        /// Text form of Purpose at Order 118.
        /// </summary>
        [DefaultValue("Uncategorized")]
        [DataMember(Name = "Purpose", Order = 118, EmitDefaultValue = false)]
        public String __wrapper_Purpose
        {
            get
            {
                return EnumParser<PowerPurpose>.ToStringValue(this.Purpose);
            }
            set
            {
                this.Purpose = EnumParser<PowerPurpose>.FromStringValue(value);
            }
        }

        /// <summary>
        /// Text form of AITags at Order 131; this wrapper has no IsServer check, unlike the file
        /// and packet readers.
        /// </summary>
        [DefaultValue(null)]
        [DataMember(Name = "AITags", Order = 131, EmitDefaultValue = false)]
        public String __wrapper_AITags
        {
            get
            {
                return EnumParser<PowerAITags>.ToStringValue(this.AITags);
            }
            set
            {
                this.AITags = EnumParser<PowerAITags>.FromStringValue(value);
            }
        }

        /// <summary>
        /// Text forms of the three critical attributes take Orders 144 to 146, matching their
        /// packet indices.
        /// </summary>
        [DefaultValue(null)]
        [DataMember(Name = "CriticalChanceAttrib", Order = 144, EmitDefaultValue = false)]
        public String __wrapper_CriticalChanceAttrib
        {
            get
            {
                return EnumParser<AttribType>.ToStringValue(this.CriticalChanceAttrib);
            }
            set
            {
                this.CriticalChanceAttrib = EnumParser<AttribType>.FromStringValue(value);
            }
        }

        [DefaultValue(null)]
        [DataMember(Name = "CriticalSeverityAttrib", Order = 145, EmitDefaultValue = false)]
        public String __wrapper_CriticalSeverityAttrib
        {
            get
            {
                return EnumParser<AttribType>.ToStringValue(this.CriticalSeverityAttrib);
            }
            set
            {
                this.CriticalSeverityAttrib = EnumParser<AttribType>.FromStringValue(value);
            }
        }

        [DefaultValue(null)]
        [DataMember(Name = "CriticalResistAttrib", Order = 146, EmitDefaultValue = false)]
        public String __wrapper_CriticalResistAttrib
        {
            get
            {
                return EnumParser<AttribType>.ToStringValue(this.CriticalResistAttrib);
            }
            set
            {
                this.CriticalResistAttrib = EnumParser<AttribType>.FromStringValue(value);
            }
        }

        /// <summary>
        /// Text form of Interrupts at Order 147; EnumParser handles it like the plain enums even
        /// though the streams write it as a bit enum.
        /// </summary>
        [DefaultValue(null)]
        [DataMember(Name = "Interrupts", Order = 147, EmitDefaultValue = false)]
        public String __wrapper_Interrupts
        {
            get
            {
                return EnumParser<PowerInterruption>.ToStringValue(this.Interrupts);
            }
            set
            {
                this.Interrupts = EnumParser<PowerInterruption>.FromStringValue(value);
            }
        }

        /// <summary>
        /// Text form of Type at Order 151.
        /// </summary>
        [DefaultValue("Combo")]
        [DataMember(Name = "Type", Order = 151, EmitDefaultValue = false)]
        public String __wrapper_Type
        {
            get
            {
                return EnumParser<PowerType>.ToStringValue(this.Type);
            }
            set
            {
                this.Type = EnumParser<PowerType>.FromStringValue(value);
            }
        }

        /// <summary>
        /// Text forms of the three TargetVisibility members take Orders 152 to 154.
        /// </summary>
        [DefaultValue("LineOfSight")]
        [DataMember(Name = "TargetVisibilityMain", Order = 152, EmitDefaultValue = false)]
        public String __wrapper_TargetVisibilityMain
        {
            get
            {
                return EnumParser<TargetVisibility>.ToStringValue(this.TargetVisibilityMain);
            }
            set
            {
                this.TargetVisibilityMain = EnumParser<TargetVisibility>.FromStringValue(value);
            }
        }

        [DefaultValue("LineOfSight")]
        [DataMember(Name = "TapTargetVisibility", Order = 153, EmitDefaultValue = false)]
        public String __wrapper_TapTargetVisibility
        {
            get
            {
                return EnumParser<TargetVisibility>.ToStringValue(this.TapTargetVisibility);
            }
            set
            {
                this.TapTargetVisibility = EnumParser<TargetVisibility>.FromStringValue(value);
            }
        }

        [DefaultValue("LineOfSight")]
        [DataMember(Name = "TargetVisibilityAffected", Order = 154, EmitDefaultValue = false)]
        public String __wrapper_TargetVisibilityAffected
        {
            get
            {
                return EnumParser<TargetVisibility>.ToStringValue(this.TargetVisibilityAffected);
            }
            set
            {
                this.TargetVisibilityAffected = EnumParser<TargetVisibility>.FromStringValue(value);
            }
        }

        /// <summary>
        /// Text form of Tracking at Order 155.
        /// </summary>
        [DefaultValue("Full")]
        [DataMember(Name = "Tracking", Order = 155, EmitDefaultValue = false)]
        public String __wrapper_Tracking
        {
            get
            {
                return EnumParser<TargetTracking>.ToStringValue(this.Tracking);
            }
            set
            {
                this.Tracking = EnumParser<TargetTracking>.FromStringValue(value);
            }
        }

        /// <summary>
        /// Text form of EffectArea at Order 156.
        /// </summary>
        [DefaultValue("Character")]
        [DataMember(Name = "EffectArea", Order = 156, EmitDefaultValue = false)]
        public String __wrapper_EffectArea
        {
            get
            {
                return EnumParser<EffectArea>.ToStringValue(this.EffectArea);
            }
            set
            {
                this.EffectArea = EnumParser<EffectArea>.FromStringValue(value);
            }
        }

        /// <summary>
        /// Text form of EffectAreaSort at Order 157.
        /// </summary>
        [DefaultValue("Primary_Dist")]
        [DataMember(Name = "EffectAreaSort", Order = 157, EmitDefaultValue = false)]
        public String __wrapper_EffectAreaSort
        {
            get
            {
                return EnumParser<EffectAreaSort>.ToStringValue(this.EffectAreaSort);
            }
            set
            {
                this.EffectAreaSort = EnumParser<EffectAreaSort>.FromStringValue(value);
            }
        }

        /// <summary>
        /// Text form of SourceEnterCombat at Order 158.
        /// </summary>
        [DefaultValue("Default")]
        [DataMember(Name = "SourceEnterCombat", Order = 158, EmitDefaultValue = false)]
        public String __wrapper_SourceEnterCombat
        {
            get
            {
                return EnumParser<PowerEnterCombatType>.ToStringValue(this.SourceEnterCombat);
            }
            set
            {
                this.SourceEnterCombat = EnumParser<PowerEnterCombatType>.FromStringValue(value);
            }
        }

        /// <summary>
        /// Text form of RequireValidTarget at Order 160.
        /// </summary>
        [DefaultValue("Default")]
        [DataMember(Name = "RequireValidTarget", Order = 160, EmitDefaultValue = false)]
        public String __wrapper_RequireValidTarget
        {
            get
            {
                return EnumParser<PowerRequireValidTarget>.ToStringValue(this.RequireValidTarget);
            }
            set
            {
                this.RequireValidTarget = EnumParser<PowerRequireValidTarget>.FromStringValue(value);
            }
        }

        /// <summary>
        /// Text form of ActivateRules at Order 162.
        /// </summary>
        [DefaultValue("None")]
        [DataMember(Name = "ActivateRules", Order = 162, EmitDefaultValue = false)]
        public String __wrapper_ActivateRules
        {
            get
            {
                return EnumParser<PowerActivateRules>.ToStringValue(this.ActivateRules);
            }
            set
            {
                this.ActivateRules = EnumParser<PowerActivateRules>.FromStringValue(value);
            }
        }

        /// <summary>
        /// Text form of EnhancementAttachUnowned at Order 164.
        /// </summary>
        [DefaultValue("Never")]
        [DataMember(Name = "EnhancementAttachUnowned", Order = 164, EmitDefaultValue = false)]
        public String __wrapper_EnhancementAttachUnowned
        {
            get
            {
                return EnumParser<EnhancementAttachUnownedType>.ToStringValue(this.EnhancementAttachUnowned);
            }
            set
            {
                this.EnhancementAttachUnowned = EnumParser<EnhancementAttachUnownedType>.FromStringValue(value);
            }
        }

        /// <summary>
        /// Text form of PowerSpecialization at Order 165.
        /// </summary>
        [DefaultValue("None")]
        [DataMember(Name = "PowerSpecialization", Order = 165, EmitDefaultValue = false)]
        public String __wrapper_PowerSpecialization
        {
            get
            {
                return EnumParser<PowerSpecialization>.ToStringValue(this.PowerSpecialization);
            }
            set
            {
                this.PowerSpecialization = EnumParser<PowerSpecialization>.FromStringValue(value);
            }
        }

        /// <summary>
        /// Text form of UpdateLocationTime at Order 257, the last wrapper.
        /// </summary>
        [DefaultValue("Default")]
        [DataMember(Name = "UpdateLocationTime", Order = 257, EmitDefaultValue = false)]
        public String __wrapper_UpdateLocationTime
        {
            get
            {
                return EnumParser<PowerActivationUpdateLocationTime>.ToStringValue(this.UpdateLocationTime);
            }
            set
            {
                this.UpdateLocationTime = EnumParser<PowerActivationUpdateLocationTime>.FromStringValue(value);
            }
        }

        #endregion

        #region ICSVStructure
        /// <summary>
        /// Writes every field positionally with no names or indices, so Deserialize(IFileReader)
        /// must make the same calls in the same order with the same extra arguments and the same
        /// IsServer gates.
        /// </summary>
        public override void Serialize(IFileWriter writer, object state)
        {
            // A null writer fails here with ArgumentNullException before anything is written.
            if (writer == null)
            {
                throw new ArgumentNullException("writer");
            }

            // The first of five IsServer gates; each gate in this method has a twin at the same
            // spot in Deserialize(IFileReader).
            if (writer.IsServer == true)
            {
                writer.WriteValueStructure(this.Inheritance, true);
            }
            writer.WriteValueString(this.Name);
            writer.WriteValueStructure(this.Tags, false);
            // Enum lists go through WriteListInt32Enum and plain integer lists through
            // WriteListInt32, both with the 2400000 argument the reader repeats.
            writer.WriteListInt32Enum(this.Categories, 2400000);
            writer.WriteListInt32Enum(this.SecondaryCategories, 2400000);
            writer.WriteListInt32(this.CategoryList, 2400000);
            writer.WriteListStructure(this.ConditionalTags, 2400000);
            writer.WriteValueStructure(this.PowerProp, false);
            // Single enums are written with WriteValueInt32Enum here, while the later block uses
            // WriteValueBitEnum with an extra argument.
            writer.WriteValueInt32Enum(this.AttribCost);
            // Expression members pass true; the reader calls ReadValueStructure<Expression>(true)
            // at the matching position.
            writer.WriteValueStructure(this.ExprBlockCost, true);
            writer.WriteValueStructure(this.ExprBlockCostPeriodic, true);
            // Reference strings and plain strings use different write calls and must be read back
            // with the matching call.
            writer.WriteValueReference(this.PayFromAttrib);
            writer.WriteListStructure(this.AdditionalAttribCost, 2400000);
            writer.WriteValueStructure(this.ExprBlockCostSecondary, true);
            writer.WriteValueStructure(this.ExprBlockCostPeriodicSecondary, true);
            writer.WriteValueInt32Enum(this.CostPowerMode);
            writer.WriteValueInt32(this.CostSinglePowerMode);
            writer.WriteValueReference(this.CostRecipe);
            writer.WriteValueReference(this.TargetMain);
            writer.WriteValueReference(this.TapTarget);
            writer.WriteValueReference(this.TargetAffected);
            writer.WriteValueFloat(this.TargetArc);
            writer.WriteValueFloat(this.TargetYaw);
            writer.WriteValueInt32(this.MaxTargetsHit);
            writer.WriteValueStructure(this.ExprBlockRadius, true);
            writer.WriteValueStructure(this.ExprBlockInnerRadius, true);
            writer.WriteValueStructure(this.ExprBlockArc, true);
            writer.WriteValueStructure(this.ExprBlockAoeTargetFilter, true);
            writer.WriteValueFloat(this.Yaw);
            writer.WriteValueFloat(this.Pitch);
            writer.WriteValueFloat(this.FrontOffset);
            writer.WriteValueFloat(this.RightOffset);
            writer.WriteValueFloat(this.UpOffset);
            writer.WriteValueFloat(this.Range);
            writer.WriteValueFloat(this.RangeMin);
            writer.WriteValueFloat(this.RangeSecondary);
            writer.WriteValueFloat(this.StartingRadius);
            writer.WriteValueStructure(this.ExprPowerSpeedScale, true);
            writer.WriteValueFloat(this.TimeCharge);
            writer.WriteValueFloat(this.TimeActivate);
            writer.WriteValueFloat(this.TimeActivatePeriod);
            writer.WriteValueInt32(this.PeriodsMax);
            writer.WriteValueFloat(this.TimePreactivate);
            writer.WriteValueFloat(this.TimeMaintain);
            writer.WriteValueFloat(this.TimeRecharge);
            writer.WriteValueStructure(this.ExprTimeRechargeSpeed, true);
            writer.WriteValueFloat(this.TimeOverride);
            writer.WriteValueFloat(this.TimeOverrideReactivePower);
            writer.WriteValueFloat(this.TimeAllowQueue);
            writer.WriteValueFloat(this.TotalCastPeriod);
            writer.WriteValueFloat(this.TimePostMaintain);
            writer.WriteValueStructure(this.ExprBlockRequiresQueue, true);
            writer.WriteValueStructure(this.ExprBlockRequiresCharge, true);
            writer.WriteValueFloat(this.ChargeRequire);
            writer.WriteValueFloat(this.ChargeForcedMinimum);
            writer.WriteListInt32Enum(this.PowerModesRequired, 2400000);
            writer.WriteListInt32Enum(this.PowerModesDisallowed, 2400000);
            writer.WriteListInt32Enum(this.CombatEvents, 2400000);
            writer.WriteValueFloat(this.CombatEventTime);
            writer.WriteValueStructure(this.ExprBlockRequiresApply, true);
            writer.WriteValueInt32(this.Charges);
            writer.WriteValueFloat(this.ChargeRefillInterval);
            writer.WriteValueStructure(this.ExprChargeRefillSpeed, true);
            writer.WriteValueFloat(this.LifetimeReal);
            writer.WriteValueFloat(this.LifetimeGame);
            writer.WriteValueFloat(this.LifetimeUsage);
            writer.WriteValueInt32(this.AmmoCapacity);
            writer.WriteValueInt32(this.AmmoUsePerShot);
            writer.WriteValueInt32(this.AmmoUsePerShotAtMaxCharge);
            writer.WriteValueFloat(this.TimeReload);
            writer.WriteValueInt32Enum(this.ReloadType);
            writer.WriteValueFloat(this.TimeEnergyReloadDelay);
            writer.WriteValueByte(this.LimitedAmmo);
            writer.WriteValueInt32(this.LimitedAmmoCapacity);
            writer.WriteValueInt32(this.AttribKeyBlock);
            // Second gate: the two AttribModDef lists are written only for a server writer.
            if (writer.IsServer == true)
            {
                writer.WriteListStructure(this.AttribMod, 2400000);
                writer.WriteListStructure(this.__unnamed_134, 2400000);
            }
            // Written for every writer, so on a client stream this directly follows
            // AttribKeyBlock.
            writer.WriteListStructure(this.OrderedModsClient, 2400000);
            writer.WriteListStructure(this.SpecialModsClient, 2400000);
            writer.WriteListStructure(this.Combo, 2400000);
            writer.WriteListStructure(this.__unnamed_144, 2400000);
            writer.WriteListInt32Enum(this.AttribIgnore, 2400000);
            // Third gate: AttribDepend and HasInCombatExpr are written only for a server writer.
            if (writer.IsServer == true)
            {
                writer.WriteListInt32(this.AttribDepend, 2400000);
                writer.WriteValueByte(this.HasInCombatExpr);
            }
            writer.WriteValueStructure(this.ExprBlockEnhanceAttach, true);
            writer.WriteValueStructure(this.ExprBlockEnhanceApply, true);
            writer.WriteValueStructure(this.ExprEnhanceEntCreate, true);
            writer.WriteValueInt32Enum(this.AttribHit);
            writer.WriteValueInt32Enum(this.AttribMiss);
            writer.WriteValueReference(this.PreActivatePowerDef);
            writer.WriteValueInt32(this.ItemLevel);
            writer.WriteValueReference(this.ItemLevelPTNode);
            writer.WriteValueStructure(this.ExprItemLevel, true);
            writer.WriteValueReference(this.AnimFX);
            writer.WriteValueFloat(this.HueOverride);
            writer.WriteValueReference(this.EmitOverride);
            writer.WriteValueString(this.IconName);
            writer.WriteValueInt32Enum(this.CoherentIcon);
            writer.WriteValueInt32Enum(this.Purpose);
            writer.WriteValueInt32(this.PurposeMinLevel);
            writer.WriteValueFloat(this.CursorLocationTargetRadius);
            writer.WriteValueStructure(this.msgDisplayName, false);
            writer.WriteValueStructure(this.msgDescription, false);
            writer.WriteValueStructure(this.msgDescriptionLong, false);
            writer.WriteValueStructure(this.msgDescriptionFlavor, false);
            writer.WriteValueStructure(this.msgAttribOverride, false);
            writer.WriteValueStructure(this.msgAutoDesc, false);
            writer.WriteValueStructure(this.msgRankChange, false);
            writer.WriteValueString(this.RequiresQueueFailMsgKey);
            writer.WriteValueReference(this.TooltipDamagePowerDef);
            writer.WriteValueStructure(this.ExprHideAutoDesc, true);
            // Fourth gate: the AI, authoring and critical-attribute members are written only for a
            // server writer.
            if (writer.IsServer == true)
            {
                writer.WriteValueInt32Enum(this.AITags);
                writer.WriteValueInt32(this.AIMinRange);
                writer.WriteValueInt32(this.AIMaxRange);
                writer.WriteValueString(this.AIPowerConfigDef);
                writer.WriteValueStructure(this.AIPowerConfigDefInst, true);
                writer.WriteValueStructure(this.ExprBlockAICommand, true);
                writer.WriteValueString(this.Group);
                writer.WriteValueString(this.IndexTags);
                writer.WriteValueString(this.Notes);
                // The only member written with WriteValueCurrentFile; the reader uses
                // ReadValueCurrentFile at the same position.
                writer.WriteValueCurrentFile(this.File);
                writer.WriteValueInt32(this.uiVersion);
                writer.WriteValueInt32Enum(this.CriticalChanceAttrib);
                writer.WriteValueInt32Enum(this.CriticalSeverityAttrib);
                writer.WriteValueInt32Enum(this.CriticalResistAttrib);
            }
            // First bit enum; each bit enum passes its own numeric argument, repeated unchanged by
            // both readers.
            writer.WriteValueBitEnum(this.Interrupts, 1048576);
            writer.WriteValueFloat(this.RequestedInterruptCooldown);
            writer.WriteValueByte(this.AffectedRequiresPerceivance);
            writer.WriteValueByte(this.TrackTarget);
            writer.WriteValueBitEnum(this.Type, 524288);
            writer.WriteValueBitEnum(this.TargetVisibilityMain, 524288);
            writer.WriteValueBitEnum(this.TapTargetVisibility, 524288);
            writer.WriteValueBitEnum(this.TargetVisibilityAffected, 524288);
            writer.WriteValueBitEnum(this.Tracking, 524288);
            writer.WriteValueBitEnum(this.EffectArea, 524288);
            writer.WriteValueBitEnum(this.EffectAreaSort, 327680);
            writer.WriteValueBitEnum(this.SourceEnterCombat, 196613);
            writer.WriteValueBitEnum(this.RequireValidTarget, 196608);
            writer.WriteValueBitEnum(this.ActivateRules, 196611);
            writer.WriteValueBitEnum(this.EnhancementAttachUnowned, 196608);
            // Back to WriteValueInt32Enum for PowerSpecialization before the run of single-bit
            // flags.
            writer.WriteValueInt32Enum(this.PowerSpecialization);
            // The bit arguments run 65536 to 65543, eight flags to a cycle, and restart at 65536.
            writer.WriteValueBit(this.Unpredicted, 65536);
            writer.WriteValueBit(this.ActivateWhileMundane, 65537);
            writer.WriteValueBit(this.Overrides, 65538);
            writer.WriteValueBit(this.InstantDeactivation, 65539);
            writer.WriteValueBit(this.RechargeDisabled, 65540);
            writer.WriteValueBit(this.RechargeRequiresHit, 65541);
            writer.WriteValueBit(this.RechargeRequiresCombat, 65542);
            writer.WriteValueBit(this.ForceRechargeOnInterrupt, 65543);
            // The second cycle restarts at 65536 with CooldownGlobalNotChecked.
            writer.WriteValueBit(this.CooldownGlobalNotChecked, 65536);
            writer.WriteValueBit(this.CooldownGlobalNotApplied, 65537);
            writer.WriteValueBit(this.ChargesSetCooldownWhenEmpty, 65538);
            writer.WriteValueBit(this.AutoReapply, 65539);
            // Fifth gate: three flags skipped on a client, which keep their arguments so
            // AlwaysQueue still uses 65543.
            if (writer.IsServer == true)
            {
                writer.WriteValueBit(this.DeactivationLeavesMods, 65540);
                writer.WriteValueBit(this.DeactivationDisablesMods, 65541);
                writer.WriteValueBit(this.ModsExpireWithoutPower, 65542);
            }
            // Example: on a server stream the arguments run 65539, 65540, 65541, 65542, 65543; on
            // a client stream they run 65539, then 65543.
            writer.WriteValueBit(this.AlwaysQueue, 65543);
            writer.WriteValueBit(this.DisableTargetEnterCombat, 65536);
            writer.WriteValueBit(this.HitChanceIgnore, 65537);
            writer.WriteValueBit(this.HitChanceOneTime, 65538);
            writer.WriteValueBit(this.DoNotAutoSlot, 65539);
            writer.WriteValueBit(this.PassiveCanCrit, 65540);
            writer.WriteValueBit(this.HideInUI, 65541);
            writer.WriteValueBit(this.JailActivator, 65542);
            writer.WriteValueBit(this.HidePowerNameAndDescription, 65543);
            writer.WriteValueBit(this.HidePowerRange, 65536);
            writer.WriteValueBit(this.HidePowerType, 65537);
            writer.WriteValueBit(this.SimpleProjectileMotion, 65538);
            writer.WriteValueBit(this.EnhanceCopyLevel, 65539);
            writer.WriteValueBit(this.EnhancePowerFields, 65540);
            writer.WriteValueBit(this.AreaEffectOffsetsRootRelative, 65541);
            writer.WriteValueBit(this.SlottingRequired, 65542);
            writer.WriteValueBit(this.ToggleExclusive, 65543);
            writer.WriteValueBit(this.AutoAttackServer, 65536);
            writer.WriteValueBit(this.AutoAttackEnabler, 65537);
            writer.WriteValueBit(this.AutoAttackDisabler, 65538);
            writer.WriteValueBit(this.WeaponBased, 65539);
            writer.WriteValueBit(this.SelfOnce, 65540);
            writer.WriteValueBit(this.MissMods, 65541);
            writer.WriteValueBit(this.ComboToggle, 65542);
            writer.WriteValueBit(this.ComboTargetRules, 65543);
            writer.WriteValueBit(this.ApplyObjectDeath, 65536);
            writer.WriteValueBit(this.LimitedUse, 65537);
            writer.WriteValueBit(this.EnhancementExtension, 65538);
            writer.WriteValueBit(this.PerModDamageExtension, 65539);
            writer.WriteValueBit(this.RequiresCooldown, 65540);
            writer.WriteValueBit(this.SafeForSelfOnly, 65541);
            writer.WriteValueBit(this.MultiAttribPower, 65542);
            writer.WriteValueBit(this.ModsIgnoreStrength, 65543);
            writer.WriteValueBit(this.HasEffectAreaOffsets, 65536);
            writer.WriteValueBit(this.HasEffectAreaPositionOffsets, 65537);
            writer.WriteValueBit(this.HasProjectileCreateAttrib, 65538);
            writer.WriteValueBit(this.HasTeleportAttrib, 65539);
            writer.WriteValueBit(this.HasWarpAttrib, 65540);
            writer.WriteValueBit(this.HasPredictedMods, 65541);
            writer.WriteValueBit(this.HasAttribApplyUnownedPowers, 65542);
            writer.WriteValueBit(this.DelayTargetingOnQueuedActivation, 65543);
            writer.WriteValueBit(this.UseCameraTargetingVecTargetAssist, 65536);
            writer.WriteValueBit(this.DoNotAllowCancelBeforeHitFrame, 65537);
            writer.WriteValueBit(this.UpdateChargeTargetOnDeactivate, 65538);
            writer.WriteValueBit(this.ChargeAllowIndefiniteCharging, 65539);
            writer.WriteValueBit(this.DisableConfuseTargeting, 65540);
            writer.WriteValueBit(this.ActivationImmunity, 65541);
            writer.WriteValueBit(this.ForceHideDamageFloats, 65542);
            writer.WriteValueBit(this.IgnoreShieldCheck, 65543);
            writer.WriteValueBit(this.RechargeWhileOffline, 65536);
            writer.WriteValueBit(this.CancelPreActivatePower, 65537);
            writer.WriteValueBit(this.EffectAreaCentered, 65538);
            writer.WriteValueBit(this.EffectAreaIgnoreSourceCapsule, 65539);
            writer.WriteValueBit(this.DisallowWhileRooted, 65540);
            writer.WriteValueBit(this.AllowWhileSprinting, 65541);
            writer.WriteValueBit(this.CheckComboBeforeToggle, 65542);
            writer.WriteValueBit(this.NoDeactivateOnDeath, 65543);
            writer.WriteValueBit(this.GenerateUniqueApplyID, 65536);
            writer.WriteValueBit(this.NeverAttachEnhancements, 65537);
            writer.WriteValueBit(this.DeactivatesPowerOnDisable, 65538);
            writer.WriteValueBit(this.DoNotSaveActivationState, 65539);
            writer.WriteValueBit(this.AutoDescAlwaysShowEnhancement, 65540);
            writer.WriteValueBit(this.RecordActivationResults, 65541);
            writer.WriteValueBit(this.UseAllChargesOnActivate, 65542);
            writer.WriteValueBit(this.MaintainShouldUpdateTargets, 65543);
            // The last cycle stops at 65541 with CanBeProccedFromAttrib, after which the writer
            // returns to list and structure calls.
            writer.WriteValueBit(this.AnimFXFromSourceItem, 65536);
            writer.WriteValueBit(this.ChargesRefillOnItemMove, 65537);
            writer.WriteValueBit(this.RespectChildRechargeTimes, 65538);
            writer.WriteValueBit(this.DoNotItemLevelScale, 65539);
            writer.WriteValueBit(this.AllowAutoAttack, 65540);
            writer.WriteValueBit(this.CanBeProccedFromAttrib, 65541);
            // The two trailing lists use the same 2400000 argument as every other list in this
            // method.
            writer.WriteListStructure(this.SimpleProjectileSpawn, 2400000);
            writer.WriteListStructure(this.AutoQueueCondition, 2400000);
            writer.WriteValueInt32Enum(this.UpdateLocationTime);
            // Last write; anything added to the stream after it must also be read after
            // GameSpecificPowerDefData.
            writer.WriteValueStructure(this.GameSpecificPowerDefData, true);
        }

        /// <summary>
        /// Rebuilds the object by reading fields in exactly the order Serialize writes them.
        /// Members behind a false IsServer gate are not assigned and keep their previous values.
        /// </summary>
        public override void Deserialize(IFileReader reader, object state)
        {
            // A null reader fails here with ArgumentNullException before any field is assigned.
            if (reader == null)
            {
                throw new ArgumentNullException("reader");
            }

            // Mirrors the first server gate in Serialize; on a client the first read is Name.
            if (reader.IsServer == true)
            {
                this.Inheritance = reader.ReadValueStructure<InheritanceData>(true);
            }
            this.Name = reader.ReadValueString();
            this.Tags = reader.ReadValueStructure<PowerTagsStruct>(false);
            // Lists read here replace the constructor's empty lists with the lists the reader
            // returns.
            this.Categories = reader.ReadListInt32Enum<PowerCategories>(2400000);
            this.SecondaryCategories = reader.ReadListInt32Enum<PowerCategories>(2400000);
            this.CategoryList = reader.ReadListInt32(2400000);
            this.ConditionalTags = reader.ReadListStructure<PowerConditionalTags>(2400000);
            this.PowerProp = reader.ReadValueStructure<PowerPropDef>(false);
            // Enum values come back through ReadValueInt32Enum typed with the field's own enum.
            this.AttribCost = reader.ReadValueInt32Enum<AttribType>();
            this.ExprBlockCost = reader.ReadValueStructure<Expression>(true);
            this.ExprBlockCostPeriodic = reader.ReadValueStructure<Expression>(true);
            this.PayFromAttrib = reader.ReadValueReference();
            this.AdditionalAttribCost = reader.ReadListStructure<PowerAttribCost>(2400000);
            this.ExprBlockCostSecondary = reader.ReadValueStructure<Expression>(true);
            this.ExprBlockCostPeriodicSecondary = reader.ReadValueStructure<Expression>(true);
            this.CostPowerMode = reader.ReadValueInt32Enum<PowerMode>();
            this.CostSinglePowerMode = reader.ReadValueInt32();
            this.CostRecipe = reader.ReadValueReference();
            this.TargetMain = reader.ReadValueReference();
            this.TapTarget = reader.ReadValueReference();
            this.TargetAffected = reader.ReadValueReference();
            this.TargetArc = reader.ReadValueFloat();
            this.TargetYaw = reader.ReadValueFloat();
            this.MaxTargetsHit = reader.ReadValueInt32();
            this.ExprBlockRadius = reader.ReadValueStructure<Expression>(true);
            this.ExprBlockInnerRadius = reader.ReadValueStructure<Expression>(true);
            this.ExprBlockArc = reader.ReadValueStructure<Expression>(true);
            this.ExprBlockAoeTargetFilter = reader.ReadValueStructure<Expression>(true);
            this.Yaw = reader.ReadValueFloat();
            this.Pitch = reader.ReadValueFloat();
            this.FrontOffset = reader.ReadValueFloat();
            this.RightOffset = reader.ReadValueFloat();
            this.UpOffset = reader.ReadValueFloat();
            this.Range = reader.ReadValueFloat();
            this.RangeMin = reader.ReadValueFloat();
            this.RangeSecondary = reader.ReadValueFloat();
            this.StartingRadius = reader.ReadValueFloat();
            this.ExprPowerSpeedScale = reader.ReadValueStructure<Expression>(true);
            this.TimeCharge = reader.ReadValueFloat();
            this.TimeActivate = reader.ReadValueFloat();
            this.TimeActivatePeriod = reader.ReadValueFloat();
            this.PeriodsMax = reader.ReadValueInt32();
            this.TimePreactivate = reader.ReadValueFloat();
            this.TimeMaintain = reader.ReadValueFloat();
            this.TimeRecharge = reader.ReadValueFloat();
            this.ExprTimeRechargeSpeed = reader.ReadValueStructure<Expression>(true);
            this.TimeOverride = reader.ReadValueFloat();
            this.TimeOverrideReactivePower = reader.ReadValueFloat();
            this.TimeAllowQueue = reader.ReadValueFloat();
            this.TotalCastPeriod = reader.ReadValueFloat();
            this.TimePostMaintain = reader.ReadValueFloat();
            this.ExprBlockRequiresQueue = reader.ReadValueStructure<Expression>(true);
            this.ExprBlockRequiresCharge = reader.ReadValueStructure<Expression>(true);
            this.ChargeRequire = reader.ReadValueFloat();
            this.ChargeForcedMinimum = reader.ReadValueFloat();
            this.PowerModesRequired = reader.ReadListInt32Enum<PowerMode>(2400000);
            this.PowerModesDisallowed = reader.ReadListInt32Enum<PowerMode>(2400000);
            this.CombatEvents = reader.ReadListInt32Enum<CombatEvent>(2400000);
            this.CombatEventTime = reader.ReadValueFloat();
            this.ExprBlockRequiresApply = reader.ReadValueStructure<Expression>(true);
            this.Charges = reader.ReadValueInt32();
            this.ChargeRefillInterval = reader.ReadValueFloat();
            this.ExprChargeRefillSpeed = reader.ReadValueStructure<Expression>(true);
            this.LifetimeReal = reader.ReadValueFloat();
            this.LifetimeGame = reader.ReadValueFloat();
            this.LifetimeUsage = reader.ReadValueFloat();
            this.AmmoCapacity = reader.ReadValueInt32();
            this.AmmoUsePerShot = reader.ReadValueInt32();
            this.AmmoUsePerShotAtMaxCharge = reader.ReadValueInt32();
            this.TimeReload = reader.ReadValueFloat();
            this.ReloadType = reader.ReadValueInt32Enum<PowerReloadType>();
            this.TimeEnergyReloadDelay = reader.ReadValueFloat();
            this.LimitedAmmo = reader.ReadValueByte();
            this.LimitedAmmoCapacity = reader.ReadValueInt32();
            this.AttribKeyBlock = reader.ReadValueInt32();
            // Mirror of the second gate; a client reader leaves AttribMod and __unnamed_134 as
            // they were, empty lists on a new object.
            if (reader.IsServer == true)
            {
                this.AttribMod = reader.ReadListStructure<AttribModDef>(2400000);
                this.__unnamed_134 = reader.ReadListStructure<AttribModDef>(2400000);
            }
            this.OrderedModsClient = reader.ReadListStructure<AttribModDef>(2400000);
            this.SpecialModsClient = reader.ReadListStructure<AttribModDef>(2400000);
            this.Combo = reader.ReadListStructure<PowerCombo>(2400000);
            this.__unnamed_144 = reader.ReadListStructure<PowerCombo>(2400000);
            this.AttribIgnore = reader.ReadListInt32Enum<AttribType>(2400000);
            // Mirror of the third gate.
            if (reader.IsServer == true)
            {
                this.AttribDepend = reader.ReadListInt32(2400000);
                this.HasInCombatExpr = reader.ReadValueByte();
            }
            this.ExprBlockEnhanceAttach = reader.ReadValueStructure<Expression>(true);
            this.ExprBlockEnhanceApply = reader.ReadValueStructure<Expression>(true);
            this.ExprEnhanceEntCreate = reader.ReadValueStructure<Expression>(true);
            this.AttribHit = reader.ReadValueInt32Enum<AttribType>();
            this.AttribMiss = reader.ReadValueInt32Enum<AttribType>();
            this.PreActivatePowerDef = reader.ReadValueReference();
            this.ItemLevel = reader.ReadValueInt32();
            this.ItemLevelPTNode = reader.ReadValueReference();
            this.ExprItemLevel = reader.ReadValueStructure<Expression>(true);
            this.AnimFX = reader.ReadValueReference();
            this.HueOverride = reader.ReadValueFloat();
            this.EmitOverride = reader.ReadValueReference();
            this.IconName = reader.ReadValueString();
            this.CoherentIcon = reader.ReadValueInt32Enum<PowerCoherentIcon>();
            this.Purpose = reader.ReadValueInt32Enum<PowerPurpose>();
            this.PurposeMinLevel = reader.ReadValueInt32();
            this.CursorLocationTargetRadius = reader.ReadValueFloat();
            this.msgDisplayName = reader.ReadValueStructure<DisplayMessage>(false);
            this.msgDescription = reader.ReadValueStructure<DisplayMessage>(false);
            this.msgDescriptionLong = reader.ReadValueStructure<DisplayMessage>(false);
            this.msgDescriptionFlavor = reader.ReadValueStructure<DisplayMessage>(false);
            this.msgAttribOverride = reader.ReadValueStructure<DisplayMessage>(false);
            this.msgAutoDesc = reader.ReadValueStructure<DisplayMessage>(false);
            this.msgRankChange = reader.ReadValueStructure<DisplayMessage>(false);
            this.RequiresQueueFailMsgKey = reader.ReadValueString();
            this.TooltipDamagePowerDef = reader.ReadValueReference();
            this.ExprHideAutoDesc = reader.ReadValueStructure<Expression>(true);
            // Mirror of the fourth gate; for a client, ExprHideAutoDesc is followed directly by
            // Interrupts.
            if (reader.IsServer == true)
            {
                this.AITags = reader.ReadValueInt32Enum<PowerAITags>();
                this.AIMinRange = reader.ReadValueInt32();
                this.AIMaxRange = reader.ReadValueInt32();
                this.AIPowerConfigDef = reader.ReadValueString();
                this.AIPowerConfigDefInst = reader.ReadValueStructure<AIPowerConfigDef>(true);
                this.ExprBlockAICommand = reader.ReadValueStructure<Expression>(true);
                this.Group = reader.ReadValueString();
                this.IndexTags = reader.ReadValueString();
                this.Notes = reader.ReadValueString();
                // Reads the value written by WriteValueCurrentFile.
                this.File = reader.ReadValueCurrentFile();
                this.uiVersion = reader.ReadValueInt32();
                this.CriticalChanceAttrib = reader.ReadValueInt32Enum<AttribType>();
                this.CriticalSeverityAttrib = reader.ReadValueInt32Enum<AttribType>();
                this.CriticalResistAttrib = reader.ReadValueInt32Enum<AttribType>();
            }
            // Each bit-enum read passes the same argument its write used: 1048576 here, then
            // 524288 for the next six.
            this.Interrupts = reader.ReadValueBitEnum<PowerInterruption>(1048576);
            this.RequestedInterruptCooldown = reader.ReadValueFloat();
            this.AffectedRequiresPerceivance = reader.ReadValueByte();
            this.TrackTarget = reader.ReadValueByte();
            this.Type = reader.ReadValueBitEnum<PowerType>(524288);
            this.TargetVisibilityMain = reader.ReadValueBitEnum<TargetVisibility>(524288);
            this.TapTargetVisibility = reader.ReadValueBitEnum<TargetVisibility>(524288);
            this.TargetVisibilityAffected = reader.ReadValueBitEnum<TargetVisibility>(524288);
            this.Tracking = reader.ReadValueBitEnum<TargetTracking>(524288);
            this.EffectArea = reader.ReadValueBitEnum<EffectArea>(524288);
            this.EffectAreaSort = reader.ReadValueBitEnum<EffectAreaSort>(327680);
            this.SourceEnterCombat = reader.ReadValueBitEnum<PowerEnterCombatType>(196613);
            this.RequireValidTarget = reader.ReadValueBitEnum<PowerRequireValidTarget>(196608);
            this.ActivateRules = reader.ReadValueBitEnum<PowerActivateRules>(196611);
            this.EnhancementAttachUnowned = reader.ReadValueBitEnum<EnhancementAttachUnownedType>(196608);
            this.PowerSpecialization = reader.ReadValueInt32Enum<PowerSpecialization>();
            // Bit reads repeat the writer's arguments flag for flag, starting again at 65536 every
            // eight flags.
            this.Unpredicted = reader.ReadValueBit(65536);
            this.ActivateWhileMundane = reader.ReadValueBit(65537);
            this.Overrides = reader.ReadValueBit(65538);
            this.InstantDeactivation = reader.ReadValueBit(65539);
            this.RechargeDisabled = reader.ReadValueBit(65540);
            this.RechargeRequiresHit = reader.ReadValueBit(65541);
            this.RechargeRequiresCombat = reader.ReadValueBit(65542);
            this.ForceRechargeOnInterrupt = reader.ReadValueBit(65543);
            this.CooldownGlobalNotChecked = reader.ReadValueBit(65536);
            this.CooldownGlobalNotApplied = reader.ReadValueBit(65537);
            this.ChargesSetCooldownWhenEmpty = reader.ReadValueBit(65538);
            this.AutoReapply = reader.ReadValueBit(65539);
            // Mirror of the fifth gate; the three server flags keep their arguments 65540 to
            // 65542.
            if (reader.IsServer == true)
            {
                this.DeactivationLeavesMods = reader.ReadValueBit(65540);
                this.DeactivationDisablesMods = reader.ReadValueBit(65541);
                this.ModsExpireWithoutPower = reader.ReadValueBit(65542);
            }
            // Reads with 65543 whether or not the three server flags were read before it.
            this.AlwaysQueue = reader.ReadValueBit(65543);
            this.DisableTargetEnterCombat = reader.ReadValueBit(65536);
            this.HitChanceIgnore = reader.ReadValueBit(65537);
            this.HitChanceOneTime = reader.ReadValueBit(65538);
            this.DoNotAutoSlot = reader.ReadValueBit(65539);
            this.PassiveCanCrit = reader.ReadValueBit(65540);
            this.HideInUI = reader.ReadValueBit(65541);
            this.JailActivator = reader.ReadValueBit(65542);
            this.HidePowerNameAndDescription = reader.ReadValueBit(65543);
            this.HidePowerRange = reader.ReadValueBit(65536);
            this.HidePowerType = reader.ReadValueBit(65537);
            this.SimpleProjectileMotion = reader.ReadValueBit(65538);
            this.EnhanceCopyLevel = reader.ReadValueBit(65539);
            this.EnhancePowerFields = reader.ReadValueBit(65540);
            this.AreaEffectOffsetsRootRelative = reader.ReadValueBit(65541);
            this.SlottingRequired = reader.ReadValueBit(65542);
            this.ToggleExclusive = reader.ReadValueBit(65543);
            this.AutoAttackServer = reader.ReadValueBit(65536);
            this.AutoAttackEnabler = reader.ReadValueBit(65537);
            this.AutoAttackDisabler = reader.ReadValueBit(65538);
            this.WeaponBased = reader.ReadValueBit(65539);
            this.SelfOnce = reader.ReadValueBit(65540);
            this.MissMods = reader.ReadValueBit(65541);
            this.ComboToggle = reader.ReadValueBit(65542);
            this.ComboTargetRules = reader.ReadValueBit(65543);
            this.ApplyObjectDeath = reader.ReadValueBit(65536);
            this.LimitedUse = reader.ReadValueBit(65537);
            this.EnhancementExtension = reader.ReadValueBit(65538);
            this.PerModDamageExtension = reader.ReadValueBit(65539);
            this.RequiresCooldown = reader.ReadValueBit(65540);
            this.SafeForSelfOnly = reader.ReadValueBit(65541);
            this.MultiAttribPower = reader.ReadValueBit(65542);
            this.ModsIgnoreStrength = reader.ReadValueBit(65543);
            this.HasEffectAreaOffsets = reader.ReadValueBit(65536);
            this.HasEffectAreaPositionOffsets = reader.ReadValueBit(65537);
            this.HasProjectileCreateAttrib = reader.ReadValueBit(65538);
            this.HasTeleportAttrib = reader.ReadValueBit(65539);
            this.HasWarpAttrib = reader.ReadValueBit(65540);
            this.HasPredictedMods = reader.ReadValueBit(65541);
            this.HasAttribApplyUnownedPowers = reader.ReadValueBit(65542);
            this.DelayTargetingOnQueuedActivation = reader.ReadValueBit(65543);
            this.UseCameraTargetingVecTargetAssist = reader.ReadValueBit(65536);
            this.DoNotAllowCancelBeforeHitFrame = reader.ReadValueBit(65537);
            this.UpdateChargeTargetOnDeactivate = reader.ReadValueBit(65538);
            this.ChargeAllowIndefiniteCharging = reader.ReadValueBit(65539);
            this.DisableConfuseTargeting = reader.ReadValueBit(65540);
            this.ActivationImmunity = reader.ReadValueBit(65541);
            this.ForceHideDamageFloats = reader.ReadValueBit(65542);
            this.IgnoreShieldCheck = reader.ReadValueBit(65543);
            this.RechargeWhileOffline = reader.ReadValueBit(65536);
            this.CancelPreActivatePower = reader.ReadValueBit(65537);
            this.EffectAreaCentered = reader.ReadValueBit(65538);
            this.EffectAreaIgnoreSourceCapsule = reader.ReadValueBit(65539);
            this.DisallowWhileRooted = reader.ReadValueBit(65540);
            this.AllowWhileSprinting = reader.ReadValueBit(65541);
            this.CheckComboBeforeToggle = reader.ReadValueBit(65542);
            this.NoDeactivateOnDeath = reader.ReadValueBit(65543);
            this.GenerateUniqueApplyID = reader.ReadValueBit(65536);
            this.NeverAttachEnhancements = reader.ReadValueBit(65537);
            this.DeactivatesPowerOnDisable = reader.ReadValueBit(65538);
            this.DoNotSaveActivationState = reader.ReadValueBit(65539);
            this.AutoDescAlwaysShowEnhancement = reader.ReadValueBit(65540);
            this.RecordActivationResults = reader.ReadValueBit(65541);
            this.UseAllChargesOnActivate = reader.ReadValueBit(65542);
            this.MaintainShouldUpdateTargets = reader.ReadValueBit(65543);
            this.AnimFXFromSourceItem = reader.ReadValueBit(65536);
            this.ChargesRefillOnItemMove = reader.ReadValueBit(65537);
            this.RespectChildRechargeTimes = reader.ReadValueBit(65538);
            this.DoNotItemLevelScale = reader.ReadValueBit(65539);
            this.AllowAutoAttack = reader.ReadValueBit(65540);
            this.CanBeProccedFromAttrib = reader.ReadValueBit(65541);
            // The two trailing lists and the final enum and structure match the last four writes
            // in Serialize.
            this.SimpleProjectileSpawn = reader.ReadListStructure<SimpleProjectileCreationInfo>(2400000);
            this.AutoQueueCondition = reader.ReadListStructure<PowersAutoQueueCondition>(2400000);
            this.UpdateLocationTime = reader.ReadValueInt32Enum<PowerActivationUpdateLocationTime>();
            // Last read; the reader is positioned at the end of this record only if every read
            // above matched its write.
            this.GameSpecificPowerDefData = reader.ReadValueStructure<GameSpecificPowerDefData>(true);
        }

        /// <summary>
        /// Reads a tagged packet form: a leading boolean, then repeated pairs of a presence boolean
        /// and a field index followed by that field's value. Fields can arrive in any order; those
        /// never sent keep their current values.
        /// </summary>
        public override void Deserialize(IPacketReader reader, object state)
        {
            // A leading value of true is rejected as a format error. Past this check leadingFlag is
            // always false, so every !leadingFlag passed below is true.
            var leadingFlag = reader.ReadNativeBoolean();
            if (leadingFlag == true)
            {
                throw new FormatException();
            }

            // Loops until a presence boolean of false; a repeated index simply overwrites the
            // earlier value.
            while (true)
            {
                // False here ends the record, so an empty record is the leading false followed by
                // one more false.
                var hasField = reader.ReadNativeBoolean();
                if (hasField == false)
                {
                    break;
                }

                // The index uses the packed Int32 encoding and equals the DataMember Order of the
                // member it fills.
                var field = reader.ReadNativeInt32Packed();

                // Valid indices are 0 to 266. Example: -1 or 267 raises FormatException("invalid
                // field index"), while 266 passes here and is refused by its own case.
                if (field < 0 || field >= 267)
                {
                    throw new FormatException("invalid field index");
                }

                // Every index from 0 to 266 has its own case, so values reaching this switch never
                // use the default arm.
                switch (field)
                {
                    // Indices 0 and 1 have no member and are refused with
                    // InvalidOperationException.
                    case 0: throw new InvalidOperationException("cannot serialize PowerDef");
                    case 1: throw new InvalidOperationException("cannot serialize {");
                    // Server-only indices check IsServer before reading, so a client reader fails
                    // before any value bytes are consumed.
                    case 2:
                        {
                            if (reader.IsServer == false)
                            {
                                throw new FormatException("got field Inheritance, but reader is not a server");
                            }
                            
                            // The trailing argument is !leadingFlag, always true past the leading
                            // check, and is passed to every value read in this switch.
                            this.Inheritance = reader.ReadValueStructure<InheritanceData>(true, !leadingFlag);
                            break;
                        }
                    case 3:
                        {
                            // Example: the sequence false, true, 3, a string value, false leaves
                            // only Name changed on this object.
                            this.Name = reader.ReadValueString(!leadingFlag);
                            break;
                        }
                    case 4:
                        {
                            this.Tags = reader.ReadValueStructure<PowerTagsStruct>(false, !leadingFlag);
                            break;
                        }
                    case 5:
                        {
                            // Enum lists use the same 2400000 argument as the file methods,
                            // followed by the trailing flag.
                            this.Categories = reader.ReadListInt32Enum<PowerCategories>(2400000, !leadingFlag);
                            break;
                        }
                    case 6:
                        {
                            this.SecondaryCategories = reader.ReadListInt32Enum<PowerCategories>(2400000, !leadingFlag);
                            break;
                        }
                    case 7:
                        {
                            this.CategoryList = reader.ReadListInt32(2400000, !leadingFlag);
                            break;
                        }
                    case 8:
                        {
                            this.ConditionalTags = reader.ReadListStructure<PowerConditionalTags>(2400000, !leadingFlag);
                            break;
                        }
                    case 9:
                        {
                            this.PowerProp = reader.ReadValueStructure<PowerPropDef>(false, !leadingFlag);
                            break;
                        }
                    // Index 10 is a named entry with no member and fails with
                    // InvalidOperationException; the later refused names behave the same way.
                    case 10: throw new InvalidOperationException("cannot serialize StandardAttribCost");
                    case 11:
                        {
                            this.AttribCost = reader.ReadValueInt32Enum<AttribType>(!leadingFlag);
                            break;
                        }
                    case 12:
                        {
                            this.ExprBlockCost = reader.ReadValueStructure<Expression>(true, !leadingFlag);
                            break;
                        }
                    // Indices 13 and 14 are refused, matching the gap in Order values between
                    // ExprBlockCost and ExprBlockCostPeriodic.
                    case 13: throw new InvalidOperationException("cannot serialize ExprCostBlock");
                    case 14: throw new InvalidOperationException("cannot serialize ExprCost");
                    case 15:
                        {
                            this.ExprBlockCostPeriodic = reader.ReadValueStructure<Expression>(true, !leadingFlag);
                            break;
                        }
                    case 16: throw new InvalidOperationException("cannot serialize ExprCostPeriodic");
                    case 17:
                        {
                            this.PayFromAttrib = reader.ReadValueReference(!leadingFlag);
                            break;
                        }
                    case 18:
                        {
                            this.AdditionalAttribCost = reader.ReadListStructure<PowerAttribCost>(2400000, !leadingFlag);
                            break;
                        }
                    case 19:
                        {
                            this.ExprBlockCostSecondary = reader.ReadValueStructure<Expression>(true, !leadingFlag);
                            break;
                        }
                    case 20:
                        {
                            this.ExprBlockCostPeriodicSecondary = reader.ReadValueStructure<Expression>(true, !leadingFlag);
                            break;
                        }
                    case 21:
                        {
                            this.CostPowerMode = reader.ReadValueInt32Enum<PowerMode>(!leadingFlag);
                            break;
                        }
                    case 22:
                        {
                            this.CostSinglePowerMode = reader.ReadValueInt32(!leadingFlag);
                            break;
                        }
                    case 23:
                        {
                            this.CostRecipe = reader.ReadValueReference(!leadingFlag);
                            break;
                        }
                    case 24:
                        {
                            this.TargetMain = reader.ReadValueReference(!leadingFlag);
                            break;
                        }
                    case 25:
                        {
                            this.TapTarget = reader.ReadValueReference(!leadingFlag);
                            break;
                        }
                    case 26:
                        {
                            this.TargetAffected = reader.ReadValueReference(!leadingFlag);
                            break;
                        }
                    case 27:
                        {
                            this.TargetArc = reader.ReadValueFloat(!leadingFlag);
                            break;
                        }
                    case 28:
                        {
                            this.TargetYaw = reader.ReadValueFloat(!leadingFlag);
                            break;
                        }
                    case 29:
                        {
                            this.MaxTargetsHit = reader.ReadValueInt32(!leadingFlag);
                            break;
                        }
                    case 30:
                        {
                            this.ExprBlockRadius = reader.ReadValueStructure<Expression>(true, !leadingFlag);
                            break;
                        }
                    // Indices 31 and 32 are refused, matching the Order gap after ExprBlockRadius.
                    case 31: throw new InvalidOperationException("cannot serialize ExprRadiusBlock");
                    case 32: throw new InvalidOperationException("cannot serialize ExprRadius");
                    case 33:
                        {
                            this.ExprBlockInnerRadius = reader.ReadValueStructure<Expression>(true, !leadingFlag);
                            break;
                        }
                    case 34: throw new InvalidOperationException("cannot serialize ExprInnerRadiusBlock");
                    case 35: throw new InvalidOperationException("cannot serialize ExprInnerRadius");
                    case 36:
                        {
                            this.ExprBlockArc = reader.ReadValueStructure<Expression>(true, !leadingFlag);
                            break;
                        }
                    // Four consecutive refused indices, 37 to 40, match the Order gap between
                    // ExprBlockArc and ExprBlockAoeTargetFilter.
                    case 37: throw new InvalidOperationException("cannot serialize ArcBlock");
                    case 38: throw new InvalidOperationException("cannot serialize ExprArcBlock");
                    case 39: throw new InvalidOperationException("cannot serialize ExprArc");
                    case 40: throw new InvalidOperationException("cannot serialize Arc");
                    case 41:
                        {
                            this.ExprBlockAoeTargetFilter = reader.ReadValueStructure<Expression>(true, !leadingFlag);
                            break;
                        }
                    case 42:
                        {
                            this.Yaw = reader.ReadValueFloat(!leadingFlag);
                            break;
                        }
                    case 43:
                        {
                            this.Pitch = reader.ReadValueFloat(!leadingFlag);
                            break;
                        }
                    case 44:
                        {
                            this.FrontOffset = reader.ReadValueFloat(!leadingFlag);
                            break;
                        }
                    case 45:
                        {
                            this.RightOffset = reader.ReadValueFloat(!leadingFlag);
                            break;
                        }
                    case 46:
                        {
                            this.UpOffset = reader.ReadValueFloat(!leadingFlag);
                            break;
                        }
                    case 47:
                        {
                            this.Range = reader.ReadValueFloat(!leadingFlag);
                            break;
                        }
                    case 48:
                        {
                            this.RangeMin = reader.ReadValueFloat(!leadingFlag);
                            break;
                        }
                    case 49:
                        {
                            this.RangeSecondary = reader.ReadValueFloat(!leadingFlag);
                            break;
                        }
                    case 50:
                        {
                            this.StartingRadius = reader.ReadValueFloat(!leadingFlag);
                            break;
                        }
                    case 51:
                        {
                            this.ExprPowerSpeedScale = reader.ReadValueStructure<Expression>(true, !leadingFlag);
                            break;
                        }
                    case 52:
                        {
                            this.TimeCharge = reader.ReadValueFloat(!leadingFlag);
                            break;
                        }
                    case 53:
                        {
                            this.TimeActivate = reader.ReadValueFloat(!leadingFlag);
                            break;
                        }
                    case 54:
                        {
                            this.TimeActivatePeriod = reader.ReadValueFloat(!leadingFlag);
                            break;
                        }
                    case 55:
                        {
                            this.PeriodsMax = reader.ReadValueInt32(!leadingFlag);
                            break;
                        }
                    case 56:
                        {
                            this.TimePreactivate = reader.ReadValueFloat(!leadingFlag);
                            break;
                        }
                    case 57:
                        {
                            this.TimeMaintain = reader.ReadValueFloat(!leadingFlag);
                            break;
                        }
                    case 58:
                        {
                            this.TimeRecharge = reader.ReadValueFloat(!leadingFlag);
                            break;
                        }
                    case 59:
                        {
                            this.ExprTimeRechargeSpeed = reader.ReadValueStructure<Expression>(true, !leadingFlag);
                            break;
                        }
                    case 60:
                        {
                            this.TimeOverride = reader.ReadValueFloat(!leadingFlag);
                            break;
                        }
                    case 61:
                        {
                            this.TimeOverrideReactivePower = reader.ReadValueFloat(!leadingFlag);
                            break;
                        }
                    case 62:
                        {
                            this.TimeAllowQueue = reader.ReadValueFloat(!leadingFlag);
                            break;
                        }
                    case 63:
                        {
                            this.TotalCastPeriod = reader.ReadValueFloat(!leadingFlag);
                            break;
                        }
                    case 64:
                        {
                            this.TimePostMaintain = reader.ReadValueFloat(!leadingFlag);
                            break;
                        }
                    case 65:
                        {
                            this.ExprBlockRequiresQueue = reader.ReadValueStructure<Expression>(true, !leadingFlag);
                            break;
                        }
                    case 66:
                        {
                            this.ExprBlockRequiresCharge = reader.ReadValueStructure<Expression>(true, !leadingFlag);
                            break;
                        }
                    // Indices 67 and 68 are refused, matching the Order gap after
                    // ExprBlockRequiresCharge.
                    case 67: throw new InvalidOperationException("cannot serialize ExprRequiresChargeBlock");
                    case 68: throw new InvalidOperationException("cannot serialize ExprRequiresCharge");
                    case 69:
                        {
                            this.ChargeRequire = reader.ReadValueFloat(!leadingFlag);
                            break;
                        }
                    case 70:
                        {
                            this.ChargeForcedMinimum = reader.ReadValueFloat(!leadingFlag);
                            break;
                        }
                    case 71:
                        {
                            this.PowerModesRequired = reader.ReadListInt32Enum<PowerMode>(2400000, !leadingFlag);
                            break;
                        }
                    case 72:
                        {
                            this.PowerModesDisallowed = reader.ReadListInt32Enum<PowerMode>(2400000, !leadingFlag);
                            break;
                        }
                    case 73:
                        {
                            this.CombatEvents = reader.ReadListInt32Enum<CombatEvent>(2400000, !leadingFlag);
                            break;
                        }
                    case 74:
                        {
                            this.CombatEventTime = reader.ReadValueFloat(!leadingFlag);
                            break;
                        }
                    case 75:
                        {
                            this.ExprBlockRequiresApply = reader.ReadValueStructure<Expression>(true, !leadingFlag);
                            break;
                        }
                    case 76:
                        {
                            this.Charges = reader.ReadValueInt32(!leadingFlag);
                            break;
                        }
                    case 77:
                        {
                            this.ChargeRefillInterval = reader.ReadValueFloat(!leadingFlag);
                            break;
                        }
                    case 78:
                        {
                            this.ExprChargeRefillSpeed = reader.ReadValueStructure<Expression>(true, !leadingFlag);
                            break;
                        }
                    case 79:
                        {
                            this.LifetimeReal = reader.ReadValueFloat(!leadingFlag);
                            break;
                        }
                    case 80:
                        {
                            this.LifetimeGame = reader.ReadValueFloat(!leadingFlag);
                            break;
                        }
                    case 81:
                        {
                            this.LifetimeUsage = reader.ReadValueFloat(!leadingFlag);
                            break;
                        }
                    case 82:
                        {
                            this.AmmoCapacity = reader.ReadValueInt32(!leadingFlag);
                            break;
                        }
                    case 83:
                        {
                            this.AmmoUsePerShot = reader.ReadValueInt32(!leadingFlag);
                            break;
                        }
                    case 84:
                        {
                            this.AmmoUsePerShotAtMaxCharge = reader.ReadValueInt32(!leadingFlag);
                            break;
                        }
                    case 85:
                        {
                            this.TimeReload = reader.ReadValueFloat(!leadingFlag);
                            break;
                        }
                    case 86:
                        {
                            this.ReloadType = reader.ReadValueInt32Enum<PowerReloadType>(!leadingFlag);
                            break;
                        }
                    case 87:
                        {
                            this.TimeEnergyReloadDelay = reader.ReadValueFloat(!leadingFlag);
                            break;
                        }
                    case 88:
                        {
                            this.LimitedAmmo = reader.ReadValueByte(!leadingFlag);
                            break;
                        }
                    case 89:
                        {
                            this.LimitedAmmoCapacity = reader.ReadValueInt32(!leadingFlag);
                            break;
                        }
                    case 90:
                        {
                            this.AttribKeyBlock = reader.ReadValueInt32(!leadingFlag);
                            break;
                        }
                    // AttribMod is server-only here as in the file methods, but on a client it
                    // fails with FormatException instead of being skipped.
                    case 91:
                        {
                            if (reader.IsServer == false)
                            {
                                throw new FormatException("got field AttribMod, but reader is not a server");
                            }
                            
                            this.AttribMod = reader.ReadListStructure<AttribModDef>(2400000, !leadingFlag);
                            break;
                        }
                    case 92:
                        {
                            if (reader.IsServer == false)
                            {
                                throw new FormatException("got field __unnamed_134, but reader is not a server");
                            }
                            
                            // The unnamed list is read with the same element type and list
                            // argument as AttribMod.
                            this.__unnamed_134 = reader.ReadListStructure<AttribModDef>(2400000, !leadingFlag);
                            break;
                        }
                    case 93:
                        {
                            this.OrderedModsClient = reader.ReadListStructure<AttribModDef>(2400000, !leadingFlag);
                            break;
                        }
                    case 94:
                        {
                            this.SpecialModsClient = reader.ReadListStructure<AttribModDef>(2400000, !leadingFlag);
                            break;
                        }
                    case 95:
                        {
                            this.Combo = reader.ReadListStructure<PowerCombo>(2400000, !leadingFlag);
                            break;
                        }
                    case 96:
                        {
                            this.__unnamed_144 = reader.ReadListStructure<PowerCombo>(2400000, !leadingFlag);
                            break;
                        }
                    case 97:
                        {
                            this.AttribIgnore = reader.ReadListInt32Enum<AttribType>(2400000, !leadingFlag);
                            break;
                        }
                    case 98:
                        {
                            if (reader.IsServer == false)
                            {
                                throw new FormatException("got field AttribDepend, but reader is not a server");
                            }
                            
                            this.AttribDepend = reader.ReadListInt32(2400000, !leadingFlag);
                            break;
                        }
                    case 99:
                        {
                            if (reader.IsServer == false)
                            {
                                throw new FormatException("got field HasInCombatExpr, but reader is not a server");
                            }
                            
                            // Server-only byte; a client reader fails before reading it.
                            this.HasInCombatExpr = reader.ReadValueByte(!leadingFlag);
                            break;
                        }
                    case 100:
                        {
                            this.ExprBlockEnhanceAttach = reader.ReadValueStructure<Expression>(true, !leadingFlag);
                            break;
                        }
                    // Indices 101, 102, 104 and 106 are refused, matching the Order gaps between
                    // the three enhance expressions.
                    case 101: throw new InvalidOperationException("cannot serialize ExprEnhanceBlock");
                    case 102: throw new InvalidOperationException("cannot serialize ExprEnhance");
                    case 103:
                        {
                            this.ExprBlockEnhanceApply = reader.ReadValueStructure<Expression>(true, !leadingFlag);
                            break;
                        }
                    case 104: throw new InvalidOperationException("cannot serialize ExprEnhanceApplyBlock");
                    case 105:
                        {
                            this.ExprEnhanceEntCreate = reader.ReadValueStructure<Expression>(true, !leadingFlag);
                            break;
                        }
                    case 106: throw new InvalidOperationException("cannot serialize ExprEnhanceEntCreateBlock");
                    case 107:
                        {
                            this.AttribHit = reader.ReadValueInt32Enum<AttribType>(!leadingFlag);
                            break;
                        }
                    case 108:
                        {
                            this.AttribMiss = reader.ReadValueInt32Enum<AttribType>(!leadingFlag);
                            break;
                        }
                    case 109:
                        {
                            this.PreActivatePowerDef = reader.ReadValueReference(!leadingFlag);
                            break;
                        }
                    case 110:
                        {
                            this.ItemLevel = reader.ReadValueInt32(!leadingFlag);
                            break;
                        }
                    case 111:
                        {
                            this.ItemLevelPTNode = reader.ReadValueReference(!leadingFlag);
                            break;
                        }
                    case 112:
                        {
                            this.ExprItemLevel = reader.ReadValueStructure<Expression>(true, !leadingFlag);
                            break;
                        }
                    case 113:
                        {
                            this.AnimFX = reader.ReadValueReference(!leadingFlag);
                            break;
                        }
                    case 114:
                        {
                            this.HueOverride = reader.ReadValueFloat(!leadingFlag);
                            break;
                        }
                    case 115:
                        {
                            this.EmitOverride = reader.ReadValueReference(!leadingFlag);
                            break;
                        }
                    case 116:
                        {
                            this.IconName = reader.ReadValueString(!leadingFlag);
                            break;
                        }
                    case 117:
                        {
                            this.CoherentIcon = reader.ReadValueInt32Enum<PowerCoherentIcon>(!leadingFlag);
                            break;
                        }
                    case 118:
                        {
                            this.Purpose = reader.ReadValueInt32Enum<PowerPurpose>(!leadingFlag);
                            break;
                        }
                    case 119:
                        {
                            this.PurposeMinLevel = reader.ReadValueInt32(!leadingFlag);
                            break;
                        }
                    case 120:
                        {
                            this.CursorLocationTargetRadius = reader.ReadValueFloat(!leadingFlag);
                            break;
                        }
                    case 121:
                        {
                            this.msgDisplayName = reader.ReadValueStructure<DisplayMessage>(false, !leadingFlag);
                            break;
                        }
                    case 122:
                        {
                            this.msgDescription = reader.ReadValueStructure<DisplayMessage>(false, !leadingFlag);
                            break;
                        }
                    case 123:
                        {
                            this.msgDescriptionLong = reader.ReadValueStructure<DisplayMessage>(false, !leadingFlag);
                            break;
                        }
                    case 124:
                        {
                            this.msgDescriptionFlavor = reader.ReadValueStructure<DisplayMessage>(false, !leadingFlag);
                            break;
                        }
                    case 125:
                        {
                            this.msgAttribOverride = reader.ReadValueStructure<DisplayMessage>(false, !leadingFlag);
                            break;
                        }
                    case 126:
                        {
                            this.msgAutoDesc = reader.ReadValueStructure<DisplayMessage>(false, !leadingFlag);
                            break;
                        }
                    case 127:
                        {
                            this.msgRankChange = reader.ReadValueStructure<DisplayMessage>(false, !leadingFlag);
                            break;
                        }
                    case 128:
                        {
                            this.RequiresQueueFailMsgKey = reader.ReadValueString(!leadingFlag);
                            break;
                        }
                    case 129:
                        {
                            this.TooltipDamagePowerDef = reader.ReadValueReference(!leadingFlag);
                            break;
                        }
                    case 130:
                        {
                            this.ExprHideAutoDesc = reader.ReadValueStructure<Expression>(true, !leadingFlag);
                            break;
                        }
                    case 131:
                        {
                            if (reader.IsServer == false)
                            {
                                throw new FormatException("got field AITags, but reader is not a server");
                            }
                            
                            this.AITags = reader.ReadValueInt32Enum<PowerAITags>(!leadingFlag);
                            break;
                        }
                    case 132:
                        {
                            if (reader.IsServer == false)
                            {
                                throw new FormatException("got field AIMinRange, but reader is not a server");
                            }
                            
                            this.AIMinRange = reader.ReadValueInt32(!leadingFlag);
                            break;
                        }
                    case 133:
                        {
                            if (reader.IsServer == false)
                            {
                                throw new FormatException("got field AIMaxRange, but reader is not a server");
                            }
                            
                            this.AIMaxRange = reader.ReadValueInt32(!leadingFlag);
                            break;
                        }
                    case 134:
                        {
                            if (reader.IsServer == false)
                            {
                                throw new FormatException("got field AIPowerConfigDef, but reader is not a server");
                            }
                            
                            this.AIPowerConfigDef = reader.ReadValueString(!leadingFlag);
                            break;
                        }
                    case 135:
                        {
                            if (reader.IsServer == false)
                            {
                                throw new FormatException("got field AIPowerConfigDefInst, but reader is not a server");
                            }
                            
                            this.AIPowerConfigDefInst = reader.ReadValueStructure<AIPowerConfigDef>(true, !leadingFlag);
                            break;
                        }
                    case 136:
                        {
                            if (reader.IsServer == false)
                            {
                                throw new FormatException("got field ExprBlockAICommand, but reader is not a server");
                            }
                            
                            this.ExprBlockAICommand = reader.ReadValueStructure<Expression>(true, !leadingFlag);
                            break;
                        }
                    // Index 137 fails either way: FormatException on a client,
                    // InvalidOperationException on a server.
                    case 137:
                        {
                            if (reader.IsServer == false)
                            {
                                throw new FormatException("got field ExprAICommand, but reader is not a server");
                            }
                            
                            throw new InvalidOperationException("cannot serialize ExprAICommand");
                        }
                    case 138:
                        {
                            if (reader.IsServer == false)
                            {
                                throw new FormatException("got field Group, but reader is not a server");
                            }
                            
                            this.Group = reader.ReadValueString(!leadingFlag);
                            break;
                        }
                    case 139:
                        {
                            if (reader.IsServer == false)
                            {
                                throw new FormatException("got field IndexTags, but reader is not a server");
                            }
                            
                            this.IndexTags = reader.ReadValueString(!leadingFlag);
                            break;
                        }
                    case 140:
                        {
                            if (reader.IsServer == false)
                            {
                                throw new FormatException("got field Notes, but reader is not a server");
                            }
                            
                            this.Notes = reader.ReadValueString(!leadingFlag);
                            break;
                        }
                    case 141:
                        {
                            if (reader.IsServer == false)
                            {
                                throw new FormatException("got field File, but reader is not a server");
                            }
                            
                            // Reads the value through ReadValueCurrentFile, as the file reader
                            // does.
                            this.File = reader.ReadValueCurrentFile(!leadingFlag);
                            break;
                        }
                    case 142:
                        {
                            if (reader.IsServer == false)
                            {
                                throw new FormatException("got field uiVersion, but reader is not a server");
                            }
                            
                            this.uiVersion = reader.ReadValueInt32(!leadingFlag);
                            break;
                        }
                    // Index 143 fails either way: FormatException on a client,
                    // InvalidOperationException on a server.
                    case 143:
                        {
                            if (reader.IsServer == false)
                            {
                                throw new FormatException("got field ForceBinningAgain, but reader is not a server");
                            }
                            
                            throw new InvalidOperationException("cannot serialize ForceBinningAgain");
                        }
                    case 144:
                        {
                            if (reader.IsServer == false)
                            {
                                throw new FormatException("got field CriticalChanceAttrib, but reader is not a server");
                            }
                            
                            this.CriticalChanceAttrib = reader.ReadValueInt32Enum<AttribType>(!leadingFlag);
                            break;
                        }
                    case 145:
                        {
                            if (reader.IsServer == false)
                            {
                                throw new FormatException("got field CriticalSeverityAttrib, but reader is not a server");
                            }
                            
                            this.CriticalSeverityAttrib = reader.ReadValueInt32Enum<AttribType>(!leadingFlag);
                            break;
                        }
                    case 146:
                        {
                            if (reader.IsServer == false)
                            {
                                throw new FormatException("got field CriticalResistAttrib, but reader is not a server");
                            }
                            
                            this.CriticalResistAttrib = reader.ReadValueInt32Enum<AttribType>(!leadingFlag);
                            break;
                        }
                    case 147:
                        {
                            // Bit enums pass the same numeric argument as in the file methods,
                            // plus the trailing flag.
                            this.Interrupts = reader.ReadValueBitEnum<PowerInterruption>(1048576, !leadingFlag);
                            break;
                        }
                    case 148:
                        {
                            this.RequestedInterruptCooldown = reader.ReadValueFloat(!leadingFlag);
                            break;
                        }
                    case 149:
                        {
                            this.AffectedRequiresPerceivance = reader.ReadValueByte(!leadingFlag);
                            break;
                        }
                    case 150:
                        {
                            this.TrackTarget = reader.ReadValueByte(!leadingFlag);
                            break;
                        }
                    case 151:
                        {
                            this.Type = reader.ReadValueBitEnum<PowerType>(524288, !leadingFlag);
                            break;
                        }
                    case 152:
                        {
                            this.TargetVisibilityMain = reader.ReadValueBitEnum<TargetVisibility>(524288, !leadingFlag);
                            break;
                        }
                    case 153:
                        {
                            this.TapTargetVisibility = reader.ReadValueBitEnum<TargetVisibility>(524288, !leadingFlag);
                            break;
                        }
                    case 154:
                        {
                            this.TargetVisibilityAffected = reader.ReadValueBitEnum<TargetVisibility>(524288, !leadingFlag);
                            break;
                        }
                    case 155:
                        {
                            this.Tracking = reader.ReadValueBitEnum<TargetTracking>(524288, !leadingFlag);
                            break;
                        }
                    case 156:
                        {
                            this.EffectArea = reader.ReadValueBitEnum<EffectArea>(524288, !leadingFlag);
                            break;
                        }
                    case 157:
                        {
                            this.EffectAreaSort = reader.ReadValueBitEnum<EffectAreaSort>(327680, !leadingFlag);
                            break;
                        }
                    case 158:
                        {
                            this.SourceEnterCombat = reader.ReadValueBitEnum<PowerEnterCombatType>(196613, !leadingFlag);
                            break;
                        }
                    // Indices 159, 161 and 163 are refused, matching the Order gaps around the
                    // enter-combat, valid-target and activate-rules members.
                    case 159: throw new InvalidOperationException("cannot serialize SetsCombat");
                    case 160:
                        {
                            this.RequireValidTarget = reader.ReadValueBitEnum<PowerRequireValidTarget>(196608, !leadingFlag);
                            break;
                        }
                    case 161: throw new InvalidOperationException("cannot serialize UnrestrictedTargeting");
                    case 162:
                        {
                            this.ActivateRules = reader.ReadValueBitEnum<PowerActivateRules>(196611, !leadingFlag);
                            break;
                        }
                    case 163: throw new InvalidOperationException("cannot serialize ActivateWhileDead");
                    case 164:
                        {
                            this.EnhancementAttachUnowned = reader.ReadValueBitEnum<EnhancementAttachUnownedType>(196608, !leadingFlag);
                            break;
                        }
                    case 165:
                        {
                            this.PowerSpecialization = reader.ReadValueInt32Enum<PowerSpecialization>(!leadingFlag);
                            break;
                        }
                    case 166:
                        {
                            // Each bit index reads with the argument its field uses in the file
                            // methods, so a member's argument stays the same in all three paths.
                            this.Unpredicted = reader.ReadValueBit(65536, !leadingFlag);
                            break;
                        }
                    case 167:
                        {
                            this.ActivateWhileMundane = reader.ReadValueBit(65537, !leadingFlag);
                            break;
                        }
                    case 168:
                        {
                            this.Overrides = reader.ReadValueBit(65538, !leadingFlag);
                            break;
                        }
                    case 169:
                        {
                            this.InstantDeactivation = reader.ReadValueBit(65539, !leadingFlag);
                            break;
                        }
                    case 170:
                        {
                            this.RechargeDisabled = reader.ReadValueBit(65540, !leadingFlag);
                            break;
                        }
                    case 171:
                        {
                            this.RechargeRequiresHit = reader.ReadValueBit(65541, !leadingFlag);
                            break;
                        }
                    case 172:
                        {
                            this.RechargeRequiresCombat = reader.ReadValueBit(65542, !leadingFlag);
                            break;
                        }
                    case 173:
                        {
                            this.ForceRechargeOnInterrupt = reader.ReadValueBit(65543, !leadingFlag);
                            break;
                        }
                    case 174:
                        {
                            this.CooldownGlobalNotChecked = reader.ReadValueBit(65536, !leadingFlag);
                            break;
                        }
                    case 175:
                        {
                            this.CooldownGlobalNotApplied = reader.ReadValueBit(65537, !leadingFlag);
                            break;
                        }
                    case 176:
                        {
                            this.ChargesSetCooldownWhenEmpty = reader.ReadValueBit(65538, !leadingFlag);
                            break;
                        }
                    case 177:
                        {
                            this.AutoReapply = reader.ReadValueBit(65539, !leadingFlag);
                            break;
                        }
                    // The three server-only flags fail on a client with FormatException instead of
                    // being skipped.
                    case 178:
                        {
                            if (reader.IsServer == false)
                            {
                                throw new FormatException("got field DeactivationLeavesMods, but reader is not a server");
                            }
                            
                            this.DeactivationLeavesMods = reader.ReadValueBit(65540, !leadingFlag);
                            break;
                        }
                    case 179:
                        {
                            if (reader.IsServer == false)
                            {
                                throw new FormatException("got field DeactivationDisablesMods, but reader is not a server");
                            }
                            
                            this.DeactivationDisablesMods = reader.ReadValueBit(65541, !leadingFlag);
                            break;
                        }
                    case 180:
                        {
                            if (reader.IsServer == false)
                            {
                                throw new FormatException("got field ModsExpireWithoutPower, but reader is not a server");
                            }
                            
                            this.ModsExpireWithoutPower = reader.ReadValueBit(65542, !leadingFlag);
                            break;
                        }
                    case 181:
                        {
                            this.AlwaysQueue = reader.ReadValueBit(65543, !leadingFlag);
                            break;
                        }
                    case 182:
                        {
                            this.DisableTargetEnterCombat = reader.ReadValueBit(65536, !leadingFlag);
                            break;
                        }
                    case 183:
                        {
                            this.HitChanceIgnore = reader.ReadValueBit(65537, !leadingFlag);
                            break;
                        }
                    // Index 184 is refused, matching the Order gap before HitChanceOneTime.
                    case 184: throw new InvalidOperationException("cannot serialize IgnoreAccuracy");
                    case 185:
                        {
                            this.HitChanceOneTime = reader.ReadValueBit(65538, !leadingFlag);
                            break;
                        }
                    case 186:
                        {
                            this.DoNotAutoSlot = reader.ReadValueBit(65539, !leadingFlag);
                            break;
                        }
                    case 187:
                        {
                            this.PassiveCanCrit = reader.ReadValueBit(65540, !leadingFlag);
                            break;
                        }
                    case 188:
                        {
                            this.HideInUI = reader.ReadValueBit(65541, !leadingFlag);
                            break;
                        }
                    case 189:
                        {
                            this.JailActivator = reader.ReadValueBit(65542, !leadingFlag);
                            break;
                        }
                    case 190:
                        {
                            this.HidePowerNameAndDescription = reader.ReadValueBit(65543, !leadingFlag);
                            break;
                        }
                    case 191:
                        {
                            this.HidePowerRange = reader.ReadValueBit(65536, !leadingFlag);
                            break;
                        }
                    case 192:
                        {
                            this.HidePowerType = reader.ReadValueBit(65537, !leadingFlag);
                            break;
                        }
                    case 193:
                        {
                            this.SimpleProjectileMotion = reader.ReadValueBit(65538, !leadingFlag);
                            break;
                        }
                    // Index 194 is refused, matching the Order gap before EnhanceCopyLevel.
                    case 194: throw new InvalidOperationException("cannot serialize AlwaysHitGround");
                    case 195:
                        {
                            this.EnhanceCopyLevel = reader.ReadValueBit(65539, !leadingFlag);
                            break;
                        }
                    case 196:
                        {
                            this.EnhancePowerFields = reader.ReadValueBit(65540, !leadingFlag);
                            break;
                        }
                    case 197:
                        {
                            this.AreaEffectOffsetsRootRelative = reader.ReadValueBit(65541, !leadingFlag);
                            break;
                        }
                    case 198:
                        {
                            this.SlottingRequired = reader.ReadValueBit(65542, !leadingFlag);
                            break;
                        }
                    case 199:
                        {
                            this.ToggleExclusive = reader.ReadValueBit(65543, !leadingFlag);
                            break;
                        }
                    case 200:
                        {
                            this.AutoAttackServer = reader.ReadValueBit(65536, !leadingFlag);
                            break;
                        }
                    case 201:
                        {
                            this.AutoAttackEnabler = reader.ReadValueBit(65537, !leadingFlag);
                            break;
                        }
                    case 202:
                        {
                            this.AutoAttackDisabler = reader.ReadValueBit(65538, !leadingFlag);
                            break;
                        }
                    case 203:
                        {
                            this.WeaponBased = reader.ReadValueBit(65539, !leadingFlag);
                            break;
                        }
                    case 204:
                        {
                            this.SelfOnce = reader.ReadValueBit(65540, !leadingFlag);
                            break;
                        }
                    case 205:
                        {
                            this.MissMods = reader.ReadValueBit(65541, !leadingFlag);
                            break;
                        }
                    case 206:
                        {
                            this.ComboToggle = reader.ReadValueBit(65542, !leadingFlag);
                            break;
                        }
                    case 207:
                        {
                            this.ComboTargetRules = reader.ReadValueBit(65543, !leadingFlag);
                            break;
                        }
                    case 208:
                        {
                            this.ApplyObjectDeath = reader.ReadValueBit(65536, !leadingFlag);
                            break;
                        }
                    case 209:
                        {
                            this.LimitedUse = reader.ReadValueBit(65537, !leadingFlag);
                            break;
                        }
                    case 210:
                        {
                            this.EnhancementExtension = reader.ReadValueBit(65538, !leadingFlag);
                            break;
                        }
                    // Index 211 is refused, matching the Order gap before PerModDamageExtension.
                    case 211: throw new InvalidOperationException("cannot serialize EnhanceExtend");
                    case 212:
                        {
                            this.PerModDamageExtension = reader.ReadValueBit(65539, !leadingFlag);
                            break;
                        }
                    case 213:
                        {
                            this.RequiresCooldown = reader.ReadValueBit(65540, !leadingFlag);
                            break;
                        }
                    case 214:
                        {
                            this.SafeForSelfOnly = reader.ReadValueBit(65541, !leadingFlag);
                            break;
                        }
                    case 215:
                        {
                            this.MultiAttribPower = reader.ReadValueBit(65542, !leadingFlag);
                            break;
                        }
                    case 216:
                        {
                            this.ModsIgnoreStrength = reader.ReadValueBit(65543, !leadingFlag);
                            break;
                        }
                    case 217:
                        {
                            this.HasEffectAreaOffsets = reader.ReadValueBit(65536, !leadingFlag);
                            break;
                        }
                    case 218:
                        {
                            this.HasEffectAreaPositionOffsets = reader.ReadValueBit(65537, !leadingFlag);
                            break;
                        }
                    case 219:
                        {
                            this.HasProjectileCreateAttrib = reader.ReadValueBit(65538, !leadingFlag);
                            break;
                        }
                    case 220:
                        {
                            this.HasTeleportAttrib = reader.ReadValueBit(65539, !leadingFlag);
                            break;
                        }
                    case 221:
                        {
                            this.HasWarpAttrib = reader.ReadValueBit(65540, !leadingFlag);
                            break;
                        }
                    case 222:
                        {
                            this.HasPredictedMods = reader.ReadValueBit(65541, !leadingFlag);
                            break;
                        }
                    case 223:
                        {
                            this.HasAttribApplyUnownedPowers = reader.ReadValueBit(65542, !leadingFlag);
                            break;
                        }
                    case 224:
                        {
                            this.DelayTargetingOnQueuedActivation = reader.ReadValueBit(65543, !leadingFlag);
                            break;
                        }
                    case 225:
                        {
                            this.UseCameraTargetingVecTargetAssist = reader.ReadValueBit(65536, !leadingFlag);
                            break;
                        }
                    case 226:
                        {
                            this.DoNotAllowCancelBeforeHitFrame = reader.ReadValueBit(65537, !leadingFlag);
                            break;
                        }
                    case 227:
                        {
                            this.UpdateChargeTargetOnDeactivate = reader.ReadValueBit(65538, !leadingFlag);
                            break;
                        }
                    case 228:
                        {
                            this.ChargeAllowIndefiniteCharging = reader.ReadValueBit(65539, !leadingFlag);
                            break;
                        }
                    case 229:
                        {
                            this.DisableConfuseTargeting = reader.ReadValueBit(65540, !leadingFlag);
                            break;
                        }
                    case 230:
                        {
                            this.ActivationImmunity = reader.ReadValueBit(65541, !leadingFlag);
                            break;
                        }
                    case 231:
                        {
                            this.ForceHideDamageFloats = reader.ReadValueBit(65542, !leadingFlag);
                            break;
                        }
                    case 232:
                        {
                            this.IgnoreShieldCheck = reader.ReadValueBit(65543, !leadingFlag);
                            break;
                        }
                    case 233:
                        {
                            this.RechargeWhileOffline = reader.ReadValueBit(65536, !leadingFlag);
                            break;
                        }
                    case 234:
                        {
                            this.CancelPreActivatePower = reader.ReadValueBit(65537, !leadingFlag);
                            break;
                        }
                    case 235:
                        {
                            this.EffectAreaCentered = reader.ReadValueBit(65538, !leadingFlag);
                            break;
                        }
                    case 236:
                        {
                            this.EffectAreaIgnoreSourceCapsule = reader.ReadValueBit(65539, !leadingFlag);
                            break;
                        }
                    case 237:
                        {
                            this.DisallowWhileRooted = reader.ReadValueBit(65540, !leadingFlag);
                            break;
                        }
                    case 238:
                        {
                            this.AllowWhileSprinting = reader.ReadValueBit(65541, !leadingFlag);
                            break;
                        }
                    case 239:
                        {
                            this.CheckComboBeforeToggle = reader.ReadValueBit(65542, !leadingFlag);
                            break;
                        }
                    case 240:
                        {
                            this.NoDeactivateOnDeath = reader.ReadValueBit(65543, !leadingFlag);
                            break;
                        }
                    case 241:
                        {
                            this.GenerateUniqueApplyID = reader.ReadValueBit(65536, !leadingFlag);
                            break;
                        }
                    case 242:
                        {
                            this.NeverAttachEnhancements = reader.ReadValueBit(65537, !leadingFlag);
                            break;
                        }
                    case 243:
                        {
                            this.DeactivatesPowerOnDisable = reader.ReadValueBit(65538, !leadingFlag);
                            break;
                        }
                    case 244:
                        {
                            this.DoNotSaveActivationState = reader.ReadValueBit(65539, !leadingFlag);
                            break;
                        }
                    case 245:
                        {
                            this.AutoDescAlwaysShowEnhancement = reader.ReadValueBit(65540, !leadingFlag);
                            break;
                        }
                    case 246:
                        {
                            this.RecordActivationResults = reader.ReadValueBit(65541, !leadingFlag);
                            break;
                        }
                    case 247:
                        {
                            this.UseAllChargesOnActivate = reader.ReadValueBit(65542, !leadingFlag);
                            break;
                        }
                    case 248:
                        {
                            this.MaintainShouldUpdateTargets = reader.ReadValueBit(65543, !leadingFlag);
                            break;
                        }
                    case 249:
                        {
                            this.AnimFXFromSourceItem = reader.ReadValueBit(65536, !leadingFlag);
                            break;
                        }
                    case 250:
                        {
                            this.ChargesRefillOnItemMove = reader.ReadValueBit(65537, !leadingFlag);
                            break;
                        }
                    case 251:
                        {
                            this.RespectChildRechargeTimes = reader.ReadValueBit(65538, !leadingFlag);
                            break;
                        }
                    case 252:
                        {
                            this.DoNotItemLevelScale = reader.ReadValueBit(65539, !leadingFlag);
                            break;
                        }
                    case 253:
                        {
                            this.AllowAutoAttack = reader.ReadValueBit(65540, !leadingFlag);
                            break;
                        }
                    case 254:
                        {
                            this.CanBeProccedFromAttrib = reader.ReadValueBit(65541, !leadingFlag);
                            break;
                        }
                    case 255:
                        {
                            // The last list index; the list read here replaces the existing list.
                            this.SimpleProjectileSpawn = reader.ReadListStructure<SimpleProjectileCreationInfo>(2400000, !leadingFlag);
                            break;
                        }
                    case 256:
                        {
                            this.AutoQueueCondition = reader.ReadListStructure<PowersAutoQueueCondition>(2400000, !leadingFlag);
                            break;
                        }
                    case 257:
                        {
                            this.UpdateLocationTime = reader.ReadValueInt32Enum<PowerActivationUpdateLocationTime>(!leadingFlag);
                            break;
                        }
                    case 258:
                        {
                            // Highest index that fills a member; everything above it up to 266 is
                            // refused.
                            this.GameSpecificPowerDefData = reader.ReadValueStructure<GameSpecificPowerDefData>(true, !leadingFlag);
                            break;
                        }
                    // Indices 259 to 266 name entries with no member and each fails with
                    // InvalidOperationException.
                    case 259: throw new InvalidOperationException("cannot serialize msgActivateSource");
                    case 260: throw new InvalidOperationException("cannot serialize msgActivateBroadcast");
                    case 261: throw new InvalidOperationException("cannot serialize msgHitSource");
                    case 262: throw new InvalidOperationException("cannot serialize msgHitTarget");
                    case 263: throw new InvalidOperationException("cannot serialize ModSubtargetAccuracy");
                    case 264: throw new InvalidOperationException("cannot serialize bUnrestrictedTargeting_GetTarget");
                    case 265: throw new InvalidOperationException("cannot serialize DeactivateMaintainOnFailedApplication");
                    // Index 266 is the last value accepted by the range check and is still refused
                    // here.
                    case 266: throw new InvalidOperationException("cannot serialize }");
                    // Would only be reached if the range check were widened without adding cases.
                    default: throw new InvalidOperationException("cannot serialize unknown field");
                }
            }
        }
        #endregion
    }
}
