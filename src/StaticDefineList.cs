/*
 * Record fields are typed with these enumerations. The writers send them as Int32 or as masked bit
 * fields, and the readers rebuild them with Enum.ToObject, which accepts any number. EnumParser
 * gives their XML text. The example sets CxError.Category to CxErrorCategory.NONE and BlameStatus
 * to (CxErrorBlameStatus)2, a value with no member; ToString writes it as "2", and Enum.Parse
 * reads it back as 2.
 */
namespace Gibbed.StarTrekOnline.Serialization.StaticDefineList
{
    // Only the member names that the records give are here. The name that a new record
    // holds is 0; a value with no name still goes through every form, by its number.
    public enum ActorCritterType
    {
        /// <summary>
        /// FromTemplate also names 0 in EncounterTemplateOverrideType. As separate types the two do
        /// not clash, and each name parses only within its own enum.
        /// </summary>
        FromTemplate = 0,
    }

    public enum AttribAspect
    {
        BasicAbs = 0,
    }

    /// <summary>
    /// With no members, every value, the new-record 0 included, goes out in XML as its number, "0".
    /// </summary>
    public enum AttribType
    {
    }

    public enum BuffSortOrder
    {
        RemainingDur_Descending = 0,
    }

    public enum ChatLogEntryType
    {
        Unknown = 0,
    }

    public enum CombatEvent
    {
    }

    public enum CombatEventResponse
    {
        None = 0,
    }

    public enum CombatTrackerFlag
    {
    }

    public enum CommandServingFlags
    {
    }

    public enum ConditionEvalPriority
    {
        DefaultBehavior = 0,
    }

    public enum ContentAuthorSource
    {
        Cryptic = 0,
    }

    public enum ControlSchemeRegionType
    {
        None = 0,
    }

    public enum CritterWorldSpawnAnimType
    {
    }

    public enum CSVColumnType
    {
        Text = 0,
    }

    public enum CutsceneUIGenActionType
    {
        MessageAndVariable = 0,
    }

    public enum CxErrorBlameStatus
    {
        NOT_BLAMED = 0,
    }

    public enum CxErrorCategory
    {
        /// <summary>
        /// Enum.Parse here is case-sensitive, so the XML text "none" does not match NONE and
        /// throws.
        /// </summary>
        NONE = 0,
    }

    public enum CxErrorFlags
    {
    }

    public enum CxTimeZoneKind
    {
        NONE = 0,
    }

    public enum DamageAlias
    {
        None = 0,
    }

    public enum EffectArea
    {
        Character = 0,
    }

    public enum EffectAreaSort
    {
        Primary_Dist = 0,
    }

    public enum EncounterCritterOverrideType
    {
        FromCritter = 0,
    }

    public enum EncounterDifficulty
    {
    }

    public enum EncounterSharedCritterGroupSource
    {
        Specified = 0,
    }

    public enum EncounterTemplateOverrideType
    {
        FromTemplate = 0,
    }

    public enum EnhancementAttachUnownedType
    {
        Never = 0,
    }

    public enum Fx2BoundsCenterType
    {
        Owner = 0,
    }

    public enum Fx2BoundsShapeType
    {
        Sphere = 0,
    }

    public enum FX2EmitterType
    {
        Particles = 0,
    }

    public enum FX2FilterType
    {
        Any = 0,
    }

    public enum Fx2MaterialTimerSource
    {
        Global = 0,
    }

    public enum FX2ModuleParameterType
    {
        Float = 0,
    }

    public enum FX2ParameterMode
    {
        Literal = 0,
    }

    public enum Fx2RenderMode
    {
        Off = 0,
    }

    public enum Fx2RibbonMode
    {
        Camera_Oriented = 0,
    }

    public enum Fx2SortMode
    {
        None = 0,
    }

    public enum Fx2SplatType
    {
        Box = 0,
    }

    /// <summary>
    /// Every enum here is int-backed, so Convert.ToInt32 in WriteValueInt32Enum holds its whole
    /// range.
    /// </summary>
    public enum GlobalType
    {
        NONE = 0,
    }

    public enum HttpAPI_ConnectionType
    {
        NONE = 0,
    }

    /// <summary>
    /// Without a Flags attribute, ToString gives "NONE" for 0 but a plain number, such as "3", for
    /// any other value.
    /// </summary>
    public enum HttpClientFlags
    {
        NONE = 0,
    }

    public enum InvBagIDs
    {
        None = 0,
    }

    public enum ItemAssignmentCategory
    {
        None = 0,
    }

