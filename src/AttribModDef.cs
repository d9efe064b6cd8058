/*
 * Holds one attribute-modifier definition and moves it between three forms: a data-contract
 * document, a positional binary stream through IFileWriter and IFileReader, and a tagged packet
 * stream through IPacketReader. Enum fields reach the data contract only through string wrapper
 * properties that convert with EnumParser. The polymorphic Params member takes its allowed types
 * from one shared static array. List fields are kept non-null in memory; just before data-contract
 * writing, empty lists are set to null so they are omitted, and afterwards they are rebuilt. The
 * binary writer and reader must visit members in the same order with the same arguments, and some
 * members are present only when IsServer is true, while the packet reader takes field indexes that
 * match the DataMember Order numbers, in any order.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using Gibbed.Cryptic.FileFormats;
using Gibbed.Cryptic.FileFormats.Serialization;
using Gibbed.StarTrekOnline.Serialization;

namespace Gibbed.StarTrekOnline.Serialization
{
    [DataContract(Namespace = "http://datacontract.tools.example/startrekonline")]
    [KnownType(nameof(GetValidForParams))]
    public partial class AttribModDef : IStructure
    {
        /// <summary>
        /// Present in binary and packet streams only for server streams. Otherwise Serialize skips
        /// it, the binary Deserialize leaves it as it was, and the packet reader rejects its index
        /// 2 with a FormatException. Its Order 2 is also that packet index.
        /// </summary>
        [DataMember(Name = "Notes", Order = 2, EmitDefaultValue = false)]
        public System.String Notes;

        /// <summary>
        /// Has no DataMember of its own. The data contract carries it as a string through
        /// __wrapper_Attrib at Order 3, and both binary paths pass it through the Int32Enum read
        /// and write calls.
        /// </summary>
        public StaticDefineList.AttribType Attrib;

        /// <summary>
        /// Same pattern as Attrib: the data contract sees it only as the string from
        /// __wrapper_DamageAlias at Order 4.
        /// </summary>
        public StaticDefineList.DamageAlias DamageAlias;

        /// <summary>
        /// Reaches the data contract only through __wrapper_Aspect at Order 5.
        /// </summary>
        public StaticDefineList.AttribAspect Aspect;

        /// <summary>
        /// Holds an object whose runtime type comes from _ValidForParams. The data contract learns
        /// those types through the KnownType attribute on the class, and both binary readers and
        /// the writer pass that same array to their polymorph calls, so a new parameter type is
        /// added to that array and nowhere else in this class.
        /// </summary>
        [DataMember(Name = "Params", Order = 6, EmitDefaultValue = false)]
        public System.Object Params;

        /// <summary>
        /// Passed to the structure calls with false as the flag, like the other PowerTagsStruct and
        /// DisplayMessage members, while Expression, ModDefFragility, ModExpiration and
        /// AttribModAnimFX members use true. Each member's flag must match across Serialize and
        /// both Deserialize methods.
        /// </summary>
        [DataMember(Name = "Tags", Order = 7, EmitDefaultValue = false)]
        public PowerTagsStruct Tags;

        /// <summary>
        /// Written and read as a plain Int32 right after Tags in both binary paths, and read from
        /// packet index 8.
        /// </summary>
        [DefaultValue(0), DataMember(Name = "_", Order = 8, EmitDefaultValue = false)]
        public System.Int32 _;

        /// <summary>
        /// DefaultValue is a System.ComponentModel attribute that the data contract serializer does
        /// not consult. With EmitDefaultValue false the member is left out whenever it equals 0,
        /// and a document without it leaves the field at 0 on read.
        /// </summary>
        [DefaultValue(0), DataMember(Name = "ApplyPriority", Order = 9, EmitDefaultValue = false)]
        public System.Single ApplyPriority;

        /// <summary>
        /// Server-only like Notes. It is written and read only when IsServer is true, and a
        /// non-server packet reader rejects it at index 10.
        /// </summary>
        [DefaultValue(0), DataMember(Name = "Key", Order = 10, EmitDefaultValue = false)]
        public System.Int32 Key;

        /// <summary>
        /// Every Expression member is read and written with true as the structure flag, in
        /// Serialize, the binary Deserialize and the packet reader alike.
        /// </summary>
        [DataMember(Name = "ExprBlockDuration", Order = 11, EmitDefaultValue = false)]
        public Expression ExprBlockDuration;

        /// <summary>
        /// Order jumps from 11 to 14 because packet indexes 12, 13, 15 and 16 name values this
        /// class does not store. Those cases throw InvalidOperationException, and the skipped Order
        /// numbers keep the data-contract numbering in step with the packet indexes.
        /// </summary>
        [DataMember(Name = "ExprBlockMagnitude", Order = 14, EmitDefaultValue = false)]
        public Expression ExprBlockMagnitude;

        /// <summary>
        /// Unlike Notes and AnimKeyword, this string is not gated on IsServer, so every binary
        /// stream carries it.
        /// </summary>
        [DataMember(Name = "TableDefault", Order = 17, EmitDefaultValue = false)]
        public System.String TableDefault;

        /// <summary>
        /// The three AttribVar blocks take the even Orders 18, 20 and 22. The odd packet indexes
        /// between them name values this class does not hold, and they throw when met.
        /// </summary>
        [DataMember(Name = "ExprBlockAttribVar0", Order = 18, EmitDefaultValue = false)]
        public Expression ExprBlockAttribVar0;

        [DataMember(Name = "ExprBlockAttribVar1", Order = 20, EmitDefaultValue = false)]
        public Expression ExprBlockAttribVar1;

        /// <summary>
        /// Last of the three attrib-variable blocks; in the binary stream it is followed by
        /// Variance and ThreatBonus.
        /// </summary>
        [DataMember(Name = "ExprBlockAttribVar2", Order = 22, EmitDefaultValue = false)]
        public Expression ExprBlockAttribVar2;

        [DefaultValue(0), DataMember(Name = "Variance", Order = 24, EmitDefaultValue = false)]
        public System.Single Variance;

        [DefaultValue(0), DataMember(Name = "ThreatBonus", Order = 25, EmitDefaultValue = false)]
        public System.Single ThreatBonus;

        /// <summary>
        /// Server-only structure. On a non-server binary read it keeps its prior value, since
        /// Deserialize does not touch it there.
        /// </summary>
        [DataMember(Name = "Fragility", Order = 26, EmitDefaultValue = false)]
        public ModDefFragility Fragility;

        /// <summary>
        /// Enum list with no DataMember; its data-contract form is the string list from
        /// __wrapper_Sensitivity at Order 27. It is the only enum list here that is server-only in
        /// the binary and packet paths.
        /// </summary>
        public System.Collections.Generic.List<StaticDefineList.Sensitivity> Sensitivity;

        /// <summary>
        /// Written in every stream even though the Sensitivity list just before it is server-only.
        /// A non-server stream therefore has SensitivityStrength straight after ThreatBonus.
        /// </summary>
        [DefaultValue(0), DataMember(Name = "SensitivityStrength", Order = 28, EmitDefaultValue = false)]
        public System.Single SensitivityStrength;

        [DefaultValue(0), DataMember(Name = "SensitivityResistance", Order = 29, EmitDefaultValue = false)]
        public System.Single SensitivityResistance;

        [DefaultValue(0), DataMember(Name = "SensitivityImmune", Order = 30, EmitDefaultValue = false)]
        public System.Single SensitivityImmune;

        /// <summary>
        /// Delay, Period and InternalCooldown are three consecutive floats in every binary stream.
        /// Swapping any two of them in only one of Serialize or Deserialize would exchange their
        /// values without any error, because both methods rely on the same sequence.
        /// </summary>
        [DefaultValue(0), DataMember(Name = "Delay", Order = 31, EmitDefaultValue = false)]
        public System.Single Delay;

        [DefaultValue(0), DataMember(Name = "Period", Order = 32, EmitDefaultValue = false)]
        public System.Single Period;

        [DefaultValue(0), DataMember(Name = "InternalCooldown", Order = 33, EmitDefaultValue = false)]
        public System.Single InternalCooldown;

        /// <summary>
        /// Requires, Affects and Ignores each reserve three packet indexes: 34 to 36, 37 to 39, and
        /// 40 to 42. Only the first of each trio maps to a member here; the other two throw
        /// InvalidOperationException.
        /// </summary>
        [DataMember(Name = "ExprBlockRequires", Order = 34, EmitDefaultValue = false)]
        public Expression ExprBlockRequires;

        [DataMember(Name = "ExprBlockAffects", Order = 37, EmitDefaultValue = false)]
        public Expression ExprBlockAffects;

        [DataMember(Name = "ExprBlockIgnores", Order = 40, EmitDefaultValue = false)]
        public Expression ExprBlockIgnores;

        /// <summary>
        /// Read and written with the false structure flag, like Tags and IgnoresTags.
        /// </summary>
        [DataMember(Name = "AffectsTags", Order = 43, EmitDefaultValue = false)]
        public PowerTagsStruct AffectsTags;

        [DataMember(Name = "IgnoresTags", Order = 44, EmitDefaultValue = false)]
        public PowerTagsStruct IgnoresTags;

        /// <summary>
        /// Enum list exposed to the data contract by __wrapper_AffectsPowerCategories at Order 45.
        /// It is written in every binary stream, unlike Sensitivity. Every list read and write in
        /// this class passes the same 2400000 argument.
        /// </summary>
        public System.Collections.Generic.List<StaticDefineList.PowerCategories> AffectsPowerCategories;

        /// <summary>
        /// Shares the PowerCategories enum with AffectsPowerCategories but is a separate list.
        /// ConstructLists and ClearLists handle each one independently.
        /// </summary>
        public System.Collections.Generic.List<StaticDefineList.PowerCategories> IgnoresPowerCategories;

        /// <summary>
        /// Reaches the data contract as strings through __wrapper_AffectsTargetsWithModes at Order
        /// 47.
        /// </summary>
        public System.Collections.Generic.List<StaticDefineList.PowerMode> AffectsTargetsWithModes;

        [DataMember(Name = "AffectsTargetsAffectedByTags", Order = 48, EmitDefaultValue = false)]
        public PowerTagsStruct AffectsTargetsAffectedByTags;

        [DefaultValue(0), DataMember(Name = "ArcAffects", Order = 49, EmitDefaultValue = false)]
        public System.Single ArcAffects;

        [DefaultValue(0), DataMember(Name = "Yaw", Order = 50, EmitDefaultValue = false)]
        public System.Single Yaw;

        /// <summary>
        /// The packet index after it, 52, is named Chance and throws InvalidOperationException, so
        /// chance data reaches this class only as this expression block.
        /// </summary>
        [DataMember(Name = "ExprChanceBlock", Order = 51, EmitDefaultValue = false)]
        public Expression ExprChanceBlock;

        /// <summary>
        /// Exposed through __wrapper_CombatEvents at Order 53; Order 52 is left unused to match the
        /// unsupported packet index.
        /// </summary>
        public System.Collections.Generic.List<StaticDefineList.CombatEvent> CombatEvents;

        [DefaultValue(0), DataMember(Name = "CombatEventTime", Order = 54, EmitDefaultValue = false)]
        public System.Single CombatEventTime;

        /// <summary>
        /// Uses the true structure flag in all three read and write paths.
        /// </summary>
        [DataMember(Name = "Expiration", Order = 55, EmitDefaultValue = false)]
        public ModExpiration Expiration;

        /// <summary>
        /// StackLimit and InternalStackLimit are Int32 members that the data contract omits when
        /// they are 0. In the binary stream they are the last members before the server-only
        /// animation and FX group.
        /// </summary>
        [DefaultValue(0), DataMember(Name = "StackLimit", Order = 56, EmitDefaultValue = false)]
        public System.Int32 StackLimit;

        [DefaultValue(0), DataMember(Name = "InternalStackLimit", Order = 57, EmitDefaultValue = false)]
        public System.Int32 InternalStackLimit;

        /// <summary>
        /// Opens the server-only group of the binary stream, which runs through
        /// ConditionalFXParamBlock. A non-server binary reader skips the whole group, and a
        /// non-server packet reader throws on any index from 58 to 69.
        /// </summary>
        [DataMember(Name = "AnimFX", Order = 58, EmitDefaultValue = false)]
        public AttribModAnimFX AnimFX;

        /// <summary>
        /// IsRequired false is already the DataMember default. With EmitDefaultValue false a list
        /// is omitted only when it is null, which is why OnSerializing nulls empty lists before
        /// writing.
        /// </summary>
        [DataMember(Name = "ContinuingBits", Order = 59, EmitDefaultValue = false, IsRequired = false)]
        public System.Collections.Generic.List<System.String> ContinuingBits;

        [DataMember(Name = "StanceWord", Order = 60, EmitDefaultValue = false, IsRequired = false)]
        public System.Collections.Generic.List<System.String> StanceWord;

        /// <summary>
        /// The only plain string inside the server-only group. Both binary methods place it between
        /// StanceWord and ContinuingFX.
        /// </summary>
        [DataMember(Name = "AnimKeyword", Order = 61, EmitDefaultValue = false)]
        public System.String AnimKeyword;

        [DataMember(Name = "ContinuingFX", Order = 62, EmitDefaultValue = false, IsRequired = false)]
        public System.Collections.Generic.List<System.String> ContinuingFX;

        /// <summary>
        /// A list of structures rather than strings, so the binary path uses the ListStructure
        /// calls. The packet index after it, 64, names a value this class does not keep, and the
        /// packet reader throws on it even for a server reader.
        /// </summary>
        [DataMember(Name = "ContinuingFXParamBlock", Order = 63, EmitDefaultValue = false, IsRequired = false)]
        public System.Collections.Generic.List<PowerFXParam> ContinuingFXParamBlock;

        /// <summary>
        /// The Conditional lists follow the Continuing lists one for one at indexes 65 to 68, with
        /// index 69 unsupported as 64 is. There is no Conditional counterpart of AnimKeyword.
        /// </summary>
        [DataMember(Name = "ConditionalBits", Order = 65, EmitDefaultValue = false, IsRequired = false)]
        public System.Collections.Generic.List<System.String> ConditionalBits;

        [DataMember(Name = "ConditionalStanceWord", Order = 66, EmitDefaultValue = false, IsRequired = false)]
        public System.Collections.Generic.List<System.String> ConditionalStanceWord;

        [DataMember(Name = "ConditionalFX", Order = 67, EmitDefaultValue = false, IsRequired = false)]
        public System.Collections.Generic.List<System.String> ConditionalFX;

        [DataMember(Name = "ConditionalFXParamBlock", Order = 68, EmitDefaultValue = false, IsRequired = false)]
        public System.Collections.Generic.List<PowerFXParam> ConditionalFXParamBlock;

        /// <summary>
        /// DisplayMessage members use the false structure flag, as PowerTagsStruct does, and every
        /// binary stream carries them.
        /// </summary>
        [DataMember(Name = "msgDisableMessageOverride", Order = 70, EmitDefaultValue = false)]
        public DisplayMessage msgDisableMessageOverride;

        [DataMember(Name = "msgAutoDesc", Order = 71, EmitDefaultValue = false)]
        public DisplayMessage msgAutoDesc;

        [DefaultValue(0), DataMember(Name = "AutoDescPriority", Order = 72, EmitDefaultValue = false)]
        public System.Int32 AutoDescPriority;

        [DefaultValue(0), DataMember(Name = "AutoDescOrder", Order = 73, EmitDefaultValue = false)]
        public System.Int32 AutoDescOrder;

        /// <summary>
        /// Declared UInt32 but carried through the bit read and write calls with 0x60000. It is the
        /// only single-value bit member with that constant, and the same constant appears in
        /// Serialize and in both Deserialize methods.
        /// </summary>
        [DefaultValue(0), DataMember(Name = "AutoDescKey", Order = 74, EmitDefaultValue = false)]
        public System.UInt32 AutoDescKey;

        [DefaultValue(0), DataMember(Name = "AutoDescMagnitudeScale", Order = 75, EmitDefaultValue = false)]
        public System.Single AutoDescMagnitudeScale;

        /// <summary>
        /// Enum carried by the bit-enum calls with 0x80000 in every path, and exposed to the data
        /// contract by __wrapper_Target at Order 76.
        /// </summary>
        public StaticDefineList.ModTarget Target;

        public StaticDefineList.ModType Type;

        /// <summary>
        /// Its bit-enum constant is 0x30000, shared only with StackEntity.
        /// </summary>
        public StaticDefineList.ModHitTest HitTest;

        /// <summary>
        /// The only bit-enum member passed 0x100000; any change to that constant has to be made in
        /// all three paths together.
        /// </summary>
        public StaticDefineList.CombatTrackerFlag Flags;

        /// <summary>
        /// String list written outside any IsServer gate, between Flags and CombatEventResponse. It
        /// is the last list that ConstructLists and ClearLists handle.
        /// </summary>
        [DataMember(Name = "ProcPowers", Order = 80, EmitDefaultValue = false, IsRequired = false)]
        public System.Collections.Generic.List<System.String> ProcPowers;

        public StaticDefineList.CombatEventResponse CombatEventResponse;

        public StaticDefineList.StackEntity StackEntity;

        /// <summary>
        /// Stack and StackGroup pass 0x80003 to the bit-enum calls, while StackGroupPending passes
        /// 0x80000 even though it has the same enum type as StackGroup. Each member keeps its own
        /// constant, which must not be copied from a neighbour.
        /// </summary>
        public StaticDefineList.StackType Stack;

        public StaticDefineList.ModStackGroup StackGroup;

        public StaticDefineList.ModStackGroup StackGroupPending;

        /// <summary>
        /// First of the single-bit UInt32 flags. Their constants step from 0x10000 to 0x10007 in
        /// declaration order and then start again at 0x10000 with the next flag. Each flag keeps
        /// the constant used in Serialize, and Deserialize and the packet reader use the same one.
        /// </summary>
        [DefaultValue(0), DataMember(Name = "ContinuingFXAsLocation", Order = 86, EmitDefaultValue = false)]
        public System.UInt32 ContinuingFXAsLocation;

        [DefaultValue(0), DataMember(Name = "Personal", Order = 87, EmitDefaultValue = false)]
        public System.UInt32 Personal;

        /// <summary>
        /// Order skips 89 after this flag. Packet index 89 names a value this class does not hold
        /// and throws InvalidOperationException.
        /// </summary>
        [DefaultValue(0), DataMember(Name = "EnhancementExtension", Order = 88, EmitDefaultValue = false)]
        public System.UInt32 EnhancementExtension;

        [DefaultValue(0), DataMember(Name = "PerModDamageExtension", Order = 90, EmitDefaultValue = false)]
        public System.UInt32 PerModDamageExtension;

        [DefaultValue(0), DataMember(Name = "IgnoreFirstTick", Order = 91, EmitDefaultValue = false)]
        public System.UInt32 IgnoreFirstTick;

        [DefaultValue(0), DataMember(Name = "ReplaceKeepsTimer", Order = 92, EmitDefaultValue = false)]
        public System.UInt32 ReplaceKeepsTimer;

        [DefaultValue(0), DataMember(Name = "ChanceNormalized", Order = 93, EmitDefaultValue = false)]
        public System.UInt32 ChanceNormalized;

        [DefaultValue(0), DataMember(Name = "CancelOnChance", Order = 94, EmitDefaultValue = false)]
        public System.UInt32 CancelOnChance;

        /// <summary>
        /// The constant returns to 0x10000 here, after CancelOnChance used 0x10007.
        /// </summary>
        [DefaultValue(0), DataMember(Name = "SurviveTargetDeath", Order = 95, EmitDefaultValue = false)]
        public System.UInt32 SurviveTargetDeath;

        [DefaultValue(0), DataMember(Name = "KeepWhenImmune", Order = 96, EmitDefaultValue = false)]
        public System.UInt32 KeepWhenImmune;

        [DefaultValue(0), DataMember(Name = "IgnoreAttribModExpire", Order = 97, EmitDefaultValue = false)]
        public System.UInt32 IgnoreAttribModExpire;

        [DefaultValue(0), DataMember(Name = "AutoDescDisabled", Order = 98, EmitDefaultValue = false)]
        public System.UInt32 AutoDescDisabled;

        [DefaultValue(0), DataMember(Name = "AutoDescMessageOnly", Order = 99, EmitDefaultValue = false)]
        public System.UInt32 AutoDescMessageOnly;

        [DefaultValue(0), DataMember(Name = "IgnoredDuringPVP", Order = 100, EmitDefaultValue = false)]
        public System.UInt32 IgnoredDuringPVP;

        [DefaultValue(0), DataMember(Name = "PowerInstanceStacking", Order = 101, EmitDefaultValue = false)]
        public System.UInt32 PowerInstanceStacking;

        [DefaultValue(0), DataMember(Name = "ProcessOfflineTimeOnLogin", Order = 102, EmitDefaultValue = false)]
        public System.UInt32 ProcessOfflineTimeOnLogin;

        [DefaultValue(0), DataMember(Name = "UIShowSpecial", Order = 103, EmitDefaultValue = false)]
        public System.UInt32 UIShowSpecial;

        [DefaultValue(0), DataMember(Name = "NotifyGameEventOnApplication", Order = 104, EmitDefaultValue = false)]
        public System.UInt32 NotifyGameEventOnApplication;

        [DefaultValue(0), DataMember(Name = "IncludeInEstimatedDamage", Order = 105, EmitDefaultValue = false)]
        public System.UInt32 IncludeInEstimatedDamage;

        [DefaultValue(0), DataMember(Name = "Forever", Order = 106, EmitDefaultValue = false)]
        public System.UInt32 Forever;

        /// <summary>
        /// Last flag that every stream carries before the server-only run from HasAnimFX to
        /// PowerIconCFX.
        /// </summary>
        [DefaultValue(0), DataMember(Name = "HasContinuingFX", Order = 107, EmitDefaultValue = false)]
        public System.UInt32 HasContinuingFX;

        /// <summary>
        /// Server-only, together with the five flags after it. For a non-server stream, Serialize
        /// skips those six and the binary Deserialize leaves them unchanged, and the packet reader
        /// rejects indexes 108 to 113.
        /// </summary>
        [DefaultValue(0), DataMember(Name = "HasAnimFX", Order = 108, EmitDefaultValue = false)]
        public System.UInt32 HasAnimFX;

        [DefaultValue(0), DataMember(Name = "SaveApplyStrengths", Order = 109, EmitDefaultValue = false)]
        public System.UInt32 SaveApplyStrengths;

        [DefaultValue(0), DataMember(Name = "EntCreateSaveApplyStrengths", Order = 110, EmitDefaultValue = false)]
        public System.UInt32 EntCreateSaveApplyStrengths;

        [DefaultValue(0), DataMember(Name = "SaveSourceDetails", Order = 111, EmitDefaultValue = false)]
        public System.UInt32 SaveSourceDetails;

        [DefaultValue(0), DataMember(Name = "SaveHue", Order = 112, EmitDefaultValue = false)]
        public System.UInt32 SaveHue;

        [DefaultValue(0), DataMember(Name = "PowerIconCFX", Order = 113, EmitDefaultValue = false)]
        public System.UInt32 PowerIconCFX;

        /// <summary>
        /// Written in every stream with 0x10003, the constant that follows PowerIconCFX's 0x10002
        /// in the sequence, whether or not the server-only flags before it were written.
        /// </summary>
        [DefaultValue(0), DataMember(Name = "AttribLinkToSource", Order = 114, EmitDefaultValue = false)]
        public System.UInt32 AttribLinkToSource;

        [DefaultValue(0), DataMember(Name = "AffectsOnlyOnFirstModTick", Order = 115, EmitDefaultValue = false)]
        public System.UInt32 AffectsOnlyOnFirstModTick;

        /// <summary>
        /// The one server-only flag outside the HasAnimFX group; it sits between two flags that
        /// every stream carries.
        /// </summary>
        [DefaultValue(0), DataMember(Name = "DeactivationLeavesMod", Order = 116, EmitDefaultValue = false)]
        public System.UInt32 DeactivationLeavesMod;

        [DefaultValue(0), DataMember(Name = "AllowDuplicateAnimFXStart", Order = 117, EmitDefaultValue = false)]
        public System.UInt32 AllowDuplicateAnimFXStart;

        [DefaultValue(0), DataMember(Name = "RefreshAndAddMagnitudeDurationIsAveraged", Order = 118, EmitDefaultValue = false)]
        public System.UInt32 RefreshAndAddMagnitudeDurationIsAveraged;

        /// <summary>
        /// Last member in every binary stream. The packet indexes after it, 120 to 123, all throw.
        /// </summary>
        [DefaultValue(0), DataMember(Name = "OnlyApplyDamageToShields", Order = 119, EmitDefaultValue = false)]
        public System.UInt32 OnlyApplyDamageToShields;

        /// <summary>
        /// Carries Attrib in the data contract as text. The getter converts with
        /// EnumParser.ToStringValue and the setter parses with FromStringValue. The data contract
        /// serializer reads and writes members marked DataMember, so this property, not the enum
        /// field, is what appears in the document.
        /// </summary>
        [DataMember(Name = "Attrib", Order = 3, EmitDefaultValue = false)]
        [DefaultValue(null)]
        public string __wrapper_Attrib
        {
            get
            {
                return EnumParser<StaticDefineList.AttribType>.ToStringValue(this.Attrib);
            }
            // Assigns Attrib at once, so reading a document overwrites the field with whatever
            // FromStringValue returns for the text.
            set
            {
                this.Attrib = EnumParser<StaticDefineList.AttribType>.FromStringValue(value);
            }
        }

        /// <summary>
        /// The "None" DefaultValue is informational for System.ComponentModel users.
        /// EmitDefaultValue false leaves the member out only when the getter returns null, so a
        /// None value is still written whenever ToStringValue returns text for it.
        /// </summary>
        [DataMember(Name = "DamageAlias", Order = 4, EmitDefaultValue = false)]
        [DefaultValue("None")]
        public string __wrapper_DamageAlias
        {
            get
            {
                return EnumParser<StaticDefineList.DamageAlias>.ToStringValue(this.DamageAlias);
            }
            set
            {
                this.DamageAlias = EnumParser<StaticDefineList.DamageAlias>.FromStringValue(value);
            }
        }

        /// <summary>
        /// Same conversion pair as the Attrib wrapper, for AttribAspect at Order 5.
        /// </summary>
        [DataMember(Name = "Aspect", Order = 5, EmitDefaultValue = false)]
        [DefaultValue("BasicAbs")]
        public string __wrapper_Aspect
        {
            get
            {
                return EnumParser<StaticDefineList.AttribAspect>.ToStringValue(this.Aspect);
            }
            set
            {
                this.Aspect = EnumParser<StaticDefineList.AttribAspect>.FromStringValue(value);
            }
        }

        /// <summary>
        /// Converts the whole enum list to strings on get and back on set. The getter runs during
        /// data-contract writing, after OnSerializing has turned an empty Sensitivity into null, so
        /// the list passed to ToStringList can be null here.
        /// </summary>
        [DataMember(Name = "Sensitivity", Order = 27, EmitDefaultValue = false)]
        public List<string> __wrapper_Sensitivity
        {
            get
            {
                return EnumParser<StaticDefineList.Sensitivity>.ToStringList(this.Sensitivity);
            }
            // Replaces Sensitivity with the list that FromStringList returns, discarding the empty
            // list that OnDeserializing created.
            set
            {
                this.Sensitivity = EnumParser<StaticDefineList.Sensitivity>.FromStringList(value);
            }
        }

        /// <summary>
        /// Same list conversion as __wrapper_Sensitivity. Each enum list has its own wrapper
        /// carrying the Order number that equals its packet index.
        /// </summary>
        [DataMember(Name = "AffectsPowerCategories", Order = 45, EmitDefaultValue = false)]
        public List<string> __wrapper_AffectsPowerCategories
        {
            get
            {
                return EnumParser<StaticDefineList.PowerCategories>.ToStringList(this.AffectsPowerCategories);
            }
            set
            {
                this.AffectsPowerCategories = EnumParser<StaticDefineList.PowerCategories>.FromStringList(value);
            }
        }

        /// <summary>
        /// Separate wrapper for the second PowerCategories list, at Order 46.
        /// </summary>
        [DataMember(Name = "IgnoresPowerCategories", Order = 46, EmitDefaultValue = false)]
        public List<string> __wrapper_IgnoresPowerCategories
        {
            get
            {
                return EnumParser<StaticDefineList.PowerCategories>.ToStringList(this.IgnoresPowerCategories);
            }
            set
            {
                this.IgnoresPowerCategories = EnumParser<StaticDefineList.PowerCategories>.FromStringList(value);
            }
        }

        /// <summary>
        /// Wraps the PowerMode list at Order 47.
        /// </summary>
        [DataMember(Name = "AffectsTargetsWithModes", Order = 47, EmitDefaultValue = false)]
        public List<string> __wrapper_AffectsTargetsWithModes
        {
            get
            {
                return EnumParser<StaticDefineList.PowerMode>.ToStringList(this.AffectsTargetsWithModes);
            }
            set
            {
                this.AffectsTargetsWithModes = EnumParser<StaticDefineList.PowerMode>.FromStringList(value);
            }
        }

        /// <summary>
        /// Wraps the CombatEvent list at Order 53.
        /// </summary>
        [DataMember(Name = "CombatEvents", Order = 53, EmitDefaultValue = false)]
        public List<string> __wrapper_CombatEvents
        {
            get
            {
                return EnumParser<StaticDefineList.CombatEvent>.ToStringList(this.CombatEvents);
            }
            set
            {
                this.CombatEvents = EnumParser<StaticDefineList.CombatEvent>.FromStringList(value);
            }
        }

        /// <summary>
        /// DefaultValue is null here, unlike the wrappers marked "None" or "Hit". Either way, only
        /// a null return from the getter leaves the member out of the data contract.
        /// </summary>
        [DataMember(Name = "Target", Order = 76, EmitDefaultValue = false)]
        [DefaultValue(null)]
        public string __wrapper_Target
        {
            get
            {
                return EnumParser<StaticDefineList.ModTarget>.ToStringValue(this.Target);
            }
            set
            {
                this.Target = EnumParser<StaticDefineList.ModTarget>.FromStringValue(value);
            }
        }

        [DataMember(Name = "Type", Order = 77, EmitDefaultValue = false)]
        [DefaultValue("None")]
        public string __wrapper_Type
        {
            get
            {
                return EnumParser<StaticDefineList.ModType>.ToStringValue(this.Type);
            }
            set
            {
                this.Type = EnumParser<StaticDefineList.ModType>.FromStringValue(value);
            }
        }

        /// <summary>
        /// Marked with "Hit" as its DefaultValue, which, as for the other wrappers, does not affect
        /// what the data contract serializer emits.
        /// </summary>
        [DataMember(Name = "HitTest", Order = 78, EmitDefaultValue = false)]
        [DefaultValue("Hit")]
        public string __wrapper_HitTest
        {
            get
            {
                return EnumParser<StaticDefineList.ModHitTest>.ToStringValue(this.HitTest);
            }
            set
            {
                this.HitTest = EnumParser<StaticDefineList.ModHitTest>.FromStringValue(value);
            }
        }

        [DataMember(Name = "Flags", Order = 79, EmitDefaultValue = false)]
        [DefaultValue(null)]
        public string __wrapper_Flags
        {
            get
            {
                return EnumParser<StaticDefineList.CombatTrackerFlag>.ToStringValue(this.Flags);
            }
            set
            {
                this.Flags = EnumParser<StaticDefineList.CombatTrackerFlag>.FromStringValue(value);
            }
        }

        [DataMember(Name = "CombatEventResponse", Order = 81, EmitDefaultValue = false)]
        [DefaultValue("None")]
        public string __wrapper_CombatEventResponse
        {
            get
            {
                return EnumParser<StaticDefineList.CombatEventResponse>.ToStringValue(this.CombatEventResponse);
            }
            set
            {
                this.CombatEventResponse = EnumParser<StaticDefineList.CombatEventResponse>.FromStringValue(value);
            }
        }

        /// <summary>
        /// Wraps StackEntity at Order 82; its DefaultValue text is "Source".
        /// </summary>
        [DataMember(Name = "StackEntity", Order = 82, EmitDefaultValue = false)]
        [DefaultValue("Source")]
        public string __wrapper_StackEntity
        {
            get
            {
                return EnumParser<StaticDefineList.StackEntity>.ToStringValue(this.StackEntity);
            }
            set
            {
                this.StackEntity = EnumParser<StaticDefineList.StackEntity>.FromStringValue(value);
            }
        }

        [DataMember(Name = "Stack", Order = 83, EmitDefaultValue = false)]
        [DefaultValue("Stack")]
        public string __wrapper_Stack
        {
            get
            {
                return EnumParser<StaticDefineList.StackType>.ToStringValue(this.Stack);
            }
            set
            {
                this.Stack = EnumParser<StaticDefineList.StackType>.FromStringValue(value);
            }
        }

        /// <summary>
        /// StackGroup and StackGroupPending share the ModStackGroup parser but keep separate
        /// wrappers and separate Order numbers, 84 and 85.
        /// </summary>
        [DataMember(Name = "StackGroup", Order = 84, EmitDefaultValue = false)]
        [DefaultValue("None")]
        public string __wrapper_StackGroup
        {
            get
            {
                return EnumParser<StaticDefineList.ModStackGroup>.ToStringValue(this.StackGroup);
            }
            set
            {
                this.StackGroup = EnumParser<StaticDefineList.ModStackGroup>.FromStringValue(value);
            }
        }

        [DataMember(Name = "StackGroupPending", Order = 85, EmitDefaultValue = false)]
        [DefaultValue("None")]
        public string __wrapper_StackGroupPending
        {
            get
            {
                return EnumParser<StaticDefineList.ModStackGroup>.ToStringValue(this.StackGroupPending);
            }
            set
            {
                this.StackGroupPending = EnumParser<StaticDefineList.ModStackGroup>.FromStringValue(value);
            }
        }

        /// <summary>
        /// The one list of concrete types that Params may hold. GetValidForParams returns it to the
        /// data contract serializer, and it is passed to WriteValuePolymorph and to both
        /// ReadValuePolymorph calls, so one edit here changes what every path accepts. As a static
        /// readonly array, its contents are shared by all instances.
        /// </summary>
        private static readonly Type[] _ValidForParams = new Type[]
        {
            typeof(AIAggroTotalScaleParams),
            typeof(AIAggroTransferParams),
            typeof(AIAvoidParams),
            typeof(AICommandParams),
            typeof(AISoftAvoidParams),
            typeof(ApplyCritterTagParams),
            typeof(ApplyPowerParams),
            typeof(AttribModDamageParams),
            typeof(AttribModExpireParams),
            typeof(AttribModFragilityScaleParams),
            typeof(AttribModHealParams),
            typeof(AttribModKnockbackParams),
            typeof(AttribModKnockupParams),
            typeof(AttribModRepelParams),
            typeof(AttribModShareParams),
            typeof(AttribOverrideParams),
            typeof(BecomeCritterParams),
            typeof(CombatAdvantageParams),
            typeof(ConstantForceParams),
            typeof(DamageTriggerParams),
            typeof(DisableInteractParams),
            typeof(DisableTacticalMovementParams),
            typeof(DynamicAttribParams),
            typeof(EntAttachParams),
            typeof(EntCreateParams),
            typeof(EntCreateVanityParams),
            typeof(FactionParams),
            typeof(FactionRelationshipOverrideParams),
            typeof(FlagParams),
            typeof(FlightParams),
            typeof(GrantPowerParams),
            typeof(GrantRewardParams),
            typeof(IncludeEnhancementParams),
            typeof(InterruptParams),
            typeof(ItemDurabilityParams),
            typeof(KillParams),
            typeof(KillTriggerParams),
            typeof(KnockToParams),
            typeof(MessageParams),
            typeof(MissionEventParams),
            typeof(ModifyCostumeParams),
            typeof(NotifyParams),
            typeof(OverrideOwnerParams),
            typeof(PVPFlagParams),
            typeof(PVPSpecialActionParams),
            typeof(PlacateParams),
            typeof(PowerModeParams),
            typeof(PowerRechargeParams),
            typeof(PowerShieldParams),
            typeof(ProjectileCreateParams),
            typeof(RemovePowerParams),
            typeof(RewardModifierParams),
            typeof(SetCostumeParams),
            typeof(ShieldParams),
            typeof(SimpleProjectileCreateParams),
            typeof(SpeedCooldownParams),
            typeof(SubtargetSetParams),
            typeof(SwingingParams),
            typeof(TeleThrowParams),
            typeof(TeleportParams),
            typeof(TriggerComplexParams),
            typeof(TriggerSimpleParams),
            typeof(WarpToParams),
        };

        // The data contract serializer takes the types Params may hold from here.
        private static Type[] GetValidForParams() { return _ValidForParams; }

        /// <summary>
        /// Turns each empty list into null and leaves non-empty and already-null lists alone. It
        /// runs only from OnSerializing, so data-contract output omits empty lists, and
        /// OnSerialized rebuilds them afterwards. Example: ProcPowers with Count 0 becomes null, is
        /// not emitted, and is an empty list again once writing finishes.
        /// </summary>
        private void ClearLists()
        {
            // Sensitivity is nulled as well, even though its data-contract member is the wrapper
            // property; that wrapper's getter then receives null.
            if (this.Sensitivity != null && this.Sensitivity.Count == 0) this.Sensitivity = null;
            if (this.AffectsPowerCategories != null && this.AffectsPowerCategories.Count == 0) this.AffectsPowerCategories = null;
            if (this.IgnoresPowerCategories != null && this.IgnoresPowerCategories.Count == 0) this.IgnoresPowerCategories = null;
            if (this.AffectsTargetsWithModes != null && this.AffectsTargetsWithModes.Count == 0) this.AffectsTargetsWithModes = null;
            if (this.CombatEvents != null && this.CombatEvents.Count == 0) this.CombatEvents = null;
            if (this.ContinuingBits != null && this.ContinuingBits.Count == 0) this.ContinuingBits = null;
            if (this.StanceWord != null && this.StanceWord.Count == 0) this.StanceWord = null;
            if (this.ContinuingFX != null && this.ContinuingFX.Count == 0) this.ContinuingFX = null;
            if (this.ContinuingFXParamBlock != null && this.ContinuingFXParamBlock.Count == 0) this.ContinuingFXParamBlock = null;
            if (this.ConditionalBits != null && this.ConditionalBits.Count == 0) this.ConditionalBits = null;
            if (this.ConditionalStanceWord != null && this.ConditionalStanceWord.Count == 0) this.ConditionalStanceWord = null;
            if (this.ConditionalFX != null && this.ConditionalFX.Count == 0) this.ConditionalFX = null;
            if (this.ConditionalFXParamBlock != null && this.ConditionalFXParamBlock.Count == 0) this.ConditionalFXParamBlock = null;
            if (this.ProcPowers != null && this.ProcPowers.Count == 0) this.ProcPowers = null;
        }

        /// <summary>
        /// Runs before the data contract serializer reads any member, so every wrapper and list
        /// getter sees the nulled lists. If writing throws after this point, OnSerialized is not
        /// called and the emptied lists stay null until ConstructLists runs again.
        /// </summary>
        [OnSerializing]
        private void OnSerializing(StreamingContext context)
        {
            this.ClearLists();
        }

        /// <summary>
        /// Starts every list field as an empty list, so code working with a new instance finds no
        /// null list.
        /// </summary>
        public AttribModDef()
        {
            this.ConstructLists();
        }

        /// <summary>
        /// Creates an empty list for each list field that is null and leaves existing lists,
        /// including non-empty ones, untouched. A second call changes nothing.
        /// </summary>
        private void ConstructLists()
        {
            if (this.Sensitivity == null) this.Sensitivity = new List<StaticDefineList.Sensitivity>();
            if (this.AffectsPowerCategories == null) this.AffectsPowerCategories = new List<StaticDefineList.PowerCategories>();
            if (this.IgnoresPowerCategories == null) this.IgnoresPowerCategories = new List<StaticDefineList.PowerCategories>();
            if (this.AffectsTargetsWithModes == null) this.AffectsTargetsWithModes = new List<StaticDefineList.PowerMode>();
            if (this.CombatEvents == null) this.CombatEvents = new List<StaticDefineList.CombatEvent>();
            if (this.ContinuingBits == null) this.ContinuingBits = new List<string>();
            if (this.StanceWord == null) this.StanceWord = new List<string>();
            if (this.ContinuingFX == null) this.ContinuingFX = new List<string>();
            if (this.ContinuingFXParamBlock == null) this.ContinuingFXParamBlock = new List<PowerFXParam>();
            if (this.ConditionalBits == null) this.ConditionalBits = new List<string>();
            if (this.ConditionalStanceWord == null) this.ConditionalStanceWord = new List<string>();
            if (this.ConditionalFX == null) this.ConditionalFX = new List<string>();
            if (this.ConditionalFXParamBlock == null) this.ConditionalFXParamBlock = new List<PowerFXParam>();
            if (this.ProcPowers == null) this.ProcPowers = new List<string>();
        }

        /// <summary>
        /// The data contract serializer does not run constructors, so without this callback any
        /// list member absent from the document would stay null. It runs before members are set, so
        /// lists present in the document replace these empty ones.
        /// </summary>
        [OnDeserializing]
        private void OnDeserializing(StreamingContext context)
        {
            this.ConstructLists();
        }

        /// <summary>
        /// Reverses ClearLists once writing is done, so the object again has no null lists. Lists
        /// that had items were never changed.
        /// </summary>
        [OnSerialized]
        private void OnSerialized(StreamingContext context)
        {
            this.ConstructLists();
        }

        #region IStructure
        /// <summary>
        /// Writes every member positionally, in exactly the order Deserialize(IFileReader) reads
        /// them, so adding, removing or reordering a line here needs the same change there. Several
        /// members are written only when writer.IsServer is true. A reader with a different
        /// IsServer value would take every later member from the wrong place. The state argument is
        /// not used.
        /// </summary>
        public override void Serialize(IFileWriter writer, object state)
        {
            // Throws before anything is written, so a null writer produces no partial output.
            if (writer == null) throw new ArgumentNullException("writer");

            // Notes is the first item in a server stream; in a non-server stream the first item is
            // Attrib.
            if (writer.IsServer) writer.WriteValueString(this.Notes, null);
            writer.WriteValueInt32Enum<StaticDefineList.AttribType>(this.Attrib, null);
            writer.WriteValueInt32Enum<StaticDefineList.DamageAlias>(this.DamageAlias, null);
            writer.WriteValueInt32Enum<StaticDefineList.AttribAspect>(this.Aspect, null);
            // Passes the same type array and true flag that both readers use for Params.
            writer.WriteValuePolymorph(this.Params, _ValidForParams, true, null);
            writer.WriteValueStructure<PowerTagsStruct>(this.Tags, false, null);
            writer.WriteValueInt32(this._, null);
            writer.WriteValueFloat(this.ApplyPriority, null);
            // In server streams only, Key sits between ApplyPriority and ExprBlockDuration.
            if (writer.IsServer) writer.WriteValueInt32(this.Key, null);
            writer.WriteValueStructure<Expression>(this.ExprBlockDuration, true, null);
            writer.WriteValueStructure<Expression>(this.ExprBlockMagnitude, true, null);
            writer.WriteValueString(this.TableDefault, null);
            writer.WriteValueStructure<Expression>(this.ExprBlockAttribVar0, true, null);
            writer.WriteValueStructure<Expression>(this.ExprBlockAttribVar1, true, null);
            writer.WriteValueStructure<Expression>(this.ExprBlockAttribVar2, true, null);
            writer.WriteValueFloat(this.Variance, null);
            writer.WriteValueFloat(this.ThreatBonus, null);
            // First server-only group: Fragility and then the Sensitivity list.
            if (writer.IsServer)
            {
                writer.WriteValueStructure<ModDefFragility>(this.Fragility, true, null);
                // The 2400000 argument is the same for every list write and read in this class,
                // and each Write call must keep the value its matching Read call uses.
                writer.WriteListInt32Enum<StaticDefineList.Sensitivity>(this.Sensitivity, 2400000, null);
            }
            writer.WriteValueFloat(this.SensitivityStrength, null);
            writer.WriteValueFloat(this.SensitivityResistance, null);
            writer.WriteValueFloat(this.SensitivityImmune, null);
            writer.WriteValueFloat(this.Delay, null);
            writer.WriteValueFloat(this.Period, null);
            writer.WriteValueFloat(this.InternalCooldown, null);
            writer.WriteValueStructure<Expression>(this.ExprBlockRequires, true, null);
            writer.WriteValueStructure<Expression>(this.ExprBlockAffects, true, null);
            writer.WriteValueStructure<Expression>(this.ExprBlockIgnores, true, null);
            writer.WriteValueStructure<PowerTagsStruct>(this.AffectsTags, false, null);
            writer.WriteValueStructure<PowerTagsStruct>(this.IgnoresTags, false, null);
            writer.WriteListInt32Enum<StaticDefineList.PowerCategories>(this.AffectsPowerCategories, 2400000, null);
            writer.WriteListInt32Enum<StaticDefineList.PowerCategories>(this.IgnoresPowerCategories, 2400000, null);
            writer.WriteListInt32Enum<StaticDefineList.PowerMode>(this.AffectsTargetsWithModes, 2400000, null);
            writer.WriteValueStructure<PowerTagsStruct>(this.AffectsTargetsAffectedByTags, false, null);
            writer.WriteValueFloat(this.ArcAffects, null);
            writer.WriteValueFloat(this.Yaw, null);
            writer.WriteValueStructure<Expression>(this.ExprChanceBlock, true, null);
            writer.WriteListInt32Enum<StaticDefineList.CombatEvent>(this.CombatEvents, 2400000, null);
            writer.WriteValueFloat(this.CombatEventTime, null);
            writer.WriteValueStructure<ModExpiration>(this.Expiration, true, null);
            writer.WriteValueInt32(this.StackLimit, null);
            writer.WriteValueInt32(this.InternalStackLimit, null);
            // Second server-only group: AnimFX and all Continuing and Conditional FX members, in
            // the same sequence Deserialize reads them.
            if (writer.IsServer)
            {
                writer.WriteValueStructure<AttribModAnimFX>(this.AnimFX, true, null);
                writer.WriteListString(this.ContinuingBits, 2400000, null);
                writer.WriteListString(this.StanceWord, 2400000, null);
                writer.WriteValueString(this.AnimKeyword, null);
                writer.WriteListString(this.ContinuingFX, 2400000, null);
                // No type argument is written here; C# infers PowerFXParam from the list, while
                // the reader names PowerFXParam explicitly.
                writer.WriteListStructure(this.ContinuingFXParamBlock, 2400000, null);
                writer.WriteListString(this.ConditionalBits, 2400000, null);
                writer.WriteListString(this.ConditionalStanceWord, 2400000, null);
                writer.WriteListString(this.ConditionalFX, 2400000, null);
                writer.WriteListStructure(this.ConditionalFXParamBlock, 2400000, null);
            }
            writer.WriteValueStructure<DisplayMessage>(this.msgDisableMessageOverride, false, null);
            writer.WriteValueStructure<DisplayMessage>(this.msgAutoDesc, false, null);
            writer.WriteValueInt32(this.AutoDescPriority, null);
            writer.WriteValueInt32(this.AutoDescOrder, null);
            // AutoDescKey goes through the bit writer with 0x60000, the same constant both readers
            // use.
            writer.WriteValueBit(this.AutoDescKey, 0x60000, null);
            writer.WriteValueFloat(this.AutoDescMagnitudeScale, null);
            // From here on, enum members use the bit-enum writer, each with its own constant.
            writer.WriteValueBitEnum<StaticDefineList.ModTarget>(this.Target, 0x80000, null);
            writer.WriteValueBitEnum<StaticDefineList.ModType>(this.Type, 0x80000, null);
            writer.WriteValueBitEnum<StaticDefineList.ModHitTest>(this.HitTest, 0x30000, null);
            writer.WriteValueBitEnum<StaticDefineList.CombatTrackerFlag>(this.Flags, 0x100000, null);
            // ProcPowers is the only list written among the bit members, and it keeps its place
            // between Flags and CombatEventResponse in every stream.
            writer.WriteListString(this.ProcPowers, 2400000, null);
            writer.WriteValueBitEnum<StaticDefineList.CombatEventResponse>(this.CombatEventResponse, 0x80000, null);
            writer.WriteValueBitEnum<StaticDefineList.StackEntity>(this.StackEntity, 0x30000, null);
            writer.WriteValueBitEnum<StaticDefineList.StackType>(this.Stack, 0x80003, null);
            writer.WriteValueBitEnum<StaticDefineList.ModStackGroup>(this.StackGroup, 0x80003, null);
            writer.WriteValueBitEnum<StaticDefineList.ModStackGroup>(this.StackGroupPending, 0x80000, null);
            // Everything from here to the end goes through WriteValueBit with one of eight
            // constants, 0x10000 to 0x10007.
            writer.WriteValueBit(this.ContinuingFXAsLocation, 0x10000, null);
            writer.WriteValueBit(this.Personal, 0x10001, null);
            writer.WriteValueBit(this.EnhancementExtension, 0x10002, null);
            writer.WriteValueBit(this.PerModDamageExtension, 0x10003, null);
            writer.WriteValueBit(this.IgnoreFirstTick, 0x10004, null);
            writer.WriteValueBit(this.ReplaceKeepsTimer, 0x10005, null);
            writer.WriteValueBit(this.ChanceNormalized, 0x10006, null);
            writer.WriteValueBit(this.CancelOnChance, 0x10007, null);
            writer.WriteValueBit(this.SurviveTargetDeath, 0x10000, null);
            writer.WriteValueBit(this.KeepWhenImmune, 0x10001, null);
            writer.WriteValueBit(this.IgnoreAttribModExpire, 0x10002, null);
            writer.WriteValueBit(this.AutoDescDisabled, 0x10003, null);
            writer.WriteValueBit(this.AutoDescMessageOnly, 0x10004, null);
            writer.WriteValueBit(this.IgnoredDuringPVP, 0x10005, null);
            writer.WriteValueBit(this.PowerInstanceStacking, 0x10006, null);
            writer.WriteValueBit(this.ProcessOfflineTimeOnLogin, 0x10007, null);
            writer.WriteValueBit(this.UIShowSpecial, 0x10000, null);
            writer.WriteValueBit(this.NotifyGameEventOnApplication, 0x10001, null);
            writer.WriteValueBit(this.IncludeInEstimatedDamage, 0x10002, null);
            writer.WriteValueBit(this.Forever, 0x10003, null);
            writer.WriteValueBit(this.HasContinuingFX, 0x10004, null);
            // HasAnimFX through PowerIconCFX are skipped for non-server writers; the next flag,
            // AttribLinkToSource, is written with 0x10003 either way.
            if (writer.IsServer)
            {
                writer.WriteValueBit(this.HasAnimFX, 0x10005, null);
                writer.WriteValueBit(this.SaveApplyStrengths, 0x10006, null);
                writer.WriteValueBit(this.EntCreateSaveApplyStrengths, 0x10007, null);
                writer.WriteValueBit(this.SaveSourceDetails, 0x10000, null);
                writer.WriteValueBit(this.SaveHue, 0x10001, null);
                writer.WriteValueBit(this.PowerIconCFX, 0x10002, null);
            }
            writer.WriteValueBit(this.AttribLinkToSource, 0x10003, null);
            writer.WriteValueBit(this.AffectsOnlyOnFirstModTick, 0x10004, null);
            // Only DeactivationLeavesMod is gated here; the flags on either side of it are always
            // written.
            if (writer.IsServer) writer.WriteValueBit(this.DeactivationLeavesMod, 0x10005, null);
            writer.WriteValueBit(this.AllowDuplicateAnimFXStart, 0x10006, null);
            writer.WriteValueBit(this.RefreshAndAddMagnitudeDurationIsAveraged, 0x10007, null);
            writer.WriteValueBit(this.OnlyApplyDamageToShields, 0x10000, null);
        }

        /// <summary>
        /// Reads members in the same order and under the same IsServer conditions as Serialize,
        /// overwriting each field it reads. Members skipped for a non-server reader keep whatever
        /// the instance held before. No ConstructLists or ClearLists call is made, so list fields
        /// end up exactly as the reader returns them. The state argument is not used.
        /// </summary>
        public override void Deserialize(IFileReader reader, object state)
        {
            // Throws before consuming anything from the reader.
            if (reader == null) throw new ArgumentNullException("reader");

            // For a non-server reader Notes is not read, so the first value consumed is Attrib.
            if (reader.IsServer) this.Notes = reader.ReadValueString(null);
            this.Attrib = reader.ReadValueInt32Enum<StaticDefineList.AttribType>(null);
            this.DamageAlias = reader.ReadValueInt32Enum<StaticDefineList.DamageAlias>(null);
            this.Aspect = reader.ReadValueInt32Enum<StaticDefineList.AttribAspect>(null);
            // Uses the same _ValidForParams array as Serialize, and whatever object the reader
            // returns becomes Params.
            this.Params = reader.ReadValuePolymorph(_ValidForParams, true, null);
            this.Tags = reader.ReadValueStructure<PowerTagsStruct>(false, null);
            this._ = reader.ReadValueInt32(null);
            this.ApplyPriority = reader.ReadValueFloat(null);
            // Key is consumed only from server streams, mirroring the IsServer check in Serialize.
            if (reader.IsServer) this.Key = reader.ReadValueInt32(null);
            this.ExprBlockDuration = reader.ReadValueStructure<Expression>(true, null);
            this.ExprBlockMagnitude = reader.ReadValueStructure<Expression>(true, null);
            this.TableDefault = reader.ReadValueString(null);
            this.ExprBlockAttribVar0 = reader.ReadValueStructure<Expression>(true, null);
            this.ExprBlockAttribVar1 = reader.ReadValueStructure<Expression>(true, null);
            this.ExprBlockAttribVar2 = reader.ReadValueStructure<Expression>(true, null);
            this.Variance = reader.ReadValueFloat(null);
            this.ThreatBonus = reader.ReadValueFloat(null);
            // On a non-server reader, Fragility and Sensitivity are not in the stream. Sensitivity
            // keeps its prior value, which is the empty list from ConstructLists if the object is
            // new or came from the data-contract path.
            if (reader.IsServer)
            {
                this.Fragility = reader.ReadValueStructure<ModDefFragility>(true, null);
                this.Sensitivity = reader.ReadListInt32Enum<StaticDefineList.Sensitivity>(2400000, null);
            }
            this.SensitivityStrength = reader.ReadValueFloat(null);
            this.SensitivityResistance = reader.ReadValueFloat(null);
            this.SensitivityImmune = reader.ReadValueFloat(null);
            this.Delay = reader.ReadValueFloat(null);
            this.Period = reader.ReadValueFloat(null);
            this.InternalCooldown = reader.ReadValueFloat(null);
            this.ExprBlockRequires = reader.ReadValueStructure<Expression>(true, null);
            this.ExprBlockAffects = reader.ReadValueStructure<Expression>(true, null);
            this.ExprBlockIgnores = reader.ReadValueStructure<Expression>(true, null);
            this.AffectsTags = reader.ReadValueStructure<PowerTagsStruct>(false, null);
            this.IgnoresTags = reader.ReadValueStructure<PowerTagsStruct>(false, null);
            // These list reads replace the lists outright, so the empty lists made by the
            // constructor are discarded.
            this.AffectsPowerCategories = reader.ReadListInt32Enum<StaticDefineList.PowerCategories>(2400000, null);
            this.IgnoresPowerCategories = reader.ReadListInt32Enum<StaticDefineList.PowerCategories>(2400000, null);
            this.AffectsTargetsWithModes = reader.ReadListInt32Enum<StaticDefineList.PowerMode>(2400000, null);
            this.AffectsTargetsAffectedByTags = reader.ReadValueStructure<PowerTagsStruct>(false, null);
            this.ArcAffects = reader.ReadValueFloat(null);
            this.Yaw = reader.ReadValueFloat(null);
            this.ExprChanceBlock = reader.ReadValueStructure<Expression>(true, null);
            this.CombatEvents = reader.ReadListInt32Enum<StaticDefineList.CombatEvent>(2400000, null);
            this.CombatEventTime = reader.ReadValueFloat(null);
            this.Expiration = reader.ReadValueStructure<ModExpiration>(true, null);
            this.StackLimit = reader.ReadValueInt32(null);
            this.InternalStackLimit = reader.ReadValueInt32(null);
            // If IsServer is false, AnimFX and the nine members after it keep their prior values.
            if (reader.IsServer)
            {
                this.AnimFX = reader.ReadValueStructure<AttribModAnimFX>(true, null);
                this.ContinuingBits = reader.ReadListString(2400000, null);
                this.StanceWord = reader.ReadListString(2400000, null);
                this.AnimKeyword = reader.ReadValueString(null);
                this.ContinuingFX = reader.ReadListString(2400000, null);
                this.ContinuingFXParamBlock = reader.ReadListStructure<PowerFXParam>(2400000, null);
                this.ConditionalBits = reader.ReadListString(2400000, null);
                this.ConditionalStanceWord = reader.ReadListString(2400000, null);
                this.ConditionalFX = reader.ReadListString(2400000, null);
                this.ConditionalFXParamBlock = reader.ReadListStructure<PowerFXParam>(2400000, null);
            }
            this.msgDisableMessageOverride = reader.ReadValueStructure<DisplayMessage>(false, null);
            this.msgAutoDesc = reader.ReadValueStructure<DisplayMessage>(false, null);
            this.AutoDescPriority = reader.ReadValueInt32(null);
            this.AutoDescOrder = reader.ReadValueInt32(null);
            // ReadValueBit returns the UInt32 stored in AutoDescKey, read with the same 0x60000
            // constant Serialize uses.
            this.AutoDescKey = reader.ReadValueBit(0x60000, null);
            this.AutoDescMagnitudeScale = reader.ReadValueFloat(null);
            this.Target = reader.ReadValueBitEnum<StaticDefineList.ModTarget>(0x80000, null);
            this.Type = reader.ReadValueBitEnum<StaticDefineList.ModType>(0x80000, null);
            this.HitTest = reader.ReadValueBitEnum<StaticDefineList.ModHitTest>(0x30000, null);
            this.Flags = reader.ReadValueBitEnum<StaticDefineList.CombatTrackerFlag>(0x100000, null);
            // ProcPowers is read between Flags and CombatEventResponse regardless of IsServer.
            this.ProcPowers = reader.ReadListString(2400000, null);
            this.CombatEventResponse = reader.ReadValueBitEnum<StaticDefineList.CombatEventResponse>(0x80000, null);
            this.StackEntity = reader.ReadValueBitEnum<StaticDefineList.StackEntity>(0x30000, null);
            this.Stack = reader.ReadValueBitEnum<StaticDefineList.StackType>(0x80003, null);
            this.StackGroup = reader.ReadValueBitEnum<StaticDefineList.ModStackGroup>(0x80003, null);
            this.StackGroupPending = reader.ReadValueBitEnum<StaticDefineList.ModStackGroup>(0x80000, null);
            // The flag reads below use the same constants, in the same order, as the flag writes
            // in Serialize.
            this.ContinuingFXAsLocation = reader.ReadValueBit(0x10000, null);
            this.Personal = reader.ReadValueBit(0x10001, null);
            this.EnhancementExtension = reader.ReadValueBit(0x10002, null);
            this.PerModDamageExtension = reader.ReadValueBit(0x10003, null);
            this.IgnoreFirstTick = reader.ReadValueBit(0x10004, null);
            this.ReplaceKeepsTimer = reader.ReadValueBit(0x10005, null);
            this.ChanceNormalized = reader.ReadValueBit(0x10006, null);
            this.CancelOnChance = reader.ReadValueBit(0x10007, null);
            this.SurviveTargetDeath = reader.ReadValueBit(0x10000, null);
            this.KeepWhenImmune = reader.ReadValueBit(0x10001, null);
            this.IgnoreAttribModExpire = reader.ReadValueBit(0x10002, null);
            this.AutoDescDisabled = reader.ReadValueBit(0x10003, null);
            this.AutoDescMessageOnly = reader.ReadValueBit(0x10004, null);
            this.IgnoredDuringPVP = reader.ReadValueBit(0x10005, null);
            this.PowerInstanceStacking = reader.ReadValueBit(0x10006, null);
            this.ProcessOfflineTimeOnLogin = reader.ReadValueBit(0x10007, null);
            this.UIShowSpecial = reader.ReadValueBit(0x10000, null);
            this.NotifyGameEventOnApplication = reader.ReadValueBit(0x10001, null);
            this.IncludeInEstimatedDamage = reader.ReadValueBit(0x10002, null);
            this.Forever = reader.ReadValueBit(0x10003, null);
            this.HasContinuingFX = reader.ReadValueBit(0x10004, null);
            // Six server-only flags; for a non-server reader they stay as they were.
            if (reader.IsServer)
            {
                this.HasAnimFX = reader.ReadValueBit(0x10005, null);
                this.SaveApplyStrengths = reader.ReadValueBit(0x10006, null);
                this.EntCreateSaveApplyStrengths = reader.ReadValueBit(0x10007, null);
                this.SaveSourceDetails = reader.ReadValueBit(0x10000, null);
                this.SaveHue = reader.ReadValueBit(0x10001, null);
                this.PowerIconCFX = reader.ReadValueBit(0x10002, null);
            }
            this.AttribLinkToSource = reader.ReadValueBit(0x10003, null);
            this.AffectsOnlyOnFirstModTick = reader.ReadValueBit(0x10004, null);
            // DeactivationLeavesMod is consumed only from server streams, between two flags that
            // every stream carries.
            if (reader.IsServer) this.DeactivationLeavesMod = reader.ReadValueBit(0x10005, null);
            this.AllowDuplicateAnimFXStart = reader.ReadValueBit(0x10006, null);
            this.RefreshAndAddMagnitudeDurationIsAveraged = reader.ReadValueBit(0x10007, null);
            // Nothing is read after this flag, so any data that follows in the stream is left for
            // the caller.
            this.OnlyApplyDamageToShields = reader.ReadValueBit(0x10000, null);
        }
        #endregion

        #region IStructure 2
        /// <summary>
        /// Reads a tagged stream. After the leading flag, each member is a true boolean, a packed
        /// Int32 field index and then the value, and a false boolean ends the loop. Fields may
        /// arrive in any order and may repeat, in which case the last value wins. Fields never sent
        /// keep their prior values. Example: false, true, 31, a float, false sets only Delay and
        /// leaves everything else unchanged.
        /// </summary>
        public override void Deserialize(IPacketReader reader, object state)
        {
            // The leading flag must be false; a true value is rejected as malformed. Because of
            // this, leadingFlag is always false past this point, and every read below receives
            // true.
            bool leadingFlag = reader.ReadNativeBoolean();
            if (leadingFlag != false) throw new FormatException();

            while (true)
            {
                // A false here is the only normal way the loop ends. An empty member list is just
                // this false right after the leading flag, and it leaves the object unchanged.
                bool hasMemberField = reader.ReadNativeBoolean();
                if (hasMemberField == false) break;

                // Indexes are range-checked before the switch: anything below 0, or 124 and above,
                // throws FormatException. Example: 124 fails here, while 123 passes this check and
                // then throws InvalidOperationException in the switch.
                int fieldIndex = reader.ReadNativeInt32Packed();
                if (fieldIndex < 0 || fieldIndex >= 124)
                    throw new FormatException("invalid field index");

                // Each index equals the DataMember Order of the member it sets. An index naming a
                // value this class has no member for throws InvalidOperationException, which stops
                // the read and leaves the members already read in this call assigned.
                switch (fieldIndex)
                {
                    // Indexes 0, 1 and 123 always throw and set no member.
                    case 0: throw new InvalidOperationException("cannot serialize AttribModDef");
                    case 1: throw new InvalidOperationException("cannot serialize {");
                    case 2:
                    {
                        // Server-only members check reader.IsServer before reading, so a
                        // non-server reader fails with FormatException before consuming the value.
                        if (!reader.IsServer) throw new FormatException("got field Notes, but reader is not a server");
                        this.Notes = reader.ReadValueString(!leadingFlag);
                        break;
                    }
                    case 3: this.Attrib = reader.ReadValueInt32Enum<StaticDefineList.AttribType>(!leadingFlag); break;
                    case 4: this.DamageAlias = reader.ReadValueInt32Enum<StaticDefineList.DamageAlias>(!leadingFlag); break;
                    case 5: this.Aspect = reader.ReadValueInt32Enum<StaticDefineList.AttribAspect>(!leadingFlag); break;
                    // Uses the same _ValidForParams array and true flag as the binary paths.
                    case 6: this.Params = reader.ReadValuePolymorph(_ValidForParams, true, !leadingFlag); break;
                    case 7: this.Tags = reader.ReadValueStructure<PowerTagsStruct>(false, !leadingFlag); break;
                    case 8: this._ = reader.ReadValueInt32(!leadingFlag); break;
                    case 9: this.ApplyPriority = reader.ReadValueFloat(!leadingFlag); break;
                    case 10:
                    {
                        if (!reader.IsServer) throw new FormatException("got field Key, but reader is not a server");
                        this.Key = reader.ReadValueInt32(!leadingFlag);
                        break;
                    }
                    case 11: this.ExprBlockDuration = reader.ReadValueStructure<Expression>(true, !leadingFlag); break;
                    case 12: throw new InvalidOperationException("cannot serialize ExprDurationBlock");
                    case 13: throw new InvalidOperationException("cannot serialize ExprDuration");
                    case 14: this.ExprBlockMagnitude = reader.ReadValueStructure<Expression>(true, !leadingFlag); break;
                    case 15: throw new InvalidOperationException("cannot serialize ExprMagnitudeBlock");
                    case 16: throw new InvalidOperationException("cannot serialize ExprMagnitude");
                    case 17: this.TableDefault = reader.ReadValueString(!leadingFlag); break;
                    case 18: this.ExprBlockAttribVar0 = reader.ReadValueStructure<Expression>(true, !leadingFlag); break;
                    case 19: throw new InvalidOperationException("cannot serialize ExprAttribVar0");
                    case 20: this.ExprBlockAttribVar1 = reader.ReadValueStructure<Expression>(true, !leadingFlag); break;
                    case 21: throw new InvalidOperationException("cannot serialize ExprAttribVar1");
                    case 22: this.ExprBlockAttribVar2 = reader.ReadValueStructure<Expression>(true, !leadingFlag); break;
                    case 23: throw new InvalidOperationException("cannot serialize ExprAttribVar2");
                    case 24: this.Variance = reader.ReadValueFloat(!leadingFlag); break;
                    case 25: this.ThreatBonus = reader.ReadValueFloat(!leadingFlag); break;
                    case 26:
                    {
                        if (!reader.IsServer) throw new FormatException("got field Fragility, but reader is not a server");
                        this.Fragility = reader.ReadValueStructure<ModDefFragility>(true, !leadingFlag);
                        break;
                    }
                    case 27:
                    {
                        if (!reader.IsServer) throw new FormatException("got field Sensitivity, but reader is not a server");
                        // Unlike the binary reader, which simply skips Sensitivity for a
                        // non-server stream, this path throws, so a sender must not include index
                        // 27 for a non-server reader.
                        this.Sensitivity = reader.ReadListInt32Enum<StaticDefineList.Sensitivity>(2400000, !leadingFlag);
                        break;
                    }
                    case 28: this.SensitivityStrength = reader.ReadValueFloat(!leadingFlag); break;
                    case 29: this.SensitivityResistance = reader.ReadValueFloat(!leadingFlag); break;
                    case 30: this.SensitivityImmune = reader.ReadValueFloat(!leadingFlag); break;
                    case 31: this.Delay = reader.ReadValueFloat(!leadingFlag); break;
                    case 32: this.Period = reader.ReadValueFloat(!leadingFlag); break;
                    case 33: this.InternalCooldown = reader.ReadValueFloat(!leadingFlag); break;
                    case 34: this.ExprBlockRequires = reader.ReadValueStructure<Expression>(true, !leadingFlag); break;
                    case 35: throw new InvalidOperationException("cannot serialize ExprRequiresBlock");
                    case 36: throw new InvalidOperationException("cannot serialize ExprRequires");
                    case 37: this.ExprBlockAffects = reader.ReadValueStructure<Expression>(true, !leadingFlag); break;
                    case 38: throw new InvalidOperationException("cannot serialize ExprAffectsBlock");
                    case 39: throw new InvalidOperationException("cannot serialize ExprAffects");
                    case 40: this.ExprBlockIgnores = reader.ReadValueStructure<Expression>(true, !leadingFlag); break;
                    case 41: throw new InvalidOperationException("cannot serialize ExprIgnoresBlock");
                    case 42: throw new InvalidOperationException("cannot serialize ExprIgnores");
                    case 43: this.AffectsTags = reader.ReadValueStructure<PowerTagsStruct>(false, !leadingFlag); break;
                    case 44: this.IgnoresTags = reader.ReadValueStructure<PowerTagsStruct>(false, !leadingFlag); break;
                    case 45: this.AffectsPowerCategories = reader.ReadListInt32Enum<StaticDefineList.PowerCategories>(2400000, !leadingFlag); break;
                    case 46: this.IgnoresPowerCategories = reader.ReadListInt32Enum<StaticDefineList.PowerCategories>(2400000, !leadingFlag); break;
                    case 47: this.AffectsTargetsWithModes = reader.ReadListInt32Enum<StaticDefineList.PowerMode>(2400000, !leadingFlag); break;
                    case 48: this.AffectsTargetsAffectedByTags = reader.ReadValueStructure<PowerTagsStruct>(false, !leadingFlag); break;
                    case 49: this.ArcAffects = reader.ReadValueFloat(!leadingFlag); break;
                    case 50: this.Yaw = reader.ReadValueFloat(!leadingFlag); break;
                    case 51: this.ExprChanceBlock = reader.ReadValueStructure<Expression>(true, !leadingFlag); break;
                    case 52: throw new InvalidOperationException("cannot serialize Chance");
                    case 53: this.CombatEvents = reader.ReadListInt32Enum<StaticDefineList.CombatEvent>(2400000, !leadingFlag); break;
                    case 54: this.CombatEventTime = reader.ReadValueFloat(!leadingFlag); break;
                    case 55: this.Expiration = reader.ReadValueStructure<ModExpiration>(true, !leadingFlag); break;
                    case 56: this.StackLimit = reader.ReadValueInt32(!leadingFlag); break;
                    case 57: this.InternalStackLimit = reader.ReadValueInt32(!leadingFlag); break;
                    case 58:
                    {
                        // First of the server-only indexes 58 to 69; each case checks IsServer
                        // before anything else.
                        if (!reader.IsServer) throw new FormatException("got field AnimFX, but reader is not a server");
                        this.AnimFX = reader.ReadValueStructure<AttribModAnimFX>(true, !leadingFlag);
                        break;
                    }
                    case 59:
                    {
                        if (!reader.IsServer) throw new FormatException("got field ContinuingBits, but reader is not a server");
                        this.ContinuingBits = reader.ReadListString(2400000, !leadingFlag);
                        break;
                    }
                    case 60:
                    {
                        if (!reader.IsServer) throw new FormatException("got field StanceWord, but reader is not a server");
                        this.StanceWord = reader.ReadListString(2400000, !leadingFlag);
                        break;
                    }
                    case 61:
                    {
                        if (!reader.IsServer) throw new FormatException("got field AnimKeyword, but reader is not a server");
                        this.AnimKeyword = reader.ReadValueString(!leadingFlag);
                        break;
                    }
                    case 62:
                    {
                        if (!reader.IsServer) throw new FormatException("got field ContinuingFX, but reader is not a server");
                        this.ContinuingFX = reader.ReadListString(2400000, !leadingFlag);
                        break;
                    }
                    case 63:
                    {
                        if (!reader.IsServer) throw new FormatException("got field ContinuingFXParamBlock, but reader is not a server");
                        this.ContinuingFXParamBlock = reader.ReadListStructure<PowerFXParam>(2400000, !leadingFlag);
                        break;
                    }
                    // Index 64 is rejected either way: a non-server reader gets FormatException
                    // from the IsServer check, and a server reader gets InvalidOperationException.
                    case 64:
                    {
                        if (!reader.IsServer) throw new FormatException("got field ContinuingFxParam, but reader is not a server");
                        throw new InvalidOperationException("cannot serialize ContinuingFxParam");
                    }
                    case 65:
                    {
                        if (!reader.IsServer) throw new FormatException("got field ConditionalBits, but reader is not a server");
                        this.ConditionalBits = reader.ReadListString(2400000, !leadingFlag);
                        break;
                    }
                    case 66:
                    {
                        if (!reader.IsServer) throw new FormatException("got field ConditionalStanceWord, but reader is not a server");
                        this.ConditionalStanceWord = reader.ReadListString(2400000, !leadingFlag);
                        break;
                    }
                    case 67:
                    {
                        if (!reader.IsServer) throw new FormatException("got field ConditionalFX, but reader is not a server");
                        this.ConditionalFX = reader.ReadListString(2400000, !leadingFlag);
                        break;
                    }
                    case 68:
                    {
                        if (!reader.IsServer) throw new FormatException("got field ConditionalFXParamBlock, but reader is not a server");
                        this.ConditionalFXParamBlock = reader.ReadListStructure<PowerFXParam>(2400000, !leadingFlag);
                        break;
                    }
                    // Same two-step rejection as index 64.
                    case 69:
                    {
                        if (!reader.IsServer) throw new FormatException("got field ConditionalFxParam, but reader is not a server");
                        throw new InvalidOperationException("cannot serialize ConditionalFxParam");
                    }
                    case 70: this.msgDisableMessageOverride = reader.ReadValueStructure<DisplayMessage>(false, !leadingFlag); break;
                    case 71: this.msgAutoDesc = reader.ReadValueStructure<DisplayMessage>(false, !leadingFlag); break;
                    case 72: this.AutoDescPriority = reader.ReadValueInt32(!leadingFlag); break;
                    case 73: this.AutoDescOrder = reader.ReadValueInt32(!leadingFlag); break;
                    // Uses the same 0x60000 constant as the binary paths.
                    case 74: this.AutoDescKey = reader.ReadValueBit(0x60000, !leadingFlag); break;
                    case 75: this.AutoDescMagnitudeScale = reader.ReadValueFloat(!leadingFlag); break;
                    case 76: this.Target = reader.ReadValueBitEnum<StaticDefineList.ModTarget>(0x80000, !leadingFlag); break;
                    case 77: this.Type = reader.ReadValueBitEnum<StaticDefineList.ModType>(0x80000, !leadingFlag); break;
                    case 78: this.HitTest = reader.ReadValueBitEnum<StaticDefineList.ModHitTest>(0x30000, !leadingFlag); break;
                    case 79: this.Flags = reader.ReadValueBitEnum<StaticDefineList.CombatTrackerFlag>(0x100000, !leadingFlag); break;
                    case 80: this.ProcPowers = reader.ReadListString(2400000, !leadingFlag); break;
                    case 81: this.CombatEventResponse = reader.ReadValueBitEnum<StaticDefineList.CombatEventResponse>(0x80000, !leadingFlag); break;
                    case 82: this.StackEntity = reader.ReadValueBitEnum<StaticDefineList.StackEntity>(0x30000, !leadingFlag); break;
                    case 83: this.Stack = reader.ReadValueBitEnum<StaticDefineList.StackType>(0x80003, !leadingFlag); break;
                    case 84: this.StackGroup = reader.ReadValueBitEnum<StaticDefineList.ModStackGroup>(0x80003, !leadingFlag); break;
                    case 85: this.StackGroupPending = reader.ReadValueBitEnum<StaticDefineList.ModStackGroup>(0x80000, !leadingFlag); break;
                    case 86: this.ContinuingFXAsLocation = reader.ReadValueBit(0x10000, !leadingFlag); break;
                    case 87: this.Personal = reader.ReadValueBit(0x10001, !leadingFlag); break;
                    case 88: this.EnhancementExtension = reader.ReadValueBit(0x10002, !leadingFlag); break;
                    // Index 89 always throws; no member between EnhancementExtension and
                    // PerModDamageExtension can be set.
                    case 89: throw new InvalidOperationException("cannot serialize EnhancementExtendDef");
                    case 90: this.PerModDamageExtension = reader.ReadValueBit(0x10003, !leadingFlag); break;
                    case 91: this.IgnoreFirstTick = reader.ReadValueBit(0x10004, !leadingFlag); break;
                    case 92: this.ReplaceKeepsTimer = reader.ReadValueBit(0x10005, !leadingFlag); break;
                    case 93: this.ChanceNormalized = reader.ReadValueBit(0x10006, !leadingFlag); break;
                    case 94: this.CancelOnChance = reader.ReadValueBit(0x10007, !leadingFlag); break;
                    case 95: this.SurviveTargetDeath = reader.ReadValueBit(0x10000, !leadingFlag); break;
                    case 96: this.KeepWhenImmune = reader.ReadValueBit(0x10001, !leadingFlag); break;
                    case 97: this.IgnoreAttribModExpire = reader.ReadValueBit(0x10002, !leadingFlag); break;
                    case 98: this.AutoDescDisabled = reader.ReadValueBit(0x10003, !leadingFlag); break;
                    case 99: this.AutoDescMessageOnly = reader.ReadValueBit(0x10004, !leadingFlag); break;
                    case 100: this.IgnoredDuringPVP = reader.ReadValueBit(0x10005, !leadingFlag); break;
                    case 101: this.PowerInstanceStacking = reader.ReadValueBit(0x10006, !leadingFlag); break;
                    case 102: this.ProcessOfflineTimeOnLogin = reader.ReadValueBit(0x10007, !leadingFlag); break;
                    case 103: this.UIShowSpecial = reader.ReadValueBit(0x10000, !leadingFlag); break;
                    case 104: this.NotifyGameEventOnApplication = reader.ReadValueBit(0x10001, !leadingFlag); break;
                    case 105: this.IncludeInEstimatedDamage = reader.ReadValueBit(0x10002, !leadingFlag); break;
                    case 106: this.Forever = reader.ReadValueBit(0x10003, !leadingFlag); break;
                    case 107: this.HasContinuingFX = reader.ReadValueBit(0x10004, !leadingFlag); break;
                    // Indexes 108 to 113 are the server-only flags, and each one checks IsServer
                    // first.
                    case 108:
                    {
                        if (!reader.IsServer) throw new FormatException("got field HasAnimFX, but reader is not a server");
                        this.HasAnimFX = reader.ReadValueBit(0x10005, !leadingFlag);
                        break;
                    }
                    case 109:
                    {
                        if (!reader.IsServer) throw new FormatException("got field SaveApplyStrengths, but reader is not a server");
                        this.SaveApplyStrengths = reader.ReadValueBit(0x10006, !leadingFlag);
                        break;
                    }
                    case 110:
                    {
                        if (!reader.IsServer) throw new FormatException("got field EntCreateSaveApplyStrengths, but reader is not a server");
                        this.EntCreateSaveApplyStrengths = reader.ReadValueBit(0x10007, !leadingFlag);
                        break;
                    }
                    case 111:
                    {
                        if (!reader.IsServer) throw new FormatException("got field SaveSourceDetails, but reader is not a server");
                        this.SaveSourceDetails = reader.ReadValueBit(0x10000, !leadingFlag);
                        break;
                    }
                    case 112:
                    {
                        if (!reader.IsServer) throw new FormatException("got field SaveHue, but reader is not a server");
                        this.SaveHue = reader.ReadValueBit(0x10001, !leadingFlag);
                        break;
                    }
                    case 113:
                    {
                        if (!reader.IsServer) throw new FormatException("got field PowerIconCFX, but reader is not a server");
                        this.PowerIconCFX = reader.ReadValueBit(0x10002, !leadingFlag);
                        break;
                    }
                    case 114: this.AttribLinkToSource = reader.ReadValueBit(0x10003, !leadingFlag); break;
                    case 115: this.AffectsOnlyOnFirstModTick = reader.ReadValueBit(0x10004, !leadingFlag); break;
                    // Index 116 is the lone server-only flag outside the 108 to 113 run.
                    case 116:
                    {
                        if (!reader.IsServer) throw new FormatException("got field DeactivationLeavesMod, but reader is not a server");
                        this.DeactivationLeavesMod = reader.ReadValueBit(0x10005, !leadingFlag);
                        break;
                    }
                    case 117: this.AllowDuplicateAnimFXStart = reader.ReadValueBit(0x10006, !leadingFlag); break;
                    case 118: this.RefreshAndAddMagnitudeDurationIsAveraged = reader.ReadValueBit(0x10007, !leadingFlag); break;
                    case 119: this.OnlyApplyDamageToShields = reader.ReadValueBit(0x10000, !leadingFlag); break;
                    // Indexes 120 to 123 all throw, so 119 is the last index that sets a member.
                    case 120: throw new InvalidOperationException("cannot serialize Resist");
                    case 121: throw new InvalidOperationException("cannot serialize Strength");
                    case 122: throw new InvalidOperationException("cannot serialize Name");
                    case 123: throw new InvalidOperationException("cannot serialize }");
                    default: throw new InvalidOperationException("cannot serialize unknown field");
                }
            }
        }
        #endregion
    }
}
