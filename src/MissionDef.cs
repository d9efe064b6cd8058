/*
 * Holds one mission definition and moves it between three forms: a DataContract representation, a
 * sequential binary file read and written through IFileReader and IFileWriter, and an index-tagged
 * packet stream read through IPacketReader. Enum fields are stored as StaticDefineList enums and
 * reach the DataContract only through string wrapper properties built on EnumParser. The
 * constructor and the OnDeserializing and OnSerialized callbacks keep every list field non-null,
 * while OnSerializing nulls the empty ones for the length of a DataContract write. Serialize and
 * the file Deserialize share one field order and the same IsServer gates, whereas the packet
 * reader takes fields in any order and checks the server gate per field.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;
using Gibbed.StarTrekOnline.Serialization.StaticDefineList;
using Gibbed.Cryptic.FileFormats;
using Gibbed.Cryptic.FileFormats.Serialization;

namespace Gibbed.StarTrekOnline.Serialization
{
    [DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public partial class MissionDef : IStructure
    {
        /// <summary>
        /// Order 2 is also this field's index in the packet reader's switch, and the same match
        /// between Order and packet index holds for every member below. In the file format Name is
        /// the first value written and read, ahead of the server-only Scope. EmitDefaultValue=false
        /// drops it from DataContract output while it is null.
        /// </summary>
        [DataMember(Name = "Name", Order = 2, EmitDefaultValue = false)]
        public System.String Name;

        /// <summary>
        /// Server-only: Serialize writes it and the file Deserialize reads it only when IsServer is
        /// true, and the packet reader throws FormatException for index 3 on a non-server reader.
        /// After a client read it keeps its prior value, which is null on a newly constructed
        /// object.
        /// </summary>
        [DataMember(Name = "Scope", Order = 3, EmitDefaultValue = false)]
        public System.String Scope;

        /// <summary>
        /// Written with WriteValueCurrentFile and read with ReadValueCurrentFile rather than the
        /// plain string calls, so any change to how this field is stored has to touch that pair on
        /// both sides; packet index 4.
        /// </summary>
        [DataMember(Name = "FileName", Order = 4, EmitDefaultValue = false)]
        public System.String FileName;

        /// <summary>
        /// Int32 written with WriteValueInt32. EmitDefaultValue=false makes the DataContract
        /// serializer omit it when it equals the CLR default of 0; the serializer compares against
        /// that default, not against the DefaultValue attribute.
        /// </summary>
        [DefaultValue(0), DataMember(Name = "Version", Order = 5, EmitDefaultValue = false)]
        public System.Int32 Version;

        /// <summary>
        /// Server-only float array; WriteArrayFloat and both ReadArrayFloat calls pass the same
        /// count argument 2. It is an array, not a List, so ConstructLists never creates it and it
        /// stays null until a reader or caller assigns it.
        /// </summary>
        [DataMember(Name = "editorPos", Order = 6, EmitDefaultValue = false)]
        public System.Single[] editorPos;

        /// <summary>
        /// Held as a string but written with WriteValueReference and read with ReadValueReference,
        /// the same pair used by Category, ContactForOfferVO, MiniContactForUI and QueueToJoin; the
        /// DataContract treats it as an ordinary string.
        /// </summary>
        [DataMember(Name = "parentDef", Order = 7, EmitDefaultValue = false)]
        public System.String parentDef;

        /// <summary>
        /// Plain string at packet index 8, written straight after parentDef and before the
        /// missionType enum in the file sequence.
        /// </summary>
        [DataMember(Name = "genesisZonemap", Order = 8, EmitDefaultValue = false)]
        public System.String genesisZonemap;

        /// <summary>
        /// Carries no DataMember: the DataContract sees it only as the string property
        /// __wrapper_missionType with Order 9, while both binary paths move it as an Int32 enum
        /// between genesisZonemap and ObjectiveMap. A new object starts with the enum's zero value.
        /// </summary>
        public StaticDefineList.MissionType missionType;

        /// <summary>
        /// Created as an empty list by the constructor. ClearLists turns it into null only if it is
        /// empty, just before a DataContract write, so EmitDefaultValue=false leaves it out;
        /// OnSerialized then assigns a new empty list. The binary calls pass 2400000 on both the
        /// write and the read, the same argument every list field here uses.
        /// </summary>
        [DataMember(Name = "ObjectiveMap", Order = 10, EmitDefaultValue = false, IsRequired = false)]
        public System.Collections.Generic.List<MissionMap> ObjectiveMap;

        /// <summary>
        /// Plain string at packet index 11, read and written right after the ObjectiveMap list.
        /// </summary>
        [DataMember(Name = "JournalMap", Order = 11, EmitDefaultValue = false)]
        public System.String JournalMap;

        /// <summary>
        /// Single byte moved with WriteValueByte and ReadValueByte; the DataContract Name repeats
        /// the field name character for character, so renaming the field without keeping Name would
        /// change the serialized element name.
        /// </summary>
        [DefaultValue(0), DataMember(Name = "ObjecitveMapsIncludesAllStaticMaps", Order = 12, EmitDefaultValue = false)]
        public System.Byte ObjecitveMapsIncludesAllStaticMaps;

        /// <summary>
        /// Plain string at packet index 13; it is unrelated in storage to ReturnType, the enum
        /// written much later in the sequence.
        /// </summary>
        [DataMember(Name = "ReturnMap", Order = 13, EmitDefaultValue = false)]
        public System.String ReturnMap;

        /// <summary>
        /// Nested structure written with WriteValueStructure and the flag true; ReadValueStructure
        /// receives the same true in both readers, and that flag has to stay paired for this field.
        /// </summary>
        [DataMember(Name = "WarpToMissionDoor", Order = 14, EmitDefaultValue = false)]
        public MissionMapWarpData WarpToMissionDoor;

        /// <summary>
        /// Reference-style string moved with WriteValueReference and ReadValueReference; in the
        /// DataContract it is a plain string omitted while null.
        /// </summary>
        [DataMember(Name = "Category", Order = 15, EmitDefaultValue = false)]
        public System.String Category;

        /// <summary>
        /// String list that starts empty from the constructor; in the binary format it is written
        /// unconditionally, so client and server data both carry it.
        /// </summary>
        [DataMember(Name = "OpenMissionVolume", Order = 16, EmitDefaultValue = false, IsRequired = false)]
        public System.Collections.Generic.List<System.String> OpenMissionVolume;

        /// <summary>
        /// Separate string list read and written immediately after OpenMissionVolume; nothing in
        /// this class ties its length to that list's length.
        /// </summary>
        [DataMember(Name = "OpenMissionVolumeWaypointPositionOverride", Order = 17, EmitDefaultValue = false, IsRequired = false)]
        public System.Collections.Generic.List<System.String> OpenMissionVolumeWaypointPositionOverride;

        /// <summary>
        /// Byte at packet index 18; omitted from DataContract output when 0.
        /// </summary>
        [DefaultValue(0), DataMember(Name = "OpenMission_IsHotspot", Order = 18, EmitDefaultValue = false)]
        public System.Byte OpenMission_IsHotspot;

        /// <summary>
        /// Byte that follows OpenMission_IsHotspot in every ordering used here; packet index 19,
        /// omitted from DataContract output at 0.
        /// </summary>
        [DefaultValue(0), DataMember(Name = "OpenMission_ShowHotspotInNeighborhood", Order = 19, EmitDefaultValue = false)]
        public System.Byte OpenMission_ShowHotspotInNeighborhood;

        /// <summary>
        /// No DataMember; reaches the DataContract as the string __wrapper_HotspotUIStyle with
        /// Order 20, and both binary paths write it as an Int32 enum between the two hotspot flags
        /// and the texture names.
        /// </summary>
        public StaticDefineList.MissionWaypointUIStyle HotspotUIStyle;

        /// <summary>
        /// String at packet index 21, written just after the HotspotUIStyle enum.
        /// </summary>
        [DataMember(Name = "HotspotMapSymbolTexName", Order = 21, EmitDefaultValue = false)]
        public System.String HotspotMapSymbolTexName;

        /// <summary>
        /// String at packet index 22, always read and written directly after
        /// HotspotMapSymbolTexName.
        /// </summary>
        [DataMember(Name = "HotspotTrackerIconTexName", Order = 22, EmitDefaultValue = false)]
        public System.String HotspotTrackerIconTexName;

        /// <summary>
        /// String at packet index 23; the matching display text is the separate TeamUpDisplayName
        /// structure that follows it.
        /// </summary>
        [DataMember(Name = "TeamUpName", Order = 23, EmitDefaultValue = false)]
        public System.String TeamUpName;

        /// <summary>
        /// DisplayMessage structure. Like every DisplayMessage-family field in this class it passes
        /// false as the structure flag, where other structure types pass true; readers use the same
        /// flag per field.
        /// </summary>
        [DataMember(Name = "TeamUpDisplayName", Order = 24, EmitDefaultValue = false)]
        public DisplayMessage TeamUpDisplayName;

        /// <summary>
        /// Server-only structure written with the flag true in the same IsServer block as Comments;
        /// a client read skips it, so it stays null on a new object.
        /// </summary>
        [DataMember(Name = "MissionTemplate", Order = 25, EmitDefaultValue = false)]
        public MissionTemplate MissionTemplate;

        /// <summary>
        /// Server-only string. Order 27 is not used by any member, and receiving packet index 27
        /// throws instead of assigning anything.
        /// </summary>
        [DataMember(Name = "Comments", Order = 26, EmitDefaultValue = false)]
        public System.String Comments;

        /// <summary>
        /// First of five sound strings at packet indices 28 to 32, written one after another
        /// outside any IsServer block, so client data includes all five.
        /// </summary>
        [DataMember(Name = "SoundOnContactOffer", Order = 28, EmitDefaultValue = false)]
        public System.String SoundOnContactOffer;

        /// <summary>
        /// Second sound string, packet index 29, always between SoundOnContactOffer and
        /// SoundCombat.
        /// </summary>
        [DataMember(Name = "SoundOnStart", Order = 29, EmitDefaultValue = false)]
        public System.String SoundOnStart;

        /// <summary>
        /// Third sound string, packet index 30.
        /// </summary>
        [DataMember(Name = "SoundCombat", Order = 30, EmitDefaultValue = false)]
        public System.String SoundCombat;

        /// <summary>
        /// Fourth sound string, packet index 31.
        /// </summary>
        [DataMember(Name = "SoundAmbient", Order = 31, EmitDefaultValue = false)]
        public System.String SoundAmbient;

        /// <summary>
        /// Last of the five sound strings, packet index 32; the message structures start
        /// immediately after it.
        /// </summary>
        [DataMember(Name = "SoundOnComplete", Order = 32, EmitDefaultValue = false)]
        public System.String SoundOnComplete;

        /// <summary>
        /// Starts a run of seven message structures at packet indices 33 to 39, all moved with the
        /// structure flag false and none of them server-gated.
        /// </summary>
        [DataMember(Name = "DisplayNameMsg", Order = 33, EmitDefaultValue = false)]
        public DisplayMessage DisplayNameMsg;

        /// <summary>
        /// DisplayMessage with flag false, packet index 34.
        /// </summary>
        [DataMember(Name = "uiStringMsg", Order = 34, EmitDefaultValue = false)]
        public DisplayMessage uiStringMsg;

        /// <summary>
        /// The only DisplayMessageWithVO field in the class; it still uses the flag false like the
        /// DisplayMessage fields around it.
        /// </summary>
        [DataMember(Name = "detailStringMsg", Order = 35, EmitDefaultValue = false)]
        public DisplayMessageWithVO detailStringMsg;

        /// <summary>
        /// DisplayMessage with flag false, packet index 36.
        /// </summary>
        [DataMember(Name = "summaryMsg", Order = 36, EmitDefaultValue = false)]
        public DisplayMessage summaryMsg;

        /// <summary>
        /// DisplayMessage with flag false, packet index 37.
        /// </summary>
        [DataMember(Name = "failureMsg", Order = 37, EmitDefaultValue = false)]
        public DisplayMessage failureMsg;

        /// <summary>
        /// DisplayMessage with flag false, packet index 38.
        /// </summary>
        [DataMember(Name = "failReturnMsg", Order = 38, EmitDefaultValue = false)]
        public DisplayMessage failReturnMsg;

        /// <summary>
        /// Last of the seven message structures, packet index 39, flag false.
        /// </summary>
        [DataMember(Name = "splatDisplayMsg", Order = 39, EmitDefaultValue = false)]
        public DisplayMessage splatDisplayMsg;

        /// <summary>
        /// Reference-style string moved with WriteValueReference and ReadValueReference, packet
        /// index 40.
        /// </summary>
        [DataMember(Name = "ContactForOfferVO", Order = 40, EmitDefaultValue = false)]
        public System.String ContactForOfferVO;

        /// <summary>
        /// Reference-style string, packet index 41, paired in order with ContactForOfferVO.
        /// </summary>
        [DataMember(Name = "MiniContactForUI", Order = 41, EmitDefaultValue = false)]
        public System.String MiniContactForUI;

        /// <summary>
        /// Plain string, packet index 42, written through WriteValueString unlike the two reference
        /// fields before it.
        /// </summary>
        [DataMember(Name = "SplatFX", Order = 42, EmitDefaultValue = false)]
        public System.String SplatFX;

        /// <summary>
        /// List of MissionDisplayOverride structures, written for every writer; nulled by
        /// ClearLists only while empty.
        /// </summary>
        [DataMember(Name = "MissionDisplayOverride", Order = 43, EmitDefaultValue = false, IsRequired = false)]
        public System.Collections.Generic.List<MissionDisplayOverride> MissionDisplayOverride;

        /// <summary>
        /// List of MissionMapVariableDisplay structures directly after MissionDisplayOverride; same
        /// list argument 2400000 on write and read.
        /// </summary>
        [DataMember(Name = "MapVariableDisplay", Order = 44, EmitDefaultValue = false, IsRequired = false)]
        public System.Collections.Generic.List<MissionMapVariableDisplay> MapVariableDisplay;

        /// <summary>
        /// String at packet index 45; Order 46 has no member and packet index 46 throws.
        /// </summary>
        [DataMember(Name = "IconName", Order = 45, EmitDefaultValue = false)]
        public System.String IconName;

        /// <summary>
        /// No DataMember; exposed as __wrapper_LevelType with Order 47. Orders 46 and 48 on either
        /// side have no member, and those packet indices throw.
        /// </summary>
        public StaticDefineList.MissionLevelType LevelType;

        /// <summary>
        /// Int32 written after the LevelType enum; Order 50 has no member, and packet index 50
        /// throws.
        /// </summary>
        [DefaultValue(0), DataMember(Name = "Level", Order = 49, EmitDefaultValue = false)]
        public System.Int32 Level;

        /// <summary>
        /// String at packet index 51, written between Level and LevelClamp.
        /// </summary>
        [DataMember(Name = "MapVariableForLevel", Order = 51, EmitDefaultValue = false)]
        public System.String MapVariableForLevel;

        /// <summary>
        /// Structure moved with the flag true on both sides, packet index 52.
        /// </summary>
        [DataMember(Name = "LevelClamp", Order = 52, EmitDefaultValue = false)]
        public MissionLevelClamp LevelClamp;

        /// <summary>
        /// String at packet index 53.
        /// </summary>
        [DataMember(Name = "EventName", Order = 53, EmitDefaultValue = false)]
        public System.String EventName;

        /// <summary>
        /// Int32 kept apart from MinLevel (Order 117); both are omitted from DataContract output at
        /// 0.
        /// </summary>
        [DefaultValue(0), DataMember(Name = "MinLevelOverride", Order = 54, EmitDefaultValue = false)]
        public System.Int32 MinLevelOverride;

        /// <summary>
        /// Int32 at packet index 55; 0 is omitted from DataContract output.
        /// </summary>
        [DefaultValue(0), DataMember(Name = "SuggestedTeamSize", Order = 55, EmitDefaultValue = false)]
        public System.Int32 SuggestedTeamSize;

        /// <summary>
        /// Byte at packet index 56, written right after SuggestedTeamSize.
        /// </summary>
        [DefaultValue(0), DataMember(Name = "ScalesForTeamSize", Order = 56, EmitDefaultValue = false)]
        public System.Byte ScalesForTeamSize;

        /// <summary>
        /// Int32; Order 58 has no member, and packet index 58 throws.
        /// </summary>
        [DefaultValue(0), DataMember(Name = "TimeToComplete", Order = 57, EmitDefaultValue = false)]
        public System.Int32 TimeToComplete;

        /// <summary>
        /// Same ShardIntervalTimingMode type as IntervalMode but a separate value; exposed to the
        /// DataContract through __wrapper_IntervalModeTimeout with Order 59.
        /// </summary>
        public StaticDefineList.ShardIntervalTimingMode IntervalModeTimeout;

        /// <summary>
        /// Server-only string that opens an IsServer group with OpenMissionGrants, RequiresBlock
        /// and DisableInteractionBlock. Packet index 61, just after it, has no member and throws.
        /// </summary>
        [DataMember(Name = "GrantOnMap", Order = 60, EmitDefaultValue = false)]
        public System.String GrantOnMap;

        /// <summary>
        /// Server-only string list; after a client read it remains the empty list created by the
        /// constructor.
        /// </summary>
        [DataMember(Name = "OpenMissionGrants", Order = 62, EmitDefaultValue = false, IsRequired = false)]
        public System.Collections.Generic.List<System.String> OpenMissionGrants;

        /// <summary>
        /// Server-only Expression moved with the flag true; packet index 64 after it has no member
        /// and throws.
        /// </summary>
        [DataMember(Name = "RequiresBlock", Order = 63, EmitDefaultValue = false)]
        public Expression RequiresBlock;

        /// <summary>
        /// Server-only Expression that closes the first condition group; packet index 66 has no
        /// member and throws.
        /// </summary>
        [DataMember(Name = "DisableInteractionBlock", Order = 65, EmitDefaultValue = false)]
        public Expression DisableInteractionBlock;

        /// <summary>
        /// Written for every writer although it sits between two server-only groups, so on a client
        /// stream the value after IntervalModeTimeout is this message.
        /// </summary>
        [DataMember(Name = "disableInteractionMsg", Order = 67, EmitDefaultValue = false)]
        public DisplayMessage disableInteractionMsg;

        /// <summary>
        /// First of three server-only Expressions read and written as one IsServer block.
        /// </summary>
        [DataMember(Name = "MapRequiresBlock", Order = 68, EmitDefaultValue = false)]
        public Expression MapRequiresBlock;

        /// <summary>
        /// Second server-only Expression of that block, packet index 69.
        /// </summary>
        [DataMember(Name = "MapSuccessBlock", Order = 69, EmitDefaultValue = false)]
        public Expression MapSuccessBlock;

        /// <summary>
        /// Third server-only Expression, packet index 70; the activity lists after it are written
        /// for every writer.
        /// </summary>
        [DataMember(Name = "MapFailureBlock", Order = 70, EmitDefaultValue = false)]
        public Expression MapFailureBlock;

        /// <summary>
        /// String list at packet index 71; kept separate from RequiresActivityOr, with no code here
        /// combining them.
        /// </summary>
        [DataMember(Name = "RequiresActivityAnd", Order = 71, EmitDefaultValue = false, IsRequired = false)]
        public System.Collections.Generic.List<System.String> RequiresActivityAnd;

        /// <summary>
        /// String list at packet index 72, always directly after RequiresActivityAnd.
        /// </summary>
        [DataMember(Name = "RequiresActivityOr", Order = 72, EmitDefaultValue = false, IsRequired = false)]
        public System.Collections.Generic.List<System.String> RequiresActivityOr;

        /// <summary>
        /// String at packet index 73.
        /// </summary>
        [DataMember(Name = "RelatedEvent", Order = 73, EmitDefaultValue = false)]
        public System.String RelatedEvent;

        /// <summary>
        /// Int32; Order 75 has no member, and packet index 75 throws.
        /// </summary>
        [DefaultValue(0), DataMember(Name = "GearRatingMin", Order = 74, EmitDefaultValue = false)]
        public System.Int32 GearRatingMin;

        /// <summary>
        /// Int32; Order 77 has no member, and packet index 77 throws.
        /// </summary>
        [DefaultValue(0), DataMember(Name = "GearRatingMax", Order = 76, EmitDefaultValue = false)]
        public System.Int32 GearRatingMax;

        /// <summary>
        /// Byte; Order 79 has no member, and packet index 79 throws.
        /// </summary>
        [DefaultValue(0), DataMember(Name = "CanRepeat", Order = 78, EmitDefaultValue = false)]
        public System.Byte CanRepeat;

        /// <summary>
        /// Exposed to the DataContract as __wrapper_IntervalMode with Order 80; both binary paths
        /// write it as an Int32 enum after CanRepeat.
        /// </summary>
        public StaticDefineList.ShardIntervalTimingMode IntervalMode;

        /// <summary>
        /// Int32 at packet index 81, written before IntervalSequenceNumber.
        /// </summary>
        [DefaultValue(0), DataMember(Name = "IntervalSequenceCount", Order = 81, EmitDefaultValue = false)]
        public System.Int32 IntervalSequenceCount;

        /// <summary>
        /// Int32 at packet index 82.
        /// </summary>
        [DefaultValue(0), DataMember(Name = "IntervalSequenceNumber", Order = 82, EmitDefaultValue = false)]
        public System.Int32 IntervalSequenceNumber;

        /// <summary>
        /// String at packet index 83, the last of the interval settings.
        /// </summary>
        [DataMember(Name = "IntervalRandomSeed", Order = 83, EmitDefaultValue = false)]
        public System.String IntervalRandomSeed;

        /// <summary>
        /// Single moved with WriteValueFloat and ReadValueFloat; omitted from DataContract output
        /// when it is 0.0.
        /// </summary>
        [DefaultValue(0), DataMember(Name = "RepeatCooldownHours", Order = 84, EmitDefaultValue = false)]
        public System.Single RepeatCooldownHours;

        /// <summary>
        /// Single at packet index 85, directly after RepeatCooldownHours.
        /// </summary>
        [DefaultValue(0), DataMember(Name = "RepeatCooldownHoursFromStart", Order = 85, EmitDefaultValue = false)]
        public System.Single RepeatCooldownHoursFromStart;

        /// <summary>
        /// Byte at packet index 86.
        /// </summary>
        [DefaultValue(0), DataMember(Name = "RepeatCooldownBlockTime", Order = 86, EmitDefaultValue = false)]
        public System.Byte RepeatCooldownBlockTime;

        /// <summary>
        /// Int32 at packet index 87.
        /// </summary>
        [DefaultValue(0), DataMember(Name = "RepeatCooldownCount", Order = 87, EmitDefaultValue = false)]
        public System.Int32 RepeatCooldownCount;

        /// <summary>
        /// Byte at packet index 88.
        /// </summary>
        [DefaultValue(0), DataMember(Name = "CooldownOnlyOnSuccess", Order = 88, EmitDefaultValue = false)]
        public System.Byte CooldownOnlyOnSuccess;

        /// <summary>
        /// Byte; Order 90 has no member, and packet index 90 throws.
        /// </summary>
        [DefaultValue(0), DataMember(Name = "NeedsReturn", Order = 89, EmitDefaultValue = false)]
        public System.Byte NeedsReturn;

        /// <summary>
        /// No DataMember. Both binary paths treat it as server-only, but its DataContract wrapper
        /// (Order 91) has no such gate.
        /// </summary>
        public StaticDefineList.MissionLockoutType lockoutType;

        /// <summary>
        /// Server-only structure with flag true; Order 93 has no member, and packet index 93
        /// throws.
        /// </summary>
        [DataMember(Name = "Parameters", Order = 92, EmitDefaultValue = false)]
        public MissionDefParams Parameters;

        /// <summary>
        /// Server-only condition structure with flag true, packet index 94.
        /// </summary>
        [DataMember(Name = "SuccessWhen", Order = 94, EmitDefaultValue = false)]
        public MissionEditCond SuccessWhen;

        /// <summary>
        /// Server-only condition structure, packet index 95.
        /// </summary>
        [DataMember(Name = "FailureWhen", Order = 95, EmitDefaultValue = false)]
        public MissionEditCond FailureWhen;

        /// <summary>
        /// Server-only condition structure, packet index 96; the five action lists follow in the
        /// same IsServer block.
        /// </summary>
        [DataMember(Name = "ResetWhen", Order = 96, EmitDefaultValue = false)]
        public MissionEditCond ResetWhen;

        /// <summary>
        /// Server-only list of action structures; on a client read it stays as the list already
        /// there, an empty one for a new object.
        /// </summary>
        [DataMember(Name = "OnStartAction", Order = 97, EmitDefaultValue = false, IsRequired = false)]
        public System.Collections.Generic.List<WorldGameActionProperties> OnStartAction;

        /// <summary>
        /// Server-only action list, packet index 98.
        /// </summary>
        [DataMember(Name = "OnSuccessAction", Order = 98, EmitDefaultValue = false, IsRequired = false)]
        public System.Collections.Generic.List<WorldGameActionProperties> OnSuccessAction;

        /// <summary>
        /// Server-only action list, packet index 99.
        /// </summary>
        [DataMember(Name = "OnFailureAction", Order = 99, EmitDefaultValue = false, IsRequired = false)]
        public System.Collections.Generic.List<WorldGameActionProperties> OnFailureAction;

        /// <summary>
        /// Server-only action list, packet index 100.
        /// </summary>
        [DataMember(Name = "OnReturnAction", Order = 100, EmitDefaultValue = false, IsRequired = false)]
        public System.Collections.Generic.List<WorldGameActionProperties> OnReturnAction;

        /// <summary>
        /// Last server-only action list of its group, packet index 101.
        /// </summary>
        [DataMember(Name = "OnDropAction", Order = 101, EmitDefaultValue = false, IsRequired = false)]
        public System.Collections.Generic.List<WorldGameActionProperties> OnDropAction;

        /// <summary>
        /// Written for every writer between two server-only groups; structure flag true.
        /// </summary>
        [DataMember(Name = "OpenMissionAcquiredCustomNotification", Order = 102, EmitDefaultValue = false)]
        public WorldSendNotificationActionProperties OpenMissionAcquiredCustomNotification;

        /// <summary>
        /// Server-only list that opens the group of five override lists at packet indices 103 to
        /// 107.
        /// </summary>
        [DataMember(Name = "InteractableOverrides", Order = 103, EmitDefaultValue = false, IsRequired = false)]
        public System.Collections.Generic.List<InteractableOverride> InteractableOverrides;

        /// <summary>
        /// Server-only override list, packet index 104.
        /// </summary>
        [DataMember(Name = "SpecialDialogOverrides", Order = 104, EmitDefaultValue = false, IsRequired = false)]
        public System.Collections.Generic.List<SpecialDialogOverride> SpecialDialogOverrides;

        /// <summary>
        /// Server-only list whose element type is ActionBlockOverride, although the field name
        /// differs; packet index 105.
        /// </summary>
        [DataMember(Name = "SpecialActionBlockOverrides", Order = 105, EmitDefaultValue = false, IsRequired = false)]
        public System.Collections.Generic.List<ActionBlockOverride> SpecialActionBlockOverrides;

        /// <summary>
        /// Server-only override list, packet index 106.
        /// </summary>
        [DataMember(Name = "MissionOfferOverrides", Order = 106, EmitDefaultValue = false, IsRequired = false)]
        public System.Collections.Generic.List<MissionOfferOverride> MissionOfferOverrides;

        /// <summary>
        /// Last server-only override list, packet index 107.
        /// </summary>
        [DataMember(Name = "ImageMenuItemOverrides", Order = 107, EmitDefaultValue = false, IsRequired = false)]
        public System.Collections.Generic.List<ImageMenuItemOverride> ImageMenuItemOverrides;

        /// <summary>
        /// List whose elements are MissionDef instances, each with its own lists, callbacks and
        /// server-only fields. Written for every writer; Order 109 has no member, and packet index
        /// 109 throws.
        /// </summary>
        [DataMember(Name = "SubMission", Order = 108, EmitDefaultValue = false, IsRequired = false)]
        public System.Collections.Generic.List<MissionDef> SubMission;

        /// <summary>
        /// Server-only list of waypoint structures, written in its own IsServer block right after
        /// SubMission.
        /// </summary>
        [DataMember(Name = "Waypoint", Order = 110, EmitDefaultValue = false, IsRequired = false)]
        public System.Collections.Generic.List<MissionWaypoint> Waypoint;

        /// <summary>
        /// Exposed as __wrapper_ReturnType with Order 111; Int32 enum in both binary paths.
        /// </summary>
        public StaticDefineList.MissionReturnType ReturnType;

        /// <summary>
        /// DisplayMessage with flag false, written for every writer right after ReturnType.
        /// </summary>
        [DataMember(Name = "msgReturnStringMsg", Order = 112, EmitDefaultValue = false)]
        public DisplayMessage msgReturnStringMsg;

        /// <summary>
        /// Server-only Expression that opens a group with TrackedEvents and OpenMissionScoreEvents.
        /// </summary>
        [DataMember(Name = "DiscoverCond", Order = 113, EmitDefaultValue = false)]
        public Expression DiscoverCond;

        /// <summary>
        /// Server-only list of GameEvent structures; TrackedEventsNoSave further down uses the same
        /// element type in a separate list.
        /// </summary>
        [DataMember(Name = "TrackedEvents", Order = 114, EmitDefaultValue = false, IsRequired = false)]
        public System.Collections.Generic.List<GameEvent> TrackedEvents;

        /// <summary>
        /// Server-only list, packet index 115.
        /// </summary>
        [DataMember(Name = "OpenMissionScoreEvents", Order = 115, EmitDefaultValue = false, IsRequired = false)]
        public System.Collections.Generic.List<OpenMissionScoreEvent> OpenMissionScoreEvents;

        /// <summary>
        /// String list at packet index 116, written for every writer.
        /// </summary>
        [DataMember(Name = "ppchProgressionNodes", Order = 116, EmitDefaultValue = false, IsRequired = false)]
        public System.Collections.Generic.List<System.String> ppchProgressionNodes;

        /// <summary>
        /// Int32 at packet index 117; separate from MinLevelOverride.
        /// </summary>
        [DefaultValue(0), DataMember(Name = "MinLevel", Order = 117, EmitDefaultValue = false)]
        public System.Int32 MinLevel;

        /// <summary>
        /// List of AllegianceRef structures at packet index 118.
        /// </summary>
        [DataMember(Name = "RequiredAllegiance", Order = 118, EmitDefaultValue = false, IsRequired = false)]
        public System.Collections.Generic.List<AllegianceRef> RequiredAllegiance;

        /// <summary>
        /// Byte written directly after RequiredAllegiance; omitted from DataContract output at 0.
        /// </summary>
        [DefaultValue(0), DataMember(Name = "RequireAllAllegiances", Order = 119, EmitDefaultValue = false)]
        public System.Byte RequireAllAllegiances;

        /// <summary>
        /// String; Order 121 has no member, and packet index 121 throws.
        /// </summary>
        [DataMember(Name = "RelatedMission", Order = 120, EmitDefaultValue = false)]
        public System.String RelatedMission;

        /// <summary>
        /// Server-only list in its own IsServer block, packet index 122.
        /// </summary>
        [DataMember(Name = "Requests", Order = 122, EmitDefaultValue = false, IsRequired = false)]
        public System.Collections.Generic.List<MissionDefRequest> Requests;

        /// <summary>
        /// Int32 at packet index 123.
        /// </summary>
        [DefaultValue(0), DataMember(Name = "PerkPoints", Order = 123, EmitDefaultValue = false)]
        public System.Int32 PerkPoints;

        /// <summary>
        /// Int32 at packet index 124.
        /// </summary>
        [DefaultValue(0), DataMember(Name = "SortPriority", Order = 124, EmitDefaultValue = false)]
        public System.Int32 SortPriority;

        /// <summary>
        /// Byte at packet index 125.
        /// </summary>
        [DefaultValue(0), DataMember(Name = "IsHandoff", Order = 125, EmitDefaultValue = false)]
        public System.Byte IsHandoff;

        /// <summary>
        /// Byte at packet index 126.
        /// </summary>
        [DefaultValue(0), DataMember(Name = "doNotUncomplete", Order = 126, EmitDefaultValue = false)]
        public System.Byte doNotUncomplete;

        /// <summary>
        /// Byte at packet index 127, the last of three consecutive bytes.
        /// </summary>
        [DefaultValue(0), DataMember(Name = "doNotAllowDrop", Order = 127, EmitDefaultValue = false)]
        public System.Byte doNotAllowDrop;

        /// <summary>
        /// Exposed as __wrapper_Shareable with Order 128; Int32 enum in both binary paths.
        /// </summary>
        public StaticDefineList.MissionShareableType Shareable;

        /// <summary>
        /// Exposed as __wrapper_RequestGrantType with Order 129, written straight after Shareable.
        /// </summary>
        public StaticDefineList.MissionRequestGrantType RequestGrantType;

        /// <summary>
        /// Server-only list in its own IsServer block, packet index 130.
        /// </summary>
        [DataMember(Name = "VariableDefs", Order = 130, EmitDefaultValue = false, IsRequired = false)]
        public System.Collections.Generic.List<WorldVariableDef> VariableDefs;

        /// <summary>
        /// Exposed as __wrapper_AuthorSource with Order 131; Int32 enum in both binary paths.
        /// </summary>
        public StaticDefineList.ContentAuthorSource AuthorSource;

        /// <summary>
        /// Exposed as __wrapper_PlayType with Order 132.
        /// </summary>
        public StaticDefineList.MissionPlayType PlayType;

        /// <summary>
        /// Int32 at packet index 133; omitted from DataContract output at 0.
        /// </summary>
        [DefaultValue(0), DataMember(Name = "UGCProjectID", Order = 133, EmitDefaultValue = false)]
        public System.Int32 UGCProjectID;

        /// <summary>
        /// String at packet index 134.
        /// </summary>
        [DataMember(Name = "RefString", Order = 134, EmitDefaultValue = false)]
        public System.String RefString;

        /// <summary>
        /// DisplayMessageList structure, moved with the flag false like the DisplayMessage fields.
        /// </summary>
        [DataMember(Name = "varMessageList", Order = 135, EmitDefaultValue = false)]
        public DisplayMessageList varMessageList;

        /// <summary>
        /// Server-only Expression with flag true, written together with successTarget.
        /// </summary>
        [DataMember(Name = "successCount", Order = 136, EmitDefaultValue = false)]
        public Expression successCount;

        /// <summary>
        /// Server-only Expression at packet index 137.
        /// </summary>
        [DataMember(Name = "successTarget", Order = 137, EmitDefaultValue = false)]
        public Expression successTarget;

        /// <summary>
        /// Written for every writer, whereas the notify settings after it are in a server-only
        /// group; exposed as __wrapper_ShowCount with Order 138.
        /// </summary>
        public StaticDefineList.MDEShowCount ShowCount;

        /// <summary>
        /// Server-only Int32 at packet index 139.
        /// </summary>
        [DefaultValue(0), DataMember(Name = "NotifyCountEveryMultiple", Order = 139, EmitDefaultValue = false)]
        public System.Int32 NotifyCountEveryMultiple;

        /// <summary>
        /// Server-only in the binary paths; exposed as __wrapper_NotifyOnFirstCount with Order 140.
        /// </summary>
        public StaticDefineList.MissionCountUpdateNotify NotifyOnFirstCount;

        /// <summary>
        /// Server-only in the binary paths; exposed as __wrapper_NotifyOnLastCount with Order 141.
        /// </summary>
        public StaticDefineList.MissionCountUpdateNotify NotifyOnLastCount;

        /// <summary>
        /// Server-only UInt32 moved with WriteValueBit and ReadValueBit, each given (1 &lt;&lt;
        /// 16), which is 65536, a value with only bit 16 set. The writer and every reader have to
        /// pass the same constant.
        /// </summary>
        [DefaultValue(0), DataMember(Name = "isRequired", Order = 142, EmitDefaultValue = false)]
        public System.UInt32 isRequired;

        /// <summary>
        /// Server-only GameEvent list, separate from TrackedEvents, packet index 143.
        /// </summary>
        [DataMember(Name = "TrackedEventsNoSave", Order = 143, EmitDefaultValue = false, IsRequired = false)]
        public System.Collections.Generic.List<GameEvent> TrackedEventsNoSave;

        /// <summary>
        /// Server-only string list, packet index 144.
        /// </summary>
        [DataMember(Name = "TrackedStats", Order = 144, EmitDefaultValue = false, IsRequired = false)]
        public System.Collections.Generic.List<System.String> TrackedStats;

        /// <summary>
        /// Server-only string that closes the notify group.
        /// </summary>
        [DataMember(Name = "TrackedMission", Order = 145, EmitDefaultValue = false)]
        public System.String TrackedMission;

        /// <summary>
        /// Byte written for every writer, packet index 146.
        /// </summary>
        [DefaultValue(0), DataMember(Name = "RefreshCharacterPowersOnComplete", Order = 146, EmitDefaultValue = false)]
        public System.Byte RefreshCharacterPowersOnComplete;

        /// <summary>
        /// Byte at packet index 147.
        /// </summary>
        [DefaultValue(0), DataMember(Name = "OmitFromMissionTracker", Order = 147, EmitDefaultValue = false)]
        public System.Byte OmitFromMissionTracker;

        /// <summary>
        /// Byte; Order 149 has no member, and packet index 149 throws.
        /// </summary>
        [DefaultValue(0), DataMember(Name = "SendStateChangeNotify", Order = 148, EmitDefaultValue = false)]
        public System.Byte SendStateChangeNotify;

        /// <summary>
        /// List of enum values with no DataMember: the DataContract moves it as strings through
        /// __wrapper_MissionTag, while the binary paths use the Int32 enum list calls.
        /// </summary>
        public System.Collections.Generic.List<StaticDefineList.MissionTag> MissionTag;

        /// <summary>
        /// Enum list handled like MissionTag, through __wrapper_ObjectiveTag with Order 151.
        /// </summary>
        public System.Collections.Generic.List<StaticDefineList.MissionObjectiveTag> ObjectiveTag;

        /// <summary>
        /// Exposed as __wrapper_missionUIType with Order 152.
        /// </summary>
        public StaticDefineList.MissionUIType missionUIType;

        /// <summary>
        /// Byte at packet index 153.
        /// </summary>
        [DefaultValue(0), DataMember(Name = "IsTutorialPerk", Order = 153, EmitDefaultValue = false)]
        public System.Byte IsTutorialPerk;

        /// <summary>
        /// Byte at packet index 154.
        /// </summary>
        [DefaultValue(0), DataMember(Name = "OnlyRewardIfScored", Order = 154, EmitDefaultValue = false)]
        public System.Byte OnlyRewardIfScored;

        /// <summary>
        /// Byte at packet index 155; the three place scores follow it.
        /// </summary>
        [DefaultValue(0), DataMember(Name = "OpenMissionScores", Order = 155, EmitDefaultValue = false)]
        public System.Byte OpenMissionScores;

        /// <summary>
        /// Single at packet index 156, the first of three consecutive place scores.
        /// </summary>
        [DefaultValue(0), DataMember(Name = "uFirstPlaceScore", Order = 156, EmitDefaultValue = false)]
        public System.Single uFirstPlaceScore;

        /// <summary>
        /// Single at packet index 157.
        /// </summary>
        [DefaultValue(0), DataMember(Name = "uSecondPlaceScore", Order = 157, EmitDefaultValue = false)]
        public System.Single uSecondPlaceScore;

        /// <summary>
        /// Single at packet index 158.
        /// </summary>
        [DefaultValue(0), DataMember(Name = "uThirdPlaceScore", Order = 158, EmitDefaultValue = false)]
        public System.Single uThirdPlaceScore;

        /// <summary>
        /// Byte at packet index 159.
        /// </summary>
        [DefaultValue(0), DataMember(Name = "UseOpenMissionRewardScale", Order = 159, EmitDefaultValue = false)]
        public System.Byte UseOpenMissionRewardScale;

        /// <summary>
        /// Byte at packet index 160.
        /// </summary>
        [DefaultValue(0), DataMember(Name = "OpenMissionSuccessGrantsScoreboardRewards", Order = 160, EmitDefaultValue = false)]
        public System.Byte OpenMissionSuccessGrantsScoreboardRewards;

        /// <summary>
        /// Byte at packet index 161. Packet index 190 carries the same name in its exception text
        /// but does not assign this field.
        /// </summary>
        [DefaultValue(0), DataMember(Name = "OpenMissionCanGrantFailRewards", Order = 161, EmitDefaultValue = false)]
        public System.Byte OpenMissionCanGrantFailRewards;

        /// <summary>
        /// Byte at packet index 162.
        /// </summary>
        [DefaultValue(0), DataMember(Name = "OpenMissionSuccessGrantsStoredRewards", Order = 162, EmitDefaultValue = false)]
        public System.Byte OpenMissionSuccessGrantsStoredRewards;

        /// <summary>
        /// Byte at packet index 163.
        /// </summary>
        [DefaultValue(0), DataMember(Name = "OpenMissionSuccessLocksStoredRewards", Order = 163, EmitDefaultValue = false)]
        public System.Byte OpenMissionSuccessLocksStoredRewards;

        /// <summary>
        /// Single at packet index 164, the first of four consecutive scale values.
        /// </summary>
        [DefaultValue(0), DataMember(Name = "FirstPlaceScale", Order = 164, EmitDefaultValue = false)]
        public System.Single FirstPlaceScale;

        /// <summary>
        /// Single at packet index 165.
        /// </summary>
        [DefaultValue(0), DataMember(Name = "SecondPlaceScale", Order = 165, EmitDefaultValue = false)]
        public System.Single SecondPlaceScale;

        /// <summary>
        /// Single at packet index 166.
        /// </summary>
        [DefaultValue(0), DataMember(Name = "ThirdPlaceScale", Order = 166, EmitDefaultValue = false)]
        public System.Single ThirdPlaceScale;

        /// <summary>
        /// Single at packet index 167.
        /// </summary>
        [DefaultValue(0), DataMember(Name = "DefaultScale", Order = 167, EmitDefaultValue = false)]
        public System.Single DefaultScale;

        /// <summary>
        /// Single at packet index 168, the first of three decay values.
        /// </summary>
        [DefaultValue(0), DataMember(Name = "uOpenMissionDecayAmt", Order = 168, EmitDefaultValue = false)]
        public System.Single uOpenMissionDecayAmt;

        /// <summary>
        /// Single at packet index 169.
        /// </summary>
        [DefaultValue(0), DataMember(Name = "uOpenMissionDecayRate", Order = 169, EmitDefaultValue = false)]
        public System.Single uOpenMissionDecayRate;

        /// <summary>
        /// Single at packet index 170.
        /// </summary>
        [DefaultValue(0), DataMember(Name = "uOpenMissionDecayMultiplier", Order = 170, EmitDefaultValue = false)]
        public System.Single uOpenMissionDecayMultiplier;

        /// <summary>
        /// Byte at packet index 171.
        /// </summary>
        [DefaultValue(0), DataMember(Name = "SuppressUnreliableOpenRewardErrors", Order = 171, EmitDefaultValue = false)]
        public System.Byte SuppressUnreliableOpenRewardErrors;

        /// <summary>
        /// Exposed as __wrapper_TutorialScreenRegion with Order 172; its wrapper is the only one
        /// whose DefaultValue is null instead of a name.
        /// </summary>
        public StaticDefineList.TutorialScreenRegion TutorialScreenRegion;

        /// <summary>
        /// String list at packet index 173, written for every writer.
        /// </summary>
        [DataMember(Name = "esCooldownClearItems", Order = 173, EmitDefaultValue = false, IsRequired = false)]
        public System.Collections.Generic.List<System.String> esCooldownClearItems;

        /// <summary>
        /// Byte at packet index 174.
        /// </summary>
        [DefaultValue(0), DataMember(Name = "HaltCountWhenNotInProgress", Order = 174, EmitDefaultValue = false)]
        public System.Byte HaltCountWhenNotInProgress;

        /// <summary>
        /// Byte at packet index 175.
        /// </summary>
        [DefaultValue(0), DataMember(Name = "IsTimerVisible", Order = 175, EmitDefaultValue = false)]
        public System.Byte IsTimerVisible;

        /// <summary>
        /// Plain string at packet index 176; nothing here parses or checks it.
        /// </summary>
        [DataMember(Name = "LastUpdated", Order = 176, EmitDefaultValue = false)]
        public System.String LastUpdated;

        /// <summary>
        /// Reference-style string moved with WriteValueReference and ReadValueReference, packet
        /// index 177.
        /// </summary>
        [DataMember(Name = "QueueToJoin", Order = 177, EmitDefaultValue = false)]
        public System.String QueueToJoin;

        /// <summary>
        /// Byte at packet index 178.
        /// </summary>
        [DefaultValue(0), DataMember(Name = "HideRewardsInUI", Order = 178, EmitDefaultValue = false)]
        public System.Byte HideRewardsInUI;

        /// <summary>
        /// Byte at packet index 179.
        /// </summary>
        [DefaultValue(0), DataMember(Name = "ShowSubMissionTimerUI", Order = 179, EmitDefaultValue = false)]
        public System.Byte ShowSubMissionTimerUI;

        /// <summary>
        /// Byte at packet index 180.
        /// </summary>
        [DefaultValue(0), DataMember(Name = "RequireTakeItem", Order = 180, EmitDefaultValue = false)]
        public System.Byte RequireTakeItem;

        /// <summary>
        /// Exposed as __wrapper_EvalPriority with Order 181.
        /// </summary>
        public StaticDefineList.ConditionEvalPriority EvalPriority;

        /// <summary>
        /// Byte at packet index 182.
        /// </summary>
        [DefaultValue(0), DataMember(Name = "MissionIsObsolete", Order = 182, EmitDefaultValue = false)]
        public System.Byte MissionIsObsolete;

        /// <summary>
        /// Exposed as __wrapper_MissionInOutDisplay with Order 183.
        /// </summary>
        public StaticDefineList.MissionInOutDisplay MissionInOutDisplay;

        /// <summary>
        /// List of SubMissionPerkDef structures, the last list in the class and the last one
        /// handled by ClearLists and ConstructLists.
        /// </summary>
        [DataMember(Name = "SubMissionPerk", Order = 184, EmitDefaultValue = false, IsRequired = false)]
        public System.Collections.Generic.List<SubMissionPerkDef> SubMissionPerk;

        /// <summary>
        /// Structure with flag true, written for every writer just before the final server-only
        /// field.
        /// </summary>
        [DataMember(Name = "SubMissionPerkSettings", Order = 185, EmitDefaultValue = false)]
        public SubMissionPerkSettings SubMissionPerkSettings;

        /// <summary>
        /// Server-only and the last value in the file format. Packet indices 187 to 191 after it
        /// have no member and throw.
        /// </summary>
        [DataMember(Name = "GameSpecificData", Order = 186, EmitDefaultValue = false)]
        public GameSpecificMissionDefData GameSpecificData;

        /// <summary>
        /// Exposes missionType to the DataContract as a string. The getter converts with
        /// EnumParser.ToStringValue and the setter parses with FromStringValue, so DataContract
        /// text carries a name while the binary forms carry an Int32. Order 9 places it between
        /// genesisZonemap and ObjectiveMap in the output even though it is declared after every
        /// field. EmitDefaultValue=false drops it only if the getter returns null; the DefaultValue
        /// attribute does not change that.
        /// </summary>
        [DefaultValue("Normal")]
        [DataMember(Name = "missionType", Order = 9, EmitDefaultValue = false)]
        public string __wrapper_missionType
        {
            // Called by the DataContract serializer while writing, after OnSerializing has run; it
            // reads the current enum value each time.
            get
            {
                return EnumParser<MissionType>.ToStringValue(this.missionType);
            }
            // Called while reading DataContract input; it replaces missionType outright, so any
            // value set before the read is lost.
            set
            {
                this.missionType = EnumParser<MissionType>.FromStringValue(value);
            }
        }

        /// <summary>
        /// String wrapper for HotspotUIStyle with Order 20, using the same EnumParser conversion as
        /// the other scalar wrappers.
        /// </summary>
        [DefaultValue("None")]
        [DataMember(Name = "HotspotUIStyle", Order = 20, EmitDefaultValue = false)]
        public string __wrapper_HotspotUIStyle
        {
            get
            {
                return EnumParser<MissionWaypointUIStyle>.ToStringValue(this.HotspotUIStyle);
            }
            set
            {
                this.HotspotUIStyle = EnumParser<MissionWaypointUIStyle>.FromStringValue(value);
            }
        }

        /// <summary>
        /// String wrapper for LevelType with Order 47, between IconName and Level in the
        /// DataContract sequence.
        /// </summary>
        [DefaultValue("Specified")]
        [DataMember(Name = "LevelType", Order = 47, EmitDefaultValue = false)]
        public string __wrapper_LevelType
        {
            get
            {
                return EnumParser<MissionLevelType>.ToStringValue(this.LevelType);
            }
            set
            {
                this.LevelType = EnumParser<MissionLevelType>.FromStringValue(value);
            }
        }

        /// <summary>
        /// String wrapper for IntervalModeTimeout with Order 59. It shares the
        /// ShardIntervalTimingMode parser with __wrapper_IntervalMode but reads and writes its own
        /// field.
        /// </summary>
        [DefaultValue("Off")]
        [DataMember(Name = "IntervalModeTimeout", Order = 59, EmitDefaultValue = false)]
        public string __wrapper_IntervalModeTimeout
        {
            get
            {
                return EnumParser<ShardIntervalTimingMode>.ToStringValue(this.IntervalModeTimeout);
            }
            set
            {
                this.IntervalModeTimeout = EnumParser<ShardIntervalTimingMode>.FromStringValue(value);
            }
        }

        /// <summary>
        /// String wrapper for IntervalMode with Order 80, placed after CanRepeat.
        /// </summary>
        [DefaultValue("Off")]
        [DataMember(Name = "IntervalMode", Order = 80, EmitDefaultValue = false)]
        public string __wrapper_IntervalMode
        {
            get
            {
                return EnumParser<ShardIntervalTimingMode>.ToStringValue(this.IntervalMode);
            }
            set
            {
                this.IntervalMode = EnumParser<ShardIntervalTimingMode>.FromStringValue(value);
            }
        }

        /// <summary>
        /// String wrapper for lockoutType with Order 91. Unlike the binary paths, it does not
        /// depend on any server flag.
        /// </summary>
        [DefaultValue("None")]
        [DataMember(Name = "lockoutType", Order = 91, EmitDefaultValue = false)]
        public string __wrapper_lockoutType
        {
            get
            {
                return EnumParser<MissionLockoutType>.ToStringValue(this.lockoutType);
            }
            set
            {
                this.lockoutType = EnumParser<MissionLockoutType>.FromStringValue(value);
            }
        }

        /// <summary>
        /// String wrapper for ReturnType with Order 111.
        /// </summary>
        [DefaultValue("None")]
        [DataMember(Name = "ReturnType", Order = 111, EmitDefaultValue = false)]
        public string __wrapper_ReturnType
        {
            get
            {
                return EnumParser<MissionReturnType>.ToStringValue(this.ReturnType);
            }
            set
            {
                this.ReturnType = EnumParser<MissionReturnType>.FromStringValue(value);
            }
        }

        /// <summary>
        /// String wrapper for Shareable with Order 128.
        /// </summary>
        [DefaultValue("Auto")]
        [DataMember(Name = "Shareable", Order = 128, EmitDefaultValue = false)]
        public string __wrapper_Shareable
        {
            get
            {
                return EnumParser<MissionShareableType>.ToStringValue(this.Shareable);
            }
            set
            {
                this.Shareable = EnumParser<MissionShareableType>.FromStringValue(value);
            }
        }

        /// <summary>
        /// String wrapper for RequestGrantType with Order 129.
        /// </summary>
        [DefaultValue("None")]
        [DataMember(Name = "RequestGrantType", Order = 129, EmitDefaultValue = false)]
        public string __wrapper_RequestGrantType
        {
            get
            {
                return EnumParser<MissionRequestGrantType>.ToStringValue(this.RequestGrantType);
            }
            set
            {
                this.RequestGrantType = EnumParser<MissionRequestGrantType>.FromStringValue(value);
            }
        }

        /// <summary>
        /// String wrapper for AuthorSource with Order 131.
        /// </summary>
        [DefaultValue("Cryptic")]
        [DataMember(Name = "AuthorSource", Order = 131, EmitDefaultValue = false)]
        public string __wrapper_AuthorSource
        {
            get
            {
                return EnumParser<ContentAuthorSource>.ToStringValue(this.AuthorSource);
            }
            set
            {
                this.AuthorSource = EnumParser<ContentAuthorSource>.FromStringValue(value);
            }
        }

        /// <summary>
        /// String wrapper for PlayType with Order 132.
        /// </summary>
        [DefaultValue("Untyped")]
        [DataMember(Name = "PlayType", Order = 132, EmitDefaultValue = false)]
        public string __wrapper_PlayType
        {
            get
            {
                return EnumParser<MissionPlayType>.ToStringValue(this.PlayType);
            }
            set
            {
                this.PlayType = EnumParser<MissionPlayType>.FromStringValue(value);
            }
        }

        /// <summary>
        /// String wrapper for ShowCount with Order 138.
        /// </summary>
        [DefaultValue("Normal")]
        [DataMember(Name = "ShowCount", Order = 138, EmitDefaultValue = false)]
        public string __wrapper_ShowCount
        {
            get
            {
                return EnumParser<MDEShowCount>.ToStringValue(this.ShowCount);
            }
            set
            {
                this.ShowCount = EnumParser<MDEShowCount>.FromStringValue(value);
            }
        }

        /// <summary>
        /// String wrapper for NotifyOnFirstCount with Order 140; it uses the same
        /// MissionCountUpdateNotify parser as NotifyOnLastCount.
        /// </summary>
        [DefaultValue("Default")]
        [DataMember(Name = "NotifyOnFirstCount", Order = 140, EmitDefaultValue = false)]
        public string __wrapper_NotifyOnFirstCount
        {
            get
            {
                return EnumParser<MissionCountUpdateNotify>.ToStringValue(this.NotifyOnFirstCount);
            }
            set
            {
                this.NotifyOnFirstCount = EnumParser<MissionCountUpdateNotify>.FromStringValue(value);
            }
        }

        /// <summary>
        /// String wrapper for NotifyOnLastCount with Order 141.
        /// </summary>
        [DefaultValue("Default")]
        [DataMember(Name = "NotifyOnLastCount", Order = 141, EmitDefaultValue = false)]
        public string __wrapper_NotifyOnLastCount
        {
            get
            {
                return EnumParser<MissionCountUpdateNotify>.ToStringValue(this.NotifyOnLastCount);
            }
            set
            {
                this.NotifyOnLastCount = EnumParser<MissionCountUpdateNotify>.FromStringValue(value);
            }
        }

        /// <summary>
        /// List wrapper with Order 150 and no DefaultValue attribute. Because ClearLists may have
        /// set MissionTag to null before this getter runs, what is emitted for an empty tag list
        /// depends on how EnumParser.ToStringList treats null.
        /// </summary>
        [DataMember(Name = "MissionTag", Order = 150, EmitDefaultValue = false)]
        public List<string> __wrapper_MissionTag
        {
            get
            {
                return EnumParser<MissionTag>.ToStringList(this.MissionTag);
            }
            // Replaces MissionTag with the list FromStringList builds, rather than adding to the
            // existing list.
            set
            {
                this.MissionTag = EnumParser<MissionTag>.FromStringList(value);
            }
        }

        /// <summary>
        /// List wrapper for ObjectiveTag with Order 151; it shares the null-after-ClearLists
        /// situation described for MissionTag.
        /// </summary>
        [DataMember(Name = "ObjectiveTag", Order = 151, EmitDefaultValue = false)]
        public List<string> __wrapper_ObjectiveTag
        {
            get
            {
                return EnumParser<MissionObjectiveTag>.ToStringList(this.ObjectiveTag);
            }
            set
            {
                this.ObjectiveTag = EnumParser<MissionObjectiveTag>.FromStringList(value);
            }
        }

        /// <summary>
        /// String wrapper for missionUIType with Order 152.
        /// </summary>
        [DefaultValue("None")]
        [DataMember(Name = "missionUIType", Order = 152, EmitDefaultValue = false)]
        public string __wrapper_missionUIType
        {
            get
            {
                return EnumParser<MissionUIType>.ToStringValue(this.missionUIType);
            }
            set
            {
                this.missionUIType = EnumParser<MissionUIType>.FromStringValue(value);
            }
        }

        /// <summary>
        /// String wrapper for TutorialScreenRegion with Order 172; its DefaultValue is null, the
        /// same value EmitDefaultValue=false already omits.
        /// </summary>
        [DefaultValue(null)]
        [DataMember(Name = "TutorialScreenRegion", Order = 172, EmitDefaultValue = false)]
        public string __wrapper_TutorialScreenRegion
        {
            get
            {
                return EnumParser<TutorialScreenRegion>.ToStringValue(this.TutorialScreenRegion);
            }
            set
            {
                this.TutorialScreenRegion = EnumParser<TutorialScreenRegion>.FromStringValue(value);
            }
        }

        /// <summary>
        /// String wrapper for EvalPriority with Order 181.
        /// </summary>
        [DefaultValue("DefaultBehavior")]
        [DataMember(Name = "EvalPriority", Order = 181, EmitDefaultValue = false)]
        public string __wrapper_EvalPriority
        {
            get
            {
                return EnumParser<ConditionEvalPriority>.ToStringValue(this.EvalPriority);
            }
            set
            {
                this.EvalPriority = EnumParser<ConditionEvalPriority>.FromStringValue(value);
            }
        }

        /// <summary>
        /// String wrapper for MissionInOutDisplay with Order 183, the last enum wrapper.
        /// </summary>
        [DefaultValue("None")]
        [DataMember(Name = "MissionInOutDisplay", Order = 183, EmitDefaultValue = false)]
        public string __wrapper_MissionInOutDisplay
        {
            get
            {
                return EnumParser<MissionInOutDisplay>.ToStringValue(this.MissionInOutDisplay);
            }
            set
            {
                this.MissionInOutDisplay = EnumParser<MissionInOutDisplay>.FromStringValue(value);
            }
        }

        /// <summary>
        /// Replaces each empty list with null and leaves null or non-empty lists alone. For
        /// example, an ObjectiveMap with zero entries becomes null, while one with three entries is
        /// kept as it is. With EmitDefaultValue=false, the DataContract serializer then omits every
        /// nulled member. It covers the same list fields, in the same order, as ConstructLists, so
        /// a new list field has to be added to both.
        /// </summary>
        private void ClearLists()
        {
            if (this.ObjectiveMap != null && this.ObjectiveMap.Count == 0)
            {
                this.ObjectiveMap = null;
            }
            if (this.OpenMissionVolume != null && this.OpenMissionVolume.Count == 0)
            {
                this.OpenMissionVolume = null;
            }
            if (this.OpenMissionVolumeWaypointPositionOverride != null && this.OpenMissionVolumeWaypointPositionOverride.Count == 0)
            {
                this.OpenMissionVolumeWaypointPositionOverride = null;
            }
            if (this.MissionDisplayOverride != null && this.MissionDisplayOverride.Count == 0)
            {
                this.MissionDisplayOverride = null;
            }
            if (this.MapVariableDisplay != null && this.MapVariableDisplay.Count == 0)
            {
                this.MapVariableDisplay = null;
            }
            if (this.OpenMissionGrants != null && this.OpenMissionGrants.Count == 0)
            {
                this.OpenMissionGrants = null;
            }
            if (this.RequiresActivityAnd != null && this.RequiresActivityAnd.Count == 0)
            {
                this.RequiresActivityAnd = null;
            }
            if (this.RequiresActivityOr != null && this.RequiresActivityOr.Count == 0)
            {
                this.RequiresActivityOr = null;
            }
            if (this.OnStartAction != null && this.OnStartAction.Count == 0)
            {
                this.OnStartAction = null;
            }
            if (this.OnSuccessAction != null && this.OnSuccessAction.Count == 0)
            {
                this.OnSuccessAction = null;
            }
            if (this.OnFailureAction != null && this.OnFailureAction.Count == 0)
            {
                this.OnFailureAction = null;
            }
            if (this.OnReturnAction != null && this.OnReturnAction.Count == 0)
            {
                this.OnReturnAction = null;
            }
            if (this.OnDropAction != null && this.OnDropAction.Count == 0)
            {
                this.OnDropAction = null;
            }
            if (this.InteractableOverrides != null && this.InteractableOverrides.Count == 0)
            {
                this.InteractableOverrides = null;
            }
            if (this.SpecialDialogOverrides != null && this.SpecialDialogOverrides.Count == 0)
            {
                this.SpecialDialogOverrides = null;
            }
            if (this.SpecialActionBlockOverrides != null && this.SpecialActionBlockOverrides.Count == 0)
            {
                this.SpecialActionBlockOverrides = null;
            }
            if (this.MissionOfferOverrides != null && this.MissionOfferOverrides.Count == 0)
            {
                this.MissionOfferOverrides = null;
            }
            if (this.ImageMenuItemOverrides != null && this.ImageMenuItemOverrides.Count == 0)
            {
                this.ImageMenuItemOverrides = null;
            }
            if (this.SubMission != null && this.SubMission.Count == 0)
            {
                this.SubMission = null;
            }
            if (this.Waypoint != null && this.Waypoint.Count == 0)
            {
                this.Waypoint = null;
            }
            if (this.TrackedEvents != null && this.TrackedEvents.Count == 0)
            {
                this.TrackedEvents = null;
            }
            if (this.OpenMissionScoreEvents != null && this.OpenMissionScoreEvents.Count == 0)
            {
                this.OpenMissionScoreEvents = null;
            }
            if (this.ppchProgressionNodes != null && this.ppchProgressionNodes.Count == 0)
            {
                this.ppchProgressionNodes = null;
            }
            if (this.RequiredAllegiance != null && this.RequiredAllegiance.Count == 0)
            {
                this.RequiredAllegiance = null;
            }
            if (this.Requests != null && this.Requests.Count == 0)
            {
                this.Requests = null;
            }
            if (this.VariableDefs != null && this.VariableDefs.Count == 0)
            {
                this.VariableDefs = null;
            }
            if (this.TrackedEventsNoSave != null && this.TrackedEventsNoSave.Count == 0)
            {
                this.TrackedEventsNoSave = null;
            }
            if (this.TrackedStats != null && this.TrackedStats.Count == 0)
            {
                this.TrackedStats = null;
            }
            if (this.MissionTag != null && this.MissionTag.Count == 0)
            {
                this.MissionTag = null;
            }
            if (this.ObjectiveTag != null && this.ObjectiveTag.Count == 0)
            {
                this.ObjectiveTag = null;
            }
            if (this.esCooldownClearItems != null && this.esCooldownClearItems.Count == 0)
            {
                this.esCooldownClearItems = null;
            }
            if (this.SubMissionPerk != null && this.SubMissionPerk.Count == 0)
            {
                this.SubMissionPerk = null;
            }
        }

        /// <summary>
        /// The DataContract serializer invokes this before it reads any member, so empty lists are
        /// already null when members are emitted. Until OnSerialized runs, other code would see
        /// null where those empty lists were.
        /// </summary>
        [OnSerializing]
        private void OnSerializing(StreamingContext context)
        {
            this.ClearLists();
        }

        /// <summary>
        /// Every list field is still null here, so ConstructLists gives each one a new empty list.
        /// Scalar fields stay at their CLR defaults: 0, null, and each enum's zero value.
        /// </summary>
        public MissionDef()
        {
            this.ConstructLists();
        }

        /// <summary>
        /// Creates a list only where the field is null, so a list that already holds items, or is
        /// empty but non-null, keeps its instance. After a DataContract write, this means the
        /// formerly empty lists are new instances, not the ones that existed before ClearLists ran.
        /// </summary>
        private void ConstructLists()
        {
            if (this.ObjectiveMap == null)
            {
                this.ObjectiveMap = new List<MissionMap>();
            }
            if (this.OpenMissionVolume == null)
            {
                this.OpenMissionVolume = new List<string>();
            }
            if (this.OpenMissionVolumeWaypointPositionOverride == null)
            {
                this.OpenMissionVolumeWaypointPositionOverride = new List<string>();
            }
            if (this.MissionDisplayOverride == null)
            {
                this.MissionDisplayOverride = new List<MissionDisplayOverride>();
            }
            if (this.MapVariableDisplay == null)
            {
                this.MapVariableDisplay = new List<MissionMapVariableDisplay>();
            }
            if (this.OpenMissionGrants == null)
            {
                this.OpenMissionGrants = new List<string>();
            }
            if (this.RequiresActivityAnd == null)
            {
                this.RequiresActivityAnd = new List<string>();
            }
            if (this.RequiresActivityOr == null)
            {
                this.RequiresActivityOr = new List<string>();
            }
            if (this.OnStartAction == null)
            {
                this.OnStartAction = new List<WorldGameActionProperties>();
            }
            if (this.OnSuccessAction == null)
            {
                this.OnSuccessAction = new List<WorldGameActionProperties>();
            }
            if (this.OnFailureAction == null)
            {
                this.OnFailureAction = new List<WorldGameActionProperties>();
            }
            if (this.OnReturnAction == null)
            {
                this.OnReturnAction = new List<WorldGameActionProperties>();
            }
            if (this.OnDropAction == null)
            {
                this.OnDropAction = new List<WorldGameActionProperties>();
            }
            if (this.InteractableOverrides == null)
            {
                this.InteractableOverrides = new List<InteractableOverride>();
            }
            if (this.SpecialDialogOverrides == null)
            {
                this.SpecialDialogOverrides = new List<SpecialDialogOverride>();
            }
            if (this.SpecialActionBlockOverrides == null)
            {
                this.SpecialActionBlockOverrides = new List<ActionBlockOverride>();
            }
            if (this.MissionOfferOverrides == null)
            {
                this.MissionOfferOverrides = new List<MissionOfferOverride>();
            }
            if (this.ImageMenuItemOverrides == null)
            {
                this.ImageMenuItemOverrides = new List<ImageMenuItemOverride>();
            }
            if (this.SubMission == null)
            {
                this.SubMission = new List<MissionDef>();
            }
            if (this.Waypoint == null)
            {
                this.Waypoint = new List<MissionWaypoint>();
            }
            if (this.TrackedEvents == null)
            {
                this.TrackedEvents = new List<GameEvent>();
            }
            if (this.OpenMissionScoreEvents == null)
            {
                this.OpenMissionScoreEvents = new List<OpenMissionScoreEvent>();
            }
            if (this.ppchProgressionNodes == null)
            {
                this.ppchProgressionNodes = new List<string>();
            }
            if (this.RequiredAllegiance == null)
            {
                this.RequiredAllegiance = new List<AllegianceRef>();
            }
            if (this.Requests == null)
            {
                this.Requests = new List<MissionDefRequest>();
            }
            if (this.VariableDefs == null)
            {
                this.VariableDefs = new List<WorldVariableDef>();
            }
            if (this.TrackedEventsNoSave == null)
            {
                this.TrackedEventsNoSave = new List<GameEvent>();
            }
            if (this.TrackedStats == null)
            {
                this.TrackedStats = new List<string>();
            }
            if (this.MissionTag == null)
            {
                this.MissionTag = new List<MissionTag>();
            }
            if (this.ObjectiveTag == null)
            {
                this.ObjectiveTag = new List<MissionObjectiveTag>();
            }
            if (this.esCooldownClearItems == null)
            {
                this.esCooldownClearItems = new List<string>();
            }
            if (this.SubMissionPerk == null)
            {
                this.SubMissionPerk = new List<SubMissionPerkDef>();
            }
        }

        /// <summary>
        /// The DataContract serializer builds the object without running the constructor, so this
        /// callback is what gives the lists their non-null start. Members absent from the input are
        /// left as empty lists instead of null.
        /// </summary>
        [OnDeserializing]
        private void OnDeserializing(StreamingContext context)
        {
            this.ConstructLists();
        }

        /// <summary>
        /// Undoes ClearLists after a DataContract write by recreating each list it nulled. Code
        /// that kept a reference to an old empty list will not see items later added to the new
        /// one.
        /// </summary>
        [OnSerialized]
        private void OnSerialized(StreamingContext context)
        {
            this.ConstructLists();
        }

        /// <summary>
        /// Writes every field in one fixed sequence, writing the server-only groups only when
        /// writer.IsServer is true. The file Deserialize reads the same sequence under the same
        /// IsServer checks, so adding, moving or gating a field means changing both methods
        /// identically. A call is made for each field whatever its value, including zero numbers
        /// and empty lists.
        /// </summary>
        public override void Serialize(IFileWriter writer, object state)
        {
            // A null writer fails here, before any value has been written.
            if (writer == null)
            {
                throw new ArgumentNullException("writer");
            }

            // Name leads the record, and the file reader expects it first.
            writer.WriteValueString(this.Name, null);
            // Scope is the first server-only field; for a client writer, the value after Name is
            // FileName.
            if (writer.IsServer == true)
            {
                writer.WriteValueString(this.Scope, null);
            }
            writer.WriteValueCurrentFile(this.FileName, null);
            writer.WriteValueInt32(this.Version, null);
            if (writer.IsServer == true)
            {
                // The count argument 2 here matches the one given to ReadArrayFloat in both
                // readers.
                writer.WriteArrayFloat(this.editorPos, 2, null);
            }
            writer.WriteValueReference(this.parentDef, null);
            writer.WriteValueString(this.genesisZonemap, null);
            // Enums are written as Int32 values here, not through the string wrappers the
            // DataContract uses.
            writer.WriteValueInt32Enum<MissionType>(this.missionType, null);
            // The same argument 2400000 is passed to every list write and read in this class.
            writer.WriteListStructure<MissionMap>(this.ObjectiveMap, 2400000, null);
            writer.WriteValueString(this.JournalMap, null);
            writer.WriteValueByte(this.ObjecitveMapsIncludesAllStaticMaps, null);
            writer.WriteValueString(this.ReturnMap, null);
            // Non-message structures pass true as the second argument; the readers pass true for
            // this same field.
            writer.WriteValueStructure<MissionMapWarpData>(this.WarpToMissionDoor, true, null);
            writer.WriteValueReference(this.Category, null);
            writer.WriteListString(this.OpenMissionVolume, 2400000, null);
            writer.WriteListString(this.OpenMissionVolumeWaypointPositionOverride, 2400000, null);
            writer.WriteValueByte(this.OpenMission_IsHotspot, null);
            writer.WriteValueByte(this.OpenMission_ShowHotspotInNeighborhood, null);
            writer.WriteValueInt32Enum<MissionWaypointUIStyle>(this.HotspotUIStyle, null);
            writer.WriteValueString(this.HotspotMapSymbolTexName, null);
            writer.WriteValueString(this.HotspotTrackerIconTexName, null);
            writer.WriteValueString(this.TeamUpName, null);
            // DisplayMessage structures pass false here, and the readers pass false for the same
            // fields.
            writer.WriteValueStructure<DisplayMessage>(this.TeamUpDisplayName, false, null);
            // MissionTemplate and Comments form one server-only group between TeamUpDisplayName
            // and the sound strings.
            if (writer.IsServer == true)
            {
                writer.WriteValueStructure<MissionTemplate>(this.MissionTemplate, true, null);
                writer.WriteValueString(this.Comments, null);
            }
            writer.WriteValueString(this.SoundOnContactOffer, null);
            writer.WriteValueString(this.SoundOnStart, null);
            writer.WriteValueString(this.SoundCombat, null);
            writer.WriteValueString(this.SoundAmbient, null);
            writer.WriteValueString(this.SoundOnComplete, null);
            writer.WriteValueStructure<DisplayMessage>(this.DisplayNameMsg, false, null);
            writer.WriteValueStructure<DisplayMessage>(this.uiStringMsg, false, null);
            writer.WriteValueStructure<DisplayMessageWithVO>(this.detailStringMsg, false, null);
            writer.WriteValueStructure<DisplayMessage>(this.summaryMsg, false, null);
            writer.WriteValueStructure<DisplayMessage>(this.failureMsg, false, null);
            writer.WriteValueStructure<DisplayMessage>(this.failReturnMsg, false, null);
            writer.WriteValueStructure<DisplayMessage>(this.splatDisplayMsg, false, null);
            // Reference-style strings go through WriteValueReference, and the file reader pairs
            // each one with ReadValueReference.
            writer.WriteValueReference(this.ContactForOfferVO, null);
            writer.WriteValueReference(this.MiniContactForUI, null);
            writer.WriteValueString(this.SplatFX, null);
            writer.WriteListStructure<MissionDisplayOverride>(this.MissionDisplayOverride, 2400000, null);
            writer.WriteListStructure<MissionMapVariableDisplay>(this.MapVariableDisplay, 2400000, null);
            writer.WriteValueString(this.IconName, null);
            writer.WriteValueInt32Enum<MissionLevelType>(this.LevelType, null);
            writer.WriteValueInt32(this.Level, null);
            writer.WriteValueString(this.MapVariableForLevel, null);
            writer.WriteValueStructure<MissionLevelClamp>(this.LevelClamp, true, null);
            writer.WriteValueString(this.EventName, null);
            writer.WriteValueInt32(this.MinLevelOverride, null);
            writer.WriteValueInt32(this.SuggestedTeamSize, null);
            writer.WriteValueByte(this.ScalesForTeamSize, null);
            writer.WriteValueInt32(this.TimeToComplete, null);
            writer.WriteValueInt32Enum<ShardIntervalTimingMode>(this.IntervalModeTimeout, null);
            // Four server-only values in a row; the disableInteractionMsg after them is written
            // for every writer.
            if (writer.IsServer == true)
            {
                writer.WriteValueString(this.GrantOnMap, null);
                writer.WriteListString(this.OpenMissionGrants, 2400000, null);
                writer.WriteValueStructure<Expression>(this.RequiresBlock, true, null);
                writer.WriteValueStructure<Expression>(this.DisableInteractionBlock, true, null);
            }
            writer.WriteValueStructure<DisplayMessage>(this.disableInteractionMsg, false, null);
            // Second server-only group of the condition fields; the activity lists resume
            // unconditional writing.
            if (writer.IsServer == true)
            {
                writer.WriteValueStructure<Expression>(this.MapRequiresBlock, true, null);
                writer.WriteValueStructure<Expression>(this.MapSuccessBlock, true, null);
                writer.WriteValueStructure<Expression>(this.MapFailureBlock, true, null);
            }
            writer.WriteListString(this.RequiresActivityAnd, 2400000, null);
            writer.WriteListString(this.RequiresActivityOr, 2400000, null);
            writer.WriteValueString(this.RelatedEvent, null);
            writer.WriteValueInt32(this.GearRatingMin, null);
            writer.WriteValueInt32(this.GearRatingMax, null);
            writer.WriteValueByte(this.CanRepeat, null);
            writer.WriteValueInt32Enum<ShardIntervalTimingMode>(this.IntervalMode, null);
            writer.WriteValueInt32(this.IntervalSequenceCount, null);
            writer.WriteValueInt32(this.IntervalSequenceNumber, null);
            writer.WriteValueString(this.IntervalRandomSeed, null);
            writer.WriteValueFloat(this.RepeatCooldownHours, null);
            writer.WriteValueFloat(this.RepeatCooldownHoursFromStart, null);
            writer.WriteValueByte(this.RepeatCooldownBlockTime, null);
            writer.WriteValueInt32(this.RepeatCooldownCount, null);
            writer.WriteValueByte(this.CooldownOnlyOnSuccess, null);
            writer.WriteValueByte(this.NeedsReturn, null);
            // The largest server-only group: the lockout enum, the parameters, the three
            // conditions and the five action lists.
            if (writer.IsServer == true)
            {
                writer.WriteValueInt32Enum<MissionLockoutType>(this.lockoutType, null);
                writer.WriteValueStructure<MissionDefParams>(this.Parameters, true, null);
                writer.WriteValueStructure<MissionEditCond>(this.SuccessWhen, true, null);
                writer.WriteValueStructure<MissionEditCond>(this.FailureWhen, true, null);
                writer.WriteValueStructure<MissionEditCond>(this.ResetWhen, true, null);
                writer.WriteListStructure<WorldGameActionProperties>(this.OnStartAction, 2400000, null);
                writer.WriteListStructure<WorldGameActionProperties>(this.OnSuccessAction, 2400000, null);
                writer.WriteListStructure<WorldGameActionProperties>(this.OnFailureAction, 2400000, null);
                writer.WriteListStructure<WorldGameActionProperties>(this.OnReturnAction, 2400000, null);
                writer.WriteListStructure<WorldGameActionProperties>(this.OnDropAction, 2400000, null);
            }
            // Written for every writer, between two server-only groups.
            writer.WriteValueStructure<WorldSendNotificationActionProperties>(this.OpenMissionAcquiredCustomNotification, true, null);
            // The five override lists are written as one server-only group.
            if (writer.IsServer == true)
            {
                writer.WriteListStructure<InteractableOverride>(this.InteractableOverrides, 2400000, null);
                writer.WriteListStructure<SpecialDialogOverride>(this.SpecialDialogOverrides, 2400000, null);
                writer.WriteListStructure<ActionBlockOverride>(this.SpecialActionBlockOverrides, 2400000, null);
                writer.WriteListStructure<MissionOfferOverride>(this.MissionOfferOverrides, 2400000, null);
                writer.WriteListStructure<ImageMenuItemOverride>(this.ImageMenuItemOverrides, 2400000, null);
            }
            // Elements are MissionDef instances, written for every writer.
            writer.WriteListStructure<MissionDef>(this.SubMission, 2400000, null);
            // Waypoint is gated on its own, directly after SubMission.
            if (writer.IsServer == true)
            {
                writer.WriteListStructure<MissionWaypoint>(this.Waypoint, 2400000, null);
            }
            writer.WriteValueInt32Enum<MissionReturnType>(this.ReturnType, null);
            writer.WriteValueStructure<DisplayMessage>(this.msgReturnStringMsg, false, null);
            // DiscoverCond, TrackedEvents and OpenMissionScoreEvents form one server-only group.
            if (writer.IsServer == true)
            {
                writer.WriteValueStructure<Expression>(this.DiscoverCond, true, null);
                writer.WriteListStructure<GameEvent>(this.TrackedEvents, 2400000, null);
                writer.WriteListStructure<OpenMissionScoreEvent>(this.OpenMissionScoreEvents, 2400000, null);
            }
            writer.WriteListString(this.ppchProgressionNodes, 2400000, null);
            writer.WriteValueInt32(this.MinLevel, null);
            writer.WriteListStructure<AllegianceRef>(this.RequiredAllegiance, 2400000, null);
            writer.WriteValueByte(this.RequireAllAllegiances, null);
            writer.WriteValueString(this.RelatedMission, null);
            // Requests is gated alone, between RelatedMission and PerkPoints.
            if (writer.IsServer == true)
            {
                writer.WriteListStructure<MissionDefRequest>(this.Requests, 2400000, null);
            }
            writer.WriteValueInt32(this.PerkPoints, null);
            writer.WriteValueInt32(this.SortPriority, null);
            writer.WriteValueByte(this.IsHandoff, null);
            writer.WriteValueByte(this.doNotUncomplete, null);
            writer.WriteValueByte(this.doNotAllowDrop, null);
            writer.WriteValueInt32Enum<MissionShareableType>(this.Shareable, null);
            writer.WriteValueInt32Enum<MissionRequestGrantType>(this.RequestGrantType, null);
            // VariableDefs is gated alone, before the author and play-type enums.
            if (writer.IsServer == true)
            {
                writer.WriteListStructure<WorldVariableDef>(this.VariableDefs, 2400000, null);
            }
            writer.WriteValueInt32Enum<ContentAuthorSource>(this.AuthorSource, null);
            writer.WriteValueInt32Enum<MissionPlayType>(this.PlayType, null);
            writer.WriteValueInt32(this.UGCProjectID, null);
            writer.WriteValueString(this.RefString, null);
            writer.WriteValueStructure<DisplayMessageList>(this.varMessageList, false, null);
            // Both success expressions are server-only; ShowCount after them is written for every
            // writer.
            if (writer.IsServer == true)
            {
                writer.WriteValueStructure<Expression>(this.successCount, true, null);
                writer.WriteValueStructure<Expression>(this.successTarget, true, null);
            }
            writer.WriteValueInt32Enum<MDEShowCount>(this.ShowCount, null);
            // Server-only notify group, which ends with the tracked-stat fields.
            if (writer.IsServer == true)
            {
                writer.WriteValueInt32(this.NotifyCountEveryMultiple, null);
                writer.WriteValueInt32Enum<MissionCountUpdateNotify>(this.NotifyOnFirstCount, null);
                writer.WriteValueInt32Enum<MissionCountUpdateNotify>(this.NotifyOnLastCount, null);
                // (1 << 16) evaluates to 65536; both readers pass the same constant to
                // ReadValueBit.
                writer.WriteValueBit(this.isRequired, (1 << 16), null);
                writer.WriteListStructure<GameEvent>(this.TrackedEventsNoSave, 2400000, null);
                writer.WriteListString(this.TrackedStats, 2400000, null);
                writer.WriteValueString(this.TrackedMission, null);
            }
            writer.WriteValueByte(this.RefreshCharacterPowersOnComplete, null);
            writer.WriteValueByte(this.OmitFromMissionTracker, null);
            writer.WriteValueByte(this.SendStateChangeNotify, null);
            // Tag lists use the Int32 enum list call, with the same 2400000 argument as the other
            // lists.
            writer.WriteListInt32Enum<MissionTag>(this.MissionTag, 2400000, null);
            writer.WriteListInt32Enum<MissionObjectiveTag>(this.ObjectiveTag, 2400000, null);
            writer.WriteValueInt32Enum<MissionUIType>(this.missionUIType, null);
            writer.WriteValueByte(this.IsTutorialPerk, null);
            writer.WriteValueByte(this.OnlyRewardIfScored, null);
            writer.WriteValueByte(this.OpenMissionScores, null);
            writer.WriteValueFloat(this.uFirstPlaceScore, null);
            writer.WriteValueFloat(this.uSecondPlaceScore, null);
            writer.WriteValueFloat(this.uThirdPlaceScore, null);
            writer.WriteValueByte(this.UseOpenMissionRewardScale, null);
            writer.WriteValueByte(this.OpenMissionSuccessGrantsScoreboardRewards, null);
            writer.WriteValueByte(this.OpenMissionCanGrantFailRewards, null);
            writer.WriteValueByte(this.OpenMissionSuccessGrantsStoredRewards, null);
            writer.WriteValueByte(this.OpenMissionSuccessLocksStoredRewards, null);
            writer.WriteValueFloat(this.FirstPlaceScale, null);
            writer.WriteValueFloat(this.SecondPlaceScale, null);
            writer.WriteValueFloat(this.ThirdPlaceScale, null);
            writer.WriteValueFloat(this.DefaultScale, null);
            writer.WriteValueFloat(this.uOpenMissionDecayAmt, null);
            writer.WriteValueFloat(this.uOpenMissionDecayRate, null);
            writer.WriteValueFloat(this.uOpenMissionDecayMultiplier, null);
            writer.WriteValueByte(this.SuppressUnreliableOpenRewardErrors, null);
            writer.WriteValueInt32Enum<TutorialScreenRegion>(this.TutorialScreenRegion, null);
            writer.WriteListString(this.esCooldownClearItems, 2400000, null);
            writer.WriteValueByte(this.HaltCountWhenNotInProgress, null);
            writer.WriteValueByte(this.IsTimerVisible, null);
            writer.WriteValueString(this.LastUpdated, null);
            writer.WriteValueReference(this.QueueToJoin, null);
            writer.WriteValueByte(this.HideRewardsInUI, null);
            writer.WriteValueByte(this.ShowSubMissionTimerUI, null);
            writer.WriteValueByte(this.RequireTakeItem, null);
            writer.WriteValueInt32Enum<ConditionEvalPriority>(this.EvalPriority, null);
            writer.WriteValueByte(this.MissionIsObsolete, null);
            writer.WriteValueInt32Enum<MissionInOutDisplay>(this.MissionInOutDisplay, null);
            writer.WriteListStructure<SubMissionPerkDef>(this.SubMissionPerk, 2400000, null);
            writer.WriteValueStructure<SubMissionPerkSettings>(this.SubMissionPerkSettings, true, null);
            // The final value of the record is server-only, so a client record ends at
            // SubMissionPerkSettings.
            if (writer.IsServer == true)
            {
                writer.WriteValueStructure<GameSpecificMissionDefData>(this.GameSpecificData, true, null);
            }
        }

        /// <summary>
        /// Reads values in the order Serialize writes them and skips the same server-only groups
        /// when reader.IsServer is false. Skipped fields are not assigned and keep whatever the
        /// object already held; on a newly constructed MissionDef that means null strings and
        /// structures, zero numbers and empty lists. Every other field is overwritten by the value
        /// read.
        /// </summary>
        public override void Deserialize(IFileReader reader, object state)
        {
            // A null reader fails here, before any field has been assigned.
            if (reader == null)
            {
                throw new ArgumentNullException("reader");
            }

            this.Name = reader.ReadValueString(null);
            // This test has to agree with the writer's for the sequence to line up: every later
            // read depends on Scope being present or absent.
            if (reader.IsServer == true)
            {
                this.Scope = reader.ReadValueString(null);
            }
            this.FileName = reader.ReadValueCurrentFile(null);
            this.Version = reader.ReadValueInt32(null);
            if (reader.IsServer == true)
            {
                // Count 2, matching WriteArrayFloat in Serialize.
                this.editorPos = reader.ReadArrayFloat(2, null);
            }
            this.parentDef = reader.ReadValueReference(null);
            this.genesisZonemap = reader.ReadValueString(null);
            this.missionType = reader.ReadValueInt32Enum<MissionType>(null);
            // The field takes whatever list ReadListStructure returns, replacing the one the
            // constructor made.
            this.ObjectiveMap = reader.ReadListStructure<MissionMap>(2400000, null);
            this.JournalMap = reader.ReadValueString(null);
            this.ObjecitveMapsIncludesAllStaticMaps = reader.ReadValueByte(null);
            this.ReturnMap = reader.ReadValueString(null);
            this.WarpToMissionDoor = reader.ReadValueStructure<MissionMapWarpData>(true, null);
            this.Category = reader.ReadValueReference(null);
            this.OpenMissionVolume = reader.ReadListString(2400000, null);
            this.OpenMissionVolumeWaypointPositionOverride = reader.ReadListString(2400000, null);
            this.OpenMission_IsHotspot = reader.ReadValueByte(null);
            this.OpenMission_ShowHotspotInNeighborhood = reader.ReadValueByte(null);
            this.HotspotUIStyle = reader.ReadValueInt32Enum<MissionWaypointUIStyle>(null);
            this.HotspotMapSymbolTexName = reader.ReadValueString(null);
            this.HotspotTrackerIconTexName = reader.ReadValueString(null);
            this.TeamUpName = reader.ReadValueString(null);
            // Flag false for DisplayMessage, as in Serialize.
            this.TeamUpDisplayName = reader.ReadValueStructure<DisplayMessage>(false, null);
            if (reader.IsServer == true)
            {
                this.MissionTemplate = reader.ReadValueStructure<MissionTemplate>(true, null);
                this.Comments = reader.ReadValueString(null);
            }
            this.SoundOnContactOffer = reader.ReadValueString(null);
            this.SoundOnStart = reader.ReadValueString(null);
            this.SoundCombat = reader.ReadValueString(null);
            this.SoundAmbient = reader.ReadValueString(null);
            this.SoundOnComplete = reader.ReadValueString(null);
            this.DisplayNameMsg = reader.ReadValueStructure<DisplayMessage>(false, null);
            this.uiStringMsg = reader.ReadValueStructure<DisplayMessage>(false, null);
            this.detailStringMsg = reader.ReadValueStructure<DisplayMessageWithVO>(false, null);
            this.summaryMsg = reader.ReadValueStructure<DisplayMessage>(false, null);
            this.failureMsg = reader.ReadValueStructure<DisplayMessage>(false, null);
            this.failReturnMsg = reader.ReadValueStructure<DisplayMessage>(false, null);
            this.splatDisplayMsg = reader.ReadValueStructure<DisplayMessage>(false, null);
            this.ContactForOfferVO = reader.ReadValueReference(null);
            this.MiniContactForUI = reader.ReadValueReference(null);
            this.SplatFX = reader.ReadValueString(null);
            this.MissionDisplayOverride = reader.ReadListStructure<MissionDisplayOverride>(2400000, null);
            this.MapVariableDisplay = reader.ReadListStructure<MissionMapVariableDisplay>(2400000, null);
            this.IconName = reader.ReadValueString(null);
            this.LevelType = reader.ReadValueInt32Enum<MissionLevelType>(null);
            this.Level = reader.ReadValueInt32(null);
            this.MapVariableForLevel = reader.ReadValueString(null);
            this.LevelClamp = reader.ReadValueStructure<MissionLevelClamp>(true, null);
            this.EventName = reader.ReadValueString(null);
            this.MinLevelOverride = reader.ReadValueInt32(null);
            this.SuggestedTeamSize = reader.ReadValueInt32(null);
            this.ScalesForTeamSize = reader.ReadValueByte(null);
            this.TimeToComplete = reader.ReadValueInt32(null);
            this.IntervalModeTimeout = reader.ReadValueInt32Enum<ShardIntervalTimingMode>(null);
            // Server-only group that mirrors the writer's group with GrantOnMap, OpenMissionGrants
            // and the two Expressions.
            if (reader.IsServer == true)
            {
                this.GrantOnMap = reader.ReadValueString(null);
                this.OpenMissionGrants = reader.ReadListString(2400000, null);
                this.RequiresBlock = reader.ReadValueStructure<Expression>(true, null);
                this.DisableInteractionBlock = reader.ReadValueStructure<Expression>(true, null);
            }
            // Read for every reader, between two server-only groups, exactly as written.
            this.disableInteractionMsg = reader.ReadValueStructure<DisplayMessage>(false, null);
            if (reader.IsServer == true)
            {
                this.MapRequiresBlock = reader.ReadValueStructure<Expression>(true, null);
                this.MapSuccessBlock = reader.ReadValueStructure<Expression>(true, null);
                this.MapFailureBlock = reader.ReadValueStructure<Expression>(true, null);
            }
            this.RequiresActivityAnd = reader.ReadListString(2400000, null);
            this.RequiresActivityOr = reader.ReadListString(2400000, null);
            this.RelatedEvent = reader.ReadValueString(null);
            this.GearRatingMin = reader.ReadValueInt32(null);
            this.GearRatingMax = reader.ReadValueInt32(null);
            this.CanRepeat = reader.ReadValueByte(null);
            this.IntervalMode = reader.ReadValueInt32Enum<ShardIntervalTimingMode>(null);
            this.IntervalSequenceCount = reader.ReadValueInt32(null);
            this.IntervalSequenceNumber = reader.ReadValueInt32(null);
            this.IntervalRandomSeed = reader.ReadValueString(null);
            this.RepeatCooldownHours = reader.ReadValueFloat(null);
            this.RepeatCooldownHoursFromStart = reader.ReadValueFloat(null);
            this.RepeatCooldownBlockTime = reader.ReadValueByte(null);
            this.RepeatCooldownCount = reader.ReadValueInt32(null);
            this.CooldownOnlyOnSuccess = reader.ReadValueByte(null);
            this.NeedsReturn = reader.ReadValueByte(null);
            // Mirrors the writer's largest server-only group; a client reader leaves these ten
            // fields untouched.
            if (reader.IsServer == true)
            {
                this.lockoutType = reader.ReadValueInt32Enum<MissionLockoutType>(null);
                this.Parameters = reader.ReadValueStructure<MissionDefParams>(true, null);
                this.SuccessWhen = reader.ReadValueStructure<MissionEditCond>(true, null);
                this.FailureWhen = reader.ReadValueStructure<MissionEditCond>(true, null);
                this.ResetWhen = reader.ReadValueStructure<MissionEditCond>(true, null);
                this.OnStartAction = reader.ReadListStructure<WorldGameActionProperties>(2400000, null);
                this.OnSuccessAction = reader.ReadListStructure<WorldGameActionProperties>(2400000, null);
                this.OnFailureAction = reader.ReadListStructure<WorldGameActionProperties>(2400000, null);
                this.OnReturnAction = reader.ReadListStructure<WorldGameActionProperties>(2400000, null);
                this.OnDropAction = reader.ReadListStructure<WorldGameActionProperties>(2400000, null);
            }
            this.OpenMissionAcquiredCustomNotification = reader.ReadValueStructure<WorldSendNotificationActionProperties>(true, null);
            if (reader.IsServer == true)
            {
                this.InteractableOverrides = reader.ReadListStructure<InteractableOverride>(2400000, null);
                this.SpecialDialogOverrides = reader.ReadListStructure<SpecialDialogOverride>(2400000, null);
                this.SpecialActionBlockOverrides = reader.ReadListStructure<ActionBlockOverride>(2400000, null);
                this.MissionOfferOverrides = reader.ReadListStructure<MissionOfferOverride>(2400000, null);
                this.ImageMenuItemOverrides = reader.ReadListStructure<ImageMenuItemOverride>(2400000, null);
            }
            // Nested MissionDefs come back as one list value in the same position they were
            // written.
            this.SubMission = reader.ReadListStructure<MissionDef>(2400000, null);
            if (reader.IsServer == true)
            {
                this.Waypoint = reader.ReadListStructure<MissionWaypoint>(2400000, null);
            }
            this.ReturnType = reader.ReadValueInt32Enum<MissionReturnType>(null);
            this.msgReturnStringMsg = reader.ReadValueStructure<DisplayMessage>(false, null);
            if (reader.IsServer == true)
            {
                this.DiscoverCond = reader.ReadValueStructure<Expression>(true, null);
                this.TrackedEvents = reader.ReadListStructure<GameEvent>(2400000, null);
                this.OpenMissionScoreEvents = reader.ReadListStructure<OpenMissionScoreEvent>(2400000, null);
            }
            this.ppchProgressionNodes = reader.ReadListString(2400000, null);
            this.MinLevel = reader.ReadValueInt32(null);
            this.RequiredAllegiance = reader.ReadListStructure<AllegianceRef>(2400000, null);
            this.RequireAllAllegiances = reader.ReadValueByte(null);
            this.RelatedMission = reader.ReadValueString(null);
            if (reader.IsServer == true)
            {
                this.Requests = reader.ReadListStructure<MissionDefRequest>(2400000, null);
            }
            this.PerkPoints = reader.ReadValueInt32(null);
            this.SortPriority = reader.ReadValueInt32(null);
            this.IsHandoff = reader.ReadValueByte(null);
            this.doNotUncomplete = reader.ReadValueByte(null);
            this.doNotAllowDrop = reader.ReadValueByte(null);
            this.Shareable = reader.ReadValueInt32Enum<MissionShareableType>(null);
            this.RequestGrantType = reader.ReadValueInt32Enum<MissionRequestGrantType>(null);
            if (reader.IsServer == true)
            {
                this.VariableDefs = reader.ReadListStructure<WorldVariableDef>(2400000, null);
            }
            this.AuthorSource = reader.ReadValueInt32Enum<ContentAuthorSource>(null);
            this.PlayType = reader.ReadValueInt32Enum<MissionPlayType>(null);
            this.UGCProjectID = reader.ReadValueInt32(null);
            this.RefString = reader.ReadValueString(null);
            this.varMessageList = reader.ReadValueStructure<DisplayMessageList>(false, null);
            if (reader.IsServer == true)
            {
                this.successCount = reader.ReadValueStructure<Expression>(true, null);
                this.successTarget = reader.ReadValueStructure<Expression>(true, null);
            }
            this.ShowCount = reader.ReadValueInt32Enum<MDEShowCount>(null);
            if (reader.IsServer == true)
            {
                this.NotifyCountEveryMultiple = reader.ReadValueInt32(null);
                this.NotifyOnFirstCount = reader.ReadValueInt32Enum<MissionCountUpdateNotify>(null);
                this.NotifyOnLastCount = reader.ReadValueInt32Enum<MissionCountUpdateNotify>(null);
                // Same (1 << 16) constant as WriteValueBit in Serialize.
                this.isRequired = reader.ReadValueBit((1 << 16), null);
                this.TrackedEventsNoSave = reader.ReadListStructure<GameEvent>(2400000, null);
                this.TrackedStats = reader.ReadListString(2400000, null);
                this.TrackedMission = reader.ReadValueString(null);
            }
            this.RefreshCharacterPowersOnComplete = reader.ReadValueByte(null);
            this.OmitFromMissionTracker = reader.ReadValueByte(null);
            this.SendStateChangeNotify = reader.ReadValueByte(null);
            // Tag lists are read as Int32 enum lists; the DataContract wrappers play no part here.
            this.MissionTag = reader.ReadListInt32Enum<MissionTag>(2400000, null);
            this.ObjectiveTag = reader.ReadListInt32Enum<MissionObjectiveTag>(2400000, null);
            this.missionUIType = reader.ReadValueInt32Enum<MissionUIType>(null);
            this.IsTutorialPerk = reader.ReadValueByte(null);
            this.OnlyRewardIfScored = reader.ReadValueByte(null);
            this.OpenMissionScores = reader.ReadValueByte(null);
            this.uFirstPlaceScore = reader.ReadValueFloat(null);
            this.uSecondPlaceScore = reader.ReadValueFloat(null);
            this.uThirdPlaceScore = reader.ReadValueFloat(null);
            this.UseOpenMissionRewardScale = reader.ReadValueByte(null);
            this.OpenMissionSuccessGrantsScoreboardRewards = reader.ReadValueByte(null);
            this.OpenMissionCanGrantFailRewards = reader.ReadValueByte(null);
            this.OpenMissionSuccessGrantsStoredRewards = reader.ReadValueByte(null);
            this.OpenMissionSuccessLocksStoredRewards = reader.ReadValueByte(null);
            this.FirstPlaceScale = reader.ReadValueFloat(null);
            this.SecondPlaceScale = reader.ReadValueFloat(null);
            this.ThirdPlaceScale = reader.ReadValueFloat(null);
            this.DefaultScale = reader.ReadValueFloat(null);
            this.uOpenMissionDecayAmt = reader.ReadValueFloat(null);
            this.uOpenMissionDecayRate = reader.ReadValueFloat(null);
            this.uOpenMissionDecayMultiplier = reader.ReadValueFloat(null);
            this.SuppressUnreliableOpenRewardErrors = reader.ReadValueByte(null);
            this.TutorialScreenRegion = reader.ReadValueInt32Enum<TutorialScreenRegion>(null);
            this.esCooldownClearItems = reader.ReadListString(2400000, null);
            this.HaltCountWhenNotInProgress = reader.ReadValueByte(null);
            this.IsTimerVisible = reader.ReadValueByte(null);
            this.LastUpdated = reader.ReadValueString(null);
            this.QueueToJoin = reader.ReadValueReference(null);
            this.HideRewardsInUI = reader.ReadValueByte(null);
            this.ShowSubMissionTimerUI = reader.ReadValueByte(null);
            this.RequireTakeItem = reader.ReadValueByte(null);
            this.EvalPriority = reader.ReadValueInt32Enum<ConditionEvalPriority>(null);
            this.MissionIsObsolete = reader.ReadValueByte(null);
            this.MissionInOutDisplay = reader.ReadValueInt32Enum<MissionInOutDisplay>(null);
            this.SubMissionPerk = reader.ReadListStructure<SubMissionPerkDef>(2400000, null);
            this.SubMissionPerkSettings = reader.ReadValueStructure<SubMissionPerkSettings>(true, null);
            // Last read of the record; server-only like its write.
            if (reader.IsServer == true)
            {
                this.GameSpecificData = reader.ReadValueStructure<GameSpecificMissionDefData>(true, null);
            }
        }

        /// <summary>
        /// Reads a stream of tagged fields: a leading boolean that has to be false, then, while the
        /// next boolean is true, a packed Int32 field index followed by that field's value. Indices
        /// equal the DataMember Order values, fields may arrive in any order, and a repeated index
        /// overwrites the earlier value. Fields that are never sent keep their current values.
        /// </summary>
        public override void Deserialize(IPacketReader reader, object state)
        {
            // A true leading flag throws FormatException before any field is read, so the object
            // is left unchanged.
            var leadingFlag = reader.ReadNativeBoolean();
            if (leadingFlag == true)
            {
                throw new FormatException();
            }

            // The loop ends when the continuation boolean is false; a stream that sends no fields
            // leaves the object untouched.
            while (reader.ReadNativeBoolean() == true)
            {
                // Packed Int32 index; for example 9 selects missionType and 47 selects LevelType,
                // the same numbers as their Order values.
                var index = reader.ReadNativeInt32Packed();
                // Valid indices run from 0 to 191. Anything outside that range throws
                // FormatException, and fields assigned earlier in the loop stay assigned.
                if (index < 0 || index >= 192)
                {
                    throw new FormatException("invalid field index");
                }

                switch (index)
                {
                    // Indices 0, 1 and 191 have no field; receiving any of them throws
                    // InvalidOperationException and ends the read.
                    case 0:
                    {
                        throw new InvalidOperationException("cannot serialize MissionDef");
                    }

                    case 1:
                    {
                        throw new InvalidOperationException("cannot serialize {");
                    }

                    case 2:
                    {
                        // leadingFlag is always false once the check above passes, so every read
                        // gets true here.
                        this.Name = reader.ReadValueString(!leadingFlag);
                        break;
                    }

                    // Server-only indices check reader.IsServer before reading, mirroring the
                    // IsServer groups of the file format; a client reader gets FormatException for
                    // them.
                    case 3:
                    {
                        if (reader.IsServer == false)
                        {
                            throw new FormatException("got field Scope, but reader is not a server");
                        }
                        this.Scope = reader.ReadValueString(!leadingFlag);
                        break;
                    }

                    case 4:
                    {
                        this.FileName = reader.ReadValueCurrentFile(!leadingFlag);
                        break;
                    }

                    case 5:
                    {
                        this.Version = reader.ReadValueInt32(!leadingFlag);
                        break;
                    }

                    case 6:
                    {
                        // Count 2, matching the file-format calls.
                        if (reader.IsServer == false)
                        {
                            throw new FormatException("got field editorPos, but reader is not a server");
                        }
                        this.editorPos = reader.ReadArrayFloat(2, !leadingFlag);
                        break;
                    }

                    case 7:
                    {
                        this.parentDef = reader.ReadValueReference(!leadingFlag);
                        break;
                    }

                    case 8:
                    {
                        this.genesisZonemap = reader.ReadValueString(!leadingFlag);
                        break;
                    }

                    // Enum indices read an Int32 enum directly, bypassing the string wrappers.
                    case 9:
                    {
                        this.missionType = reader.ReadValueInt32Enum<MissionType>(!leadingFlag);
                        break;
                    }

                    case 10:
                    {
                        // Same list argument 2400000 as the file paths.
                        this.ObjectiveMap = reader.ReadListStructure<MissionMap>(2400000, !leadingFlag);
                        break;
                    }

                    case 11:
                    {
                        this.JournalMap = reader.ReadValueString(!leadingFlag);
                        break;
                    }

                    case 12:
                    {
                        this.ObjecitveMapsIncludesAllStaticMaps = reader.ReadValueByte(!leadingFlag);
                        break;
                    }

                    case 13:
                    {
                        this.ReturnMap = reader.ReadValueString(!leadingFlag);
                        break;
                    }

                    case 14:
                    {
                        // Structure flag true, as in the file reader.
                        this.WarpToMissionDoor = reader.ReadValueStructure<MissionMapWarpData>(true, !leadingFlag);
                        break;
                    }

                    case 15:
                    {
                        this.Category = reader.ReadValueReference(!leadingFlag);
                        break;
                    }

                    case 16:
                    {
                        this.OpenMissionVolume = reader.ReadListString(2400000, !leadingFlag);
                        break;
                    }

                    case 17:
                    {
                        this.OpenMissionVolumeWaypointPositionOverride = reader.ReadListString(2400000, !leadingFlag);
                        break;
                    }

                    case 18:
                    {
                        this.OpenMission_IsHotspot = reader.ReadValueByte(!leadingFlag);
                        break;
                    }

                    case 19:
                    {
                        this.OpenMission_ShowHotspotInNeighborhood = reader.ReadValueByte(!leadingFlag);
                        break;
                    }

                    case 20:
                    {
                        this.HotspotUIStyle = reader.ReadValueInt32Enum<MissionWaypointUIStyle>(!leadingFlag);
                        break;
                    }

                    case 21:
                    {
                        this.HotspotMapSymbolTexName = reader.ReadValueString(!leadingFlag);
                        break;
                    }

                    case 22:
                    {
                        this.HotspotTrackerIconTexName = reader.ReadValueString(!leadingFlag);
                        break;
                    }

                    case 23:
                    {
                        this.TeamUpName = reader.ReadValueString(!leadingFlag);
                        break;
                    }

                    case 24:
                    {
                        // Flag false for DisplayMessage, as in the file reader.
                        this.TeamUpDisplayName = reader.ReadValueStructure<DisplayMessage>(false, !leadingFlag);
                        break;
                    }

                    case 25:
                    {
                        if (reader.IsServer == false)
                        {
                            throw new FormatException("got field MissionTemplate, but reader is not a server");
                        }
                        this.MissionTemplate = reader.ReadValueStructure<MissionTemplate>(true, !leadingFlag);
                        break;
                    }

                    case 26:
                    {
                        if (reader.IsServer == false)
                        {
                            throw new FormatException("got field Comments, but reader is not a server");
                        }
                        this.Comments = reader.ReadValueString(!leadingFlag);
                        break;
                    }

                    // Has no backing field. A client reader throws FormatException from the server
                    // check, and a server reader then throws InvalidOperationException, so index
                    // 27 always ends the read.
                    case 27:
                    {
                        if (reader.IsServer == false)
                        {
                            throw new FormatException("got field Comments:, but reader is not a server");
                        }
                        throw new InvalidOperationException("cannot serialize Comments:");
                    }

                    case 28:
                    {
                        this.SoundOnContactOffer = reader.ReadValueString(!leadingFlag);
                        break;
                    }

                    case 29:
                    {
                        this.SoundOnStart = reader.ReadValueString(!leadingFlag);
                        break;
                    }

                    case 30:
                    {
                        this.SoundCombat = reader.ReadValueString(!leadingFlag);
                        break;
                    }

                    case 31:
                    {
                        this.SoundAmbient = reader.ReadValueString(!leadingFlag);
                        break;
                    }

                    case 32:
                    {
                        this.SoundOnComplete = reader.ReadValueString(!leadingFlag);
                        break;
                    }

                    case 33:
                    {
                        this.DisplayNameMsg = reader.ReadValueStructure<DisplayMessage>(false, !leadingFlag);
                        break;
                    }

                    case 34:
                    {
                        this.uiStringMsg = reader.ReadValueStructure<DisplayMessage>(false, !leadingFlag);
                        break;
                    }

                    case 35:
                    {
                        this.detailStringMsg = reader.ReadValueStructure<DisplayMessageWithVO>(false, !leadingFlag);
                        break;
                    }

                    case 36:
                    {
                        this.summaryMsg = reader.ReadValueStructure<DisplayMessage>(false, !leadingFlag);
                        break;
                    }

                    case 37:
                    {
                        this.failureMsg = reader.ReadValueStructure<DisplayMessage>(false, !leadingFlag);
                        break;
                    }

                    case 38:
                    {
                        this.failReturnMsg = reader.ReadValueStructure<DisplayMessage>(false, !leadingFlag);
                        break;
                    }

                    case 39:
                    {
                        this.splatDisplayMsg = reader.ReadValueStructure<DisplayMessage>(false, !leadingFlag);
                        break;
                    }

                    case 40:
                    {
                        this.ContactForOfferVO = reader.ReadValueReference(!leadingFlag);
                        break;
                    }

                    case 41:
                    {
                        this.MiniContactForUI = reader.ReadValueReference(!leadingFlag);
                        break;
                    }

                    case 42:
                    {
                        this.SplatFX = reader.ReadValueString(!leadingFlag);
                        break;
                    }

                    case 43:
                    {
                        this.MissionDisplayOverride = reader.ReadListStructure<MissionDisplayOverride>(2400000, !leadingFlag);
                        break;
                    }

                    case 44:
                    {
                        this.MapVariableDisplay = reader.ReadListStructure<MissionMapVariableDisplay>(2400000, !leadingFlag);
                        break;
                    }

                    case 45:
                    {
                        this.IconName = reader.ReadValueString(!leadingFlag);
                        break;
                    }

                    // Index 46 has no member in this class and throws, as do 48 and 50 below.
                    case 46:
                    {
                        throw new InvalidOperationException("cannot serialize levelDef");
                    }

                    case 47:
                    {
                        this.LevelType = reader.ReadValueInt32Enum<MissionLevelType>(!leadingFlag);
                        break;
                    }

                    case 48:
                    {
                        throw new InvalidOperationException("cannot serialize UsePlayerLevel");
                    }

                    case 49:
                    {
                        this.Level = reader.ReadValueInt32(!leadingFlag);
                        break;
                    }

                    case 50:
                    {
                        throw new InvalidOperationException("cannot serialize Level:");
                    }

                    case 51:
                    {
                        this.MapVariableForLevel = reader.ReadValueString(!leadingFlag);
                        break;
                    }

                    case 52:
                    {
                        this.LevelClamp = reader.ReadValueStructure<MissionLevelClamp>(true, !leadingFlag);
                        break;
                    }

                    case 53:
                    {
                        this.EventName = reader.ReadValueString(!leadingFlag);
                        break;
                    }

                    case 54:
                    {
                        this.MinLevelOverride = reader.ReadValueInt32(!leadingFlag);
                        break;
                    }

                    case 55:
                    {
                        this.SuggestedTeamSize = reader.ReadValueInt32(!leadingFlag);
                        break;
                    }

                    case 56:
                    {
                        this.ScalesForTeamSize = reader.ReadValueByte(!leadingFlag);
                        break;
                    }

                    case 57:
                    {
                        this.TimeToComplete = reader.ReadValueInt32(!leadingFlag);
                        break;
                    }

                    // Index 58 has no member and throws.
                    case 58:
                    {
                        throw new InvalidOperationException("cannot serialize TimeToComplete:");
                    }

                    case 59:
                    {
                        this.IntervalModeTimeout = reader.ReadValueInt32Enum<ShardIntervalTimingMode>(!leadingFlag);
                        break;
                    }

                    case 60:
                    {
                        if (reader.IsServer == false)
                        {
                            throw new FormatException("got field GrantOnMap, but reader is not a server");
                        }
                        this.GrantOnMap = reader.ReadValueString(!leadingFlag);
                        break;
                    }

                    // Index 61 has no member: a client reader gets FormatException, and a server
                    // reader gets InvalidOperationException.
                    case 61:
                    {
                        if (reader.IsServer == false)
                        {
                            throw new FormatException("got field GrantOnMap:, but reader is not a server");
                        }
                        throw new InvalidOperationException("cannot serialize GrantOnMap:");
                    }

                    case 62:
                    {
                        if (reader.IsServer == false)
                        {
                            throw new FormatException("got field OpenMissionGrants, but reader is not a server");
                        }
                        this.OpenMissionGrants = reader.ReadListString(2400000, !leadingFlag);
                        break;
                    }

                    case 63:
                    {
                        if (reader.IsServer == false)
                        {
                            throw new FormatException("got field RequiresBlock, but reader is not a server");
                        }
                        this.RequiresBlock = reader.ReadValueStructure<Expression>(true, !leadingFlag);
                        break;
                    }

                    // Index 64 has no member and throws, with FormatException on a client reader.
                    case 64:
                    {
                        if (reader.IsServer == false)
                        {
                            throw new FormatException("got field Requires:, but reader is not a server");
                        }
                        throw new InvalidOperationException("cannot serialize Requires:");
                    }

                    case 65:
                    {
                        if (reader.IsServer == false)
                        {
                            throw new FormatException("got field DisableInteractionBlock, but reader is not a server");
                        }
                        this.DisableInteractionBlock = reader.ReadValueStructure<Expression>(true, !leadingFlag);
                        break;
                    }

                    // Index 66 has no member and throws, with FormatException on a client reader.
                    case 66:
                    {
                        if (reader.IsServer == false)
                        {
                            throw new FormatException("got field DisableInteraction:, but reader is not a server");
                        }
                        throw new InvalidOperationException("cannot serialize DisableInteraction:");
                    }

                    // Not server-gated, matching the file format, where this message is written
                    // for every writer.
                    case 67:
                    {
                        this.disableInteractionMsg = reader.ReadValueStructure<DisplayMessage>(false, !leadingFlag);
                        break;
                    }

                    case 68:
                    {
                        if (reader.IsServer == false)
                        {
                            throw new FormatException("got field MapRequiresBlock, but reader is not a server");
                        }
                        this.MapRequiresBlock = reader.ReadValueStructure<Expression>(true, !leadingFlag);
                        break;
                    }

                    case 69:
                    {
                        if (reader.IsServer == false)
                        {
                            throw new FormatException("got field MapSuccessBlock, but reader is not a server");
                        }
                        this.MapSuccessBlock = reader.ReadValueStructure<Expression>(true, !leadingFlag);
                        break;
                    }

                    case 70:
                    {
                        if (reader.IsServer == false)
                        {
                            throw new FormatException("got field MapFailureBlock, but reader is not a server");
                        }
                        this.MapFailureBlock = reader.ReadValueStructure<Expression>(true, !leadingFlag);
                        break;
                    }

                    case 71:
                    {
                        this.RequiresActivityAnd = reader.ReadListString(2400000, !leadingFlag);
                        break;
                    }

                    case 72:
                    {
                        this.RequiresActivityOr = reader.ReadListString(2400000, !leadingFlag);
                        break;
                    }

                    case 73:
                    {
                        this.RelatedEvent = reader.ReadValueString(!leadingFlag);
                        break;
                    }

                    case 74:
                    {
                        this.GearRatingMin = reader.ReadValueInt32(!leadingFlag);
                        break;
                    }

                    // Index 75 has no member and throws; GearRatingMax at 76 follows.
                    case 75:
                    {
                        throw new InvalidOperationException("cannot serialize GearRatingMinTier");
                    }

                    case 76:
                    {
                        this.GearRatingMax = reader.ReadValueInt32(!leadingFlag);
                        break;
                    }

                    // Index 77 has no member and throws.
                    case 77:
                    {
                        throw new InvalidOperationException("cannot serialize GearRatingMaxTier");
                    }

                    case 78:
                    {
                        this.CanRepeat = reader.ReadValueByte(!leadingFlag);
                        break;
                    }

                    // Index 79 has no member and throws.
                    case 79:
                    {
                        throw new InvalidOperationException("cannot serialize CanRepeat:");
                    }

                    case 80:
                    {
                        this.IntervalMode = reader.ReadValueInt32Enum<ShardIntervalTimingMode>(!leadingFlag);
                        break;
                    }

                    case 81:
                    {
                        this.IntervalSequenceCount = reader.ReadValueInt32(!leadingFlag);
                        break;
                    }

                    case 82:
                    {
                        this.IntervalSequenceNumber = reader.ReadValueInt32(!leadingFlag);
                        break;
                    }

                    case 83:
                    {
                        this.IntervalRandomSeed = reader.ReadValueString(!leadingFlag);
                        break;
                    }

                    case 84:
                    {
                        this.RepeatCooldownHours = reader.ReadValueFloat(!leadingFlag);
                        break;
                    }

                    case 85:
                    {
                        this.RepeatCooldownHoursFromStart = reader.ReadValueFloat(!leadingFlag);
                        break;
                    }

                    case 86:
                    {
                        this.RepeatCooldownBlockTime = reader.ReadValueByte(!leadingFlag);
                        break;
                    }

                    case 87:
                    {
                        this.RepeatCooldownCount = reader.ReadValueInt32(!leadingFlag);
                        break;
                    }

                    case 88:
                    {
                        this.CooldownOnlyOnSuccess = reader.ReadValueByte(!leadingFlag);
                        break;
                    }

                    case 89:
                    {
                        this.NeedsReturn = reader.ReadValueByte(!leadingFlag);
                        break;
                    }

                    // Index 90 has no member and throws.
                    case 90:
                    {
                        throw new InvalidOperationException("cannot serialize NeedsReturn:");
                    }

                    case 91:
                    {
                        if (reader.IsServer == false)
                        {
                            throw new FormatException("got field lockoutType, but reader is not a server");
                        }
                        this.lockoutType = reader.ReadValueInt32Enum<MissionLockoutType>(!leadingFlag);
                        break;
                    }

                    case 92:
                    {
                        if (reader.IsServer == false)
                        {
                            throw new FormatException("got field Parameters, but reader is not a server");
                        }
                        this.Parameters = reader.ReadValueStructure<MissionDefParams>(true, !leadingFlag);
                        break;
                    }

                    // Index 93 has no member and throws, with FormatException on a client reader.
                    case 93:
                    {
                        if (reader.IsServer == false)
                        {
                            throw new FormatException("got field Parameters:, but reader is not a server");
                        }
                        throw new InvalidOperationException("cannot serialize Parameters:");
                    }

                    case 94:
                    {
                        if (reader.IsServer == false)
                        {
                            throw new FormatException("got field SuccessWhen, but reader is not a server");
                        }
                        this.SuccessWhen = reader.ReadValueStructure<MissionEditCond>(true, !leadingFlag);
                        break;
                    }

                    case 95:
                    {
                        if (reader.IsServer == false)
                        {
                            throw new FormatException("got field FailureWhen, but reader is not a server");
                        }
                        this.FailureWhen = reader.ReadValueStructure<MissionEditCond>(true, !leadingFlag);
                        break;
                    }

                    case 96:
                    {
                        if (reader.IsServer == false)
                        {
                            throw new FormatException("got field ResetWhen, but reader is not a server");
                        }
                        this.ResetWhen = reader.ReadValueStructure<MissionEditCond>(true, !leadingFlag);
                        break;
                    }

                    case 97:
                    {
                        if (reader.IsServer == false)
                        {
                            throw new FormatException("got field OnStartAction, but reader is not a server");
                        }
                        this.OnStartAction = reader.ReadListStructure<WorldGameActionProperties>(2400000, !leadingFlag);
                        break;
                    }

                    case 98:
                    {
                        if (reader.IsServer == false)
                        {
                            throw new FormatException("got field OnSuccessAction, but reader is not a server");
                        }
                        this.OnSuccessAction = reader.ReadListStructure<WorldGameActionProperties>(2400000, !leadingFlag);
                        break;
                    }

                    case 99:
                    {
                        if (reader.IsServer == false)
                        {
                            throw new FormatException("got field OnFailureAction, but reader is not a server");
                        }
                        this.OnFailureAction = reader.ReadListStructure<WorldGameActionProperties>(2400000, !leadingFlag);
                        break;
                    }

                    case 100:
                    {
                        if (reader.IsServer == false)
                        {
                            throw new FormatException("got field OnReturnAction, but reader is not a server");
                        }
                        this.OnReturnAction = reader.ReadListStructure<WorldGameActionProperties>(2400000, !leadingFlag);
                        break;
                    }

                    case 101:
                    {
                        if (reader.IsServer == false)
                        {
                            throw new FormatException("got field OnDropAction, but reader is not a server");
                        }
                        this.OnDropAction = reader.ReadListStructure<WorldGameActionProperties>(2400000, !leadingFlag);
                        break;
                    }

                    // Not server-gated, matching its unconditional write in the file format.
                    case 102:
                    {
                        this.OpenMissionAcquiredCustomNotification = reader.ReadValueStructure<WorldSendNotificationActionProperties>(true, !leadingFlag);
                        break;
                    }

                    case 103:
                    {
                        if (reader.IsServer == false)
                        {
                            throw new FormatException("got field InteractableOverrides, but reader is not a server");
                        }
                        this.InteractableOverrides = reader.ReadListStructure<InteractableOverride>(2400000, !leadingFlag);
                        break;
                    }

                    case 104:
                    {
                        if (reader.IsServer == false)
                        {
                            throw new FormatException("got field SpecialDialogOverrides, but reader is not a server");
                        }
                        this.SpecialDialogOverrides = reader.ReadListStructure<SpecialDialogOverride>(2400000, !leadingFlag);
                        break;
                    }

                    case 105:
                    {
                        if (reader.IsServer == false)
                        {
                            throw new FormatException("got field SpecialActionBlockOverrides, but reader is not a server");
                        }
                        this.SpecialActionBlockOverrides = reader.ReadListStructure<ActionBlockOverride>(2400000, !leadingFlag);
                        break;
                    }

                    case 106:
                    {
                        if (reader.IsServer == false)
                        {
                            throw new FormatException("got field MissionOfferOverrides, but reader is not a server");
                        }
                        this.MissionOfferOverrides = reader.ReadListStructure<MissionOfferOverride>(2400000, !leadingFlag);
                        break;
                    }

                    case 107:
                    {
                        if (reader.IsServer == false)
                        {
                            throw new FormatException("got field ImageMenuItemOverrides, but reader is not a server");
                        }
                        this.ImageMenuItemOverrides = reader.ReadListStructure<ImageMenuItemOverride>(2400000, !leadingFlag);
                        break;
                    }

                    // Nested MissionDefs arrive as one list value under index 108.
                    case 108:
                    {
                        this.SubMission = reader.ReadListStructure<MissionDef>(2400000, !leadingFlag);
                        break;
                    }

                    // Index 109 has no member and throws.
                    case 109:
                    {
                        throw new InvalidOperationException("cannot serialize SubMission:");
                    }

                    case 110:
                    {
                        if (reader.IsServer == false)
                        {
                            throw new FormatException("got field Waypoint, but reader is not a server");
                        }
                        this.Waypoint = reader.ReadListStructure<MissionWaypoint>(2400000, !leadingFlag);
                        break;
                    }

                    case 111:
                    {
                        this.ReturnType = reader.ReadValueInt32Enum<MissionReturnType>(!leadingFlag);
                        break;
                    }

                    case 112:
                    {
                        this.msgReturnStringMsg = reader.ReadValueStructure<DisplayMessage>(false, !leadingFlag);
                        break;
                    }

                    case 113:
                    {
                        if (reader.IsServer == false)
                        {
                            throw new FormatException("got field DiscoverCond, but reader is not a server");
                        }
                        this.DiscoverCond = reader.ReadValueStructure<Expression>(true, !leadingFlag);
                        break;
                    }

                    case 114:
                    {
                        if (reader.IsServer == false)
                        {
                            throw new FormatException("got field TrackedEvents, but reader is not a server");
                        }
                        this.TrackedEvents = reader.ReadListStructure<GameEvent>(2400000, !leadingFlag);
                        break;
                    }

                    case 115:
                    {
                        if (reader.IsServer == false)
                        {
                            throw new FormatException("got field OpenMissionScoreEvents, but reader is not a server");
                        }
                        this.OpenMissionScoreEvents = reader.ReadListStructure<OpenMissionScoreEvent>(2400000, !leadingFlag);
                        break;
                    }

                    case 116:
                    {
                        this.ppchProgressionNodes = reader.ReadListString(2400000, !leadingFlag);
                        break;
                    }

                    case 117:
                    {
                        this.MinLevel = reader.ReadValueInt32(!leadingFlag);
                        break;
                    }

                    case 118:
                    {
                        this.RequiredAllegiance = reader.ReadListStructure<AllegianceRef>(2400000, !leadingFlag);
                        break;
                    }

                    case 119:
                    {
                        this.RequireAllAllegiances = reader.ReadValueByte(!leadingFlag);
                        break;
                    }

                    case 120:
                    {
                        this.RelatedMission = reader.ReadValueString(!leadingFlag);
                        break;
                    }

                    // Index 121 has no member and throws.
                    case 121:
                    {
                        throw new InvalidOperationException("cannot serialize RelatedMission:");
                    }

                    case 122:
                    {
                        if (reader.IsServer == false)
                        {
                            throw new FormatException("got field Requests, but reader is not a server");
                        }
                        this.Requests = reader.ReadListStructure<MissionDefRequest>(2400000, !leadingFlag);
                        break;
                    }

                    case 123:
                    {
                        this.PerkPoints = reader.ReadValueInt32(!leadingFlag);
                        break;
                    }

                    case 124:
                    {
                        this.SortPriority = reader.ReadValueInt32(!leadingFlag);
                        break;
                    }

                    case 125:
                    {
                        this.IsHandoff = reader.ReadValueByte(!leadingFlag);
                        break;
                    }

                    case 126:
                    {
                        this.doNotUncomplete = reader.ReadValueByte(!leadingFlag);
                        break;
                    }

                    case 127:
                    {
                        this.doNotAllowDrop = reader.ReadValueByte(!leadingFlag);
                        break;
                    }

                    case 128:
                    {
                        this.Shareable = reader.ReadValueInt32Enum<MissionShareableType>(!leadingFlag);
                        break;
                    }

                    case 129:
                    {
                        this.RequestGrantType = reader.ReadValueInt32Enum<MissionRequestGrantType>(!leadingFlag);
                        break;
                    }

                    case 130:
                    {
                        if (reader.IsServer == false)
                        {
                            throw new FormatException("got field VariableDefs, but reader is not a server");
                        }
                        this.VariableDefs = reader.ReadListStructure<WorldVariableDef>(2400000, !leadingFlag);
                        break;
                    }

                    case 131:
                    {
                        this.AuthorSource = reader.ReadValueInt32Enum<ContentAuthorSource>(!leadingFlag);
                        break;
                    }

                    case 132:
                    {
                        this.PlayType = reader.ReadValueInt32Enum<MissionPlayType>(!leadingFlag);
                        break;
                    }

                    case 133:
                    {
                        this.UGCProjectID = reader.ReadValueInt32(!leadingFlag);
                        break;
                    }

                    case 134:
                    {
                        this.RefString = reader.ReadValueString(!leadingFlag);
                        break;
                    }

                    case 135:
                    {
                        this.varMessageList = reader.ReadValueStructure<DisplayMessageList>(false, !leadingFlag);
                        break;
                    }

                    case 136:
                    {
                        if (reader.IsServer == false)
                        {
                            throw new FormatException("got field successCount, but reader is not a server");
                        }
                        this.successCount = reader.ReadValueStructure<Expression>(true, !leadingFlag);
                        break;
                    }

                    case 137:
                    {
                        if (reader.IsServer == false)
                        {
                            throw new FormatException("got field successTarget, but reader is not a server");
                        }
                        this.successTarget = reader.ReadValueStructure<Expression>(true, !leadingFlag);
                        break;
                    }

                    // Read for every reader, while the three notify indices after it require a
                    // server.
                    case 138:
                    {
                        this.ShowCount = reader.ReadValueInt32Enum<MDEShowCount>(!leadingFlag);
                        break;
                    }

                    case 139:
                    {
                        if (reader.IsServer == false)
                        {
                            throw new FormatException("got field NotifyCountEveryMultiple, but reader is not a server");
                        }
                        this.NotifyCountEveryMultiple = reader.ReadValueInt32(!leadingFlag);
                        break;
                    }

                    case 140:
                    {
                        if (reader.IsServer == false)
                        {
                            throw new FormatException("got field NotifyOnFirstCount, but reader is not a server");
                        }
                        this.NotifyOnFirstCount = reader.ReadValueInt32Enum<MissionCountUpdateNotify>(!leadingFlag);
                        break;
                    }

                    case 141:
                    {
                        if (reader.IsServer == false)
                        {
                            throw new FormatException("got field NotifyOnLastCount, but reader is not a server");
                        }
                        this.NotifyOnLastCount = reader.ReadValueInt32Enum<MissionCountUpdateNotify>(!leadingFlag);
                        break;
                    }

                    case 142:
                    {
                        if (reader.IsServer == false)
                        {
                            throw new FormatException("got field isRequired, but reader is not a server");
                        }
                        // Same (1 << 16) constant, 65536, as in the file-format calls.
                        this.isRequired = reader.ReadValueBit((1 << 16), !leadingFlag);
                        break;
                    }

                    case 143:
                    {
                        if (reader.IsServer == false)
                        {
                            throw new FormatException("got field TrackedEventsNoSave, but reader is not a server");
                        }
                        this.TrackedEventsNoSave = reader.ReadListStructure<GameEvent>(2400000, !leadingFlag);
                        break;
                    }

                    case 144:
                    {
                        if (reader.IsServer == false)
                        {
                            throw new FormatException("got field TrackedStats, but reader is not a server");
                        }
                        this.TrackedStats = reader.ReadListString(2400000, !leadingFlag);
                        break;
                    }

                    case 145:
                    {
                        if (reader.IsServer == false)
                        {
                            throw new FormatException("got field TrackedMission, but reader is not a server");
                        }
                        this.TrackedMission = reader.ReadValueString(!leadingFlag);
                        break;
                    }

                    case 146:
                    {
                        this.RefreshCharacterPowersOnComplete = reader.ReadValueByte(!leadingFlag);
                        break;
                    }

                    case 147:
                    {
                        this.OmitFromMissionTracker = reader.ReadValueByte(!leadingFlag);
                        break;
                    }

                    case 148:
                    {
                        this.SendStateChangeNotify = reader.ReadValueByte(!leadingFlag);
                        break;
                    }

                    // Index 149 has no member and throws.
                    case 149:
                    {
                        throw new InvalidOperationException("cannot serialize SendCompletionNotify");
                    }

                    // Tag lists arrive as Int32 enum lists, the same form the file format uses.
                    case 150:
                    {
                        this.MissionTag = reader.ReadListInt32Enum<MissionTag>(2400000, !leadingFlag);
                        break;
                    }

                    case 151:
                    {
                        this.ObjectiveTag = reader.ReadListInt32Enum<MissionObjectiveTag>(2400000, !leadingFlag);
                        break;
                    }

                    case 152:
                    {
                        this.missionUIType = reader.ReadValueInt32Enum<MissionUIType>(!leadingFlag);
                        break;
                    }

                    case 153:
                    {
                        this.IsTutorialPerk = reader.ReadValueByte(!leadingFlag);
                        break;
                    }

                    case 154:
                    {
                        this.OnlyRewardIfScored = reader.ReadValueByte(!leadingFlag);
                        break;
                    }

                    case 155:
                    {
                        this.OpenMissionScores = reader.ReadValueByte(!leadingFlag);
                        break;
                    }

                    case 156:
                    {
                        this.uFirstPlaceScore = reader.ReadValueFloat(!leadingFlag);
                        break;
                    }

                    case 157:
                    {
                        this.uSecondPlaceScore = reader.ReadValueFloat(!leadingFlag);
                        break;
                    }

                    case 158:
                    {
                        this.uThirdPlaceScore = reader.ReadValueFloat(!leadingFlag);
                        break;
                    }

                    case 159:
                    {
                        this.UseOpenMissionRewardScale = reader.ReadValueByte(!leadingFlag);
                        break;
                    }

                    case 160:
                    {
                        this.OpenMissionSuccessGrantsScoreboardRewards = reader.ReadValueByte(!leadingFlag);
                        break;
                    }

                    case 161:
                    {
                        this.OpenMissionCanGrantFailRewards = reader.ReadValueByte(!leadingFlag);
                        break;
                    }

                    case 162:
                    {
                        this.OpenMissionSuccessGrantsStoredRewards = reader.ReadValueByte(!leadingFlag);
                        break;
                    }

                    case 163:
                    {
                        this.OpenMissionSuccessLocksStoredRewards = reader.ReadValueByte(!leadingFlag);
                        break;
                    }

                    case 164:
                    {
                        this.FirstPlaceScale = reader.ReadValueFloat(!leadingFlag);
                        break;
                    }

                    case 165:
                    {
                        this.SecondPlaceScale = reader.ReadValueFloat(!leadingFlag);
                        break;
                    }

                    case 166:
                    {
                        this.ThirdPlaceScale = reader.ReadValueFloat(!leadingFlag);
                        break;
                    }

                    case 167:
                    {
                        this.DefaultScale = reader.ReadValueFloat(!leadingFlag);
                        break;
                    }

                    case 168:
                    {
                        this.uOpenMissionDecayAmt = reader.ReadValueFloat(!leadingFlag);
                        break;
                    }

                    case 169:
                    {
                        this.uOpenMissionDecayRate = reader.ReadValueFloat(!leadingFlag);
                        break;
                    }

                    case 170:
                    {
                        this.uOpenMissionDecayMultiplier = reader.ReadValueFloat(!leadingFlag);
                        break;
                    }

                    case 171:
                    {
                        this.SuppressUnreliableOpenRewardErrors = reader.ReadValueByte(!leadingFlag);
                        break;
                    }

                    // Read as an Int32 enum; its wrapper's DefaultValue of null plays no part in
                    // this path.
                    case 172:
                    {
                        this.TutorialScreenRegion = reader.ReadValueInt32Enum<TutorialScreenRegion>(!leadingFlag);
                        break;
                    }

                    case 173:
                    {
                        this.esCooldownClearItems = reader.ReadListString(2400000, !leadingFlag);
                        break;
                    }

                    case 174:
                    {
                        this.HaltCountWhenNotInProgress = reader.ReadValueByte(!leadingFlag);
                        break;
                    }

                    case 175:
                    {
                        this.IsTimerVisible = reader.ReadValueByte(!leadingFlag);
                        break;
                    }

                    case 176:
                    {
                        this.LastUpdated = reader.ReadValueString(!leadingFlag);
                        break;
                    }

                    // Reference-style string read with ReadValueReference, as in the file reader.
                    case 177:
                    {
                        this.QueueToJoin = reader.ReadValueReference(!leadingFlag);
                        break;
                    }

                    case 178:
                    {
                        this.HideRewardsInUI = reader.ReadValueByte(!leadingFlag);
                        break;
                    }

                    case 179:
                    {
                        this.ShowSubMissionTimerUI = reader.ReadValueByte(!leadingFlag);
                        break;
                    }

                    case 180:
                    {
                        this.RequireTakeItem = reader.ReadValueByte(!leadingFlag);
                        break;
                    }

                    case 181:
                    {
                        this.EvalPriority = reader.ReadValueInt32Enum<ConditionEvalPriority>(!leadingFlag);
                        break;
                    }

                    case 182:
                    {
                        this.MissionIsObsolete = reader.ReadValueByte(!leadingFlag);
                        break;
                    }

                    case 183:
                    {
                        this.MissionInOutDisplay = reader.ReadValueInt32Enum<MissionInOutDisplay>(!leadingFlag);
                        break;
                    }

                    case 184:
                    {
                        this.SubMissionPerk = reader.ReadListStructure<SubMissionPerkDef>(2400000, !leadingFlag);
                        break;
                    }

                    case 185:
                    {
                        this.SubMissionPerkSettings = reader.ReadValueStructure<SubMissionPerkSettings>(true, !leadingFlag);
                        break;
                    }

                    // The last assignable index; server-only like the file format's final field.
                    case 186:
                    {
                        if (reader.IsServer == false)
                        {
                            throw new FormatException("got field GameSpecificData, but reader is not a server");
                        }
                        this.GameSpecificData = reader.ReadValueStructure<GameSpecificMissionDefData>(true, !leadingFlag);
                        break;
                    }

                    // Indices 187 through 191 have no member in this class, and each throws
                    // InvalidOperationException.
                    case 187:
                    {
                        throw new InvalidOperationException("cannot serialize IconString:");
                    }

                    case 188:
                    {
                        throw new InvalidOperationException("cannot serialize NextActionUniqueID");
                    }

                    case 189:
                    {
                        throw new InvalidOperationException("cannot serialize DisableCompletionTracking");
                    }

                    // Throws even though a field with this name exists at index 161; only index
                    // 161 assigns it.
                    case 190:
                    {
                        throw new InvalidOperationException("cannot serialize OpenMissionCanGrantFailRewards");
                    }

                    case 191:
                    {
                        throw new InvalidOperationException("cannot serialize }");
                    }
                    default: throw new InvalidOperationException("cannot serialize unknown field");
                }
            }
        }
    }
}