    public enum ItemAssignmentFailsRequiresReason
    {
        None = 0,
    }

    public enum ItemCategory
    {
        None = 0,
    }

    /// <summary>
    /// Sent through WriteValueBitEnum, a value is masked to the field width on write and again on
    /// read. A width of 2 keeps 0 to 3, so 5 is stored and read as 1.
    /// </summary>
    public enum ItemQuality
    {
    }

    public enum MapIconInfoType
    {
        None = 0,
    }

    public enum MatchMapLeaveAutoTeamState
    {
        SystemError = 0,
    }

    public enum MatchMapVoteKickState
    {
        SystemError = 0,
    }

    public enum MDEShowCount
    {
        Normal = 0,
    }

    public enum MissionCountUpdateNotify
    {
        Default = 0,
    }

    public enum MissionInOutDisplay
    {
        None = 0,
    }

    public enum MissionLevelType
    {
        Specified = 0,
    }

    public enum MissionLockoutType
    {
        None = 0,
    }

    public enum MissionObjectiveTag
    {
    }

    public enum MissionPlayType
    {
        Untyped = 0,
    }

    public enum MissionRequestGrantType
    {
        None = 0,
    }

    public enum MissionReturnType
    {
        None = 0,
    }

    public enum MissionShareableType
    {
        Auto = 0,
    }

    public enum MissionTag
    {
    }

    public enum MissionType
    {
        Normal = 0,
    }

    public enum MissionUIType
    {
        None = 0,
    }

    public enum MissionWaypointUIStyle
    {
        None = 0,
    }

    public enum ModHitTest
    {
        Hit = 0,
    }

    public enum ModStackGroup
    {
        None = 0,
    }

    public enum ModTarget
    {
    }

    public enum ModType
    {
        None = 0,
    }

    public enum MTCostumeListReferenceType
    {
        NONE = 0,
    }

    public enum NotifyType
    {
    }

    public enum PCColorLink
    {
        None = 0,
    }

    public enum PersonalEndeavorPowerStrengthUIRowType
    {
        Empty = 0,
    }

    public enum PetContactType
    {
        AlwaysPropSlot = 0,
    }

    public enum PlayerNotifyAudioMode
    {
        Off = 0,
    }

    public enum PowerActivateRules
    {
        None = 0,
    }

    public enum PowerActivationUpdateLocationTime
    {
        Default = 0,
    }

    /// <summary>
    /// Empty like several enums here, so reading it from XML needs numeric text such as "0"; no
    /// name parses.
    /// </summary>
    public enum PowerAITags
    {
    }

    public enum PowerCategories
    {
    }

    public enum PowerCoherentIcon
    {
        Default = 0,
    }

    public enum PowerEnterCombatType
    {
        Default = 0,
    }

    public enum PowerInterruption
    {
    }

    public enum PowerMode
    {
    }

    public enum PowerPurpose
    {
        Uncategorized = 0,
    }

    public enum PowerReloadType
    {
        None = 0,
    }

    public enum PowerRequireValidTarget
    {
        Default = 0,
    }

    public enum PowerSpecialization
    {
        None = 0,
    }

    public enum PowerType
    {
        Combo = 0,
    }

    public enum RenderingHacks
    {
        /// <summary>
        /// REHA_NONE is the only name, so it is the XML text of 0; every other value goes out as
        /// its number.
        /// </summary>
        REHA_NONE = 0,
    }

    public enum RewardGroup
    {
        None = 0,
    }

    public enum Sensitivity
    {
    }

    public enum ShaderGraphFeatures
    {
        /// <summary>
        /// Member names such as SM20_PLUS are the exact XML text. Renaming one changes what
        /// EnumParser writes and stops text holding the old name from parsing.
        /// </summary>
        SM20_PLUS = 0,
    }

    public enum ShardIntervalTimingMode
    {
        Off = 0,
    }

    public enum StackEntity
    {
        Source = 0,
    }

    public enum StackType
    {
        Stack = 0,
    }

    public enum TargetTracking
    {
        Full = 0,
    }

    public enum TargetVisibility
    {
        LineOfSight = 0,
    }

    /// <summary>
    /// A member added here changes only the XML text of its own number; the stored number stays the
    /// same in both binary forms.
    /// </summary>
    public enum TeamSizeFlags
    {
    }

    public enum TutorialScreenRegion
    {
    }

    public enum WorldDirectorVolumeSpawnFilterType
    {
        /// <summary>
        /// Require is 0, so a new record's field goes out in XML as "Require".
        /// </summary>
        Require = 0,
    }
}
