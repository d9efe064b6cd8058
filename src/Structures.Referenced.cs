/*
 * Declares records that carry no data: each is a public class marked as a data contract in one
 * shared XML namespace, derived from IStructure, with no members beyond the parameterless
 * constructor C# gives it. With no data members, DataContractSerializer writes each record as an
 * empty element named after its class in that namespace, and reads such an element back as a fresh
 * instance. In the tests, Fill finds no public fields here, so it returns a new instance
 * unchanged, and ArrayLengths caches an empty map for the type. Same finds any two instances of
 * one of these records equal, as long as at least one candidate has the same type.
 */
using System.Runtime.Serialization;
using Gibbed.Cryptic.FileFormats.Serialization;

namespace Gibbed.StarTrekOnline.Serialization
{
    // The records that the others name but whose fields no code touches. No data members: the
    // file form writes and reads nothing, and a packet may carry no field (see IStructure).

    [DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public class ActionBlockOverride : IStructure
    {
    }

    /// <summary>
    /// The list runs in name order without regard to case, so ActionBlockOverride comes before this
    /// record and C2TextureSet before CombatAdvantageParams; a new record goes in at its place in
    /// that order.
    /// </summary>
    [DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public class AIAggroTotalScaleParams : IStructure
    {
    }

    /// <summary>
    /// The attribute sets no Name, so the XML element takes the class name as written. Renaming
    /// this class changes the element, and FromXml on text written under the old name then fails
    /// because the root element no longer matches the expected one.
    /// </summary>
    [DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public class AIAggroTransferParams : IStructure
    {
    }

    /// <summary>
    /// The namespace string only identifies the XML elements and is never fetched. Changing it on
    /// one record makes XML already written for that record unreadable, while the other records
    /// still read as before.
    /// </summary>
    [DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public class AIAvoidParams : IStructure
    {
    }

    [DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public class AICommandParams : IStructure
    {
    }

    [DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public class AIPowerConfigDef : IStructure
    {
    }

    [DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public class AISoftAvoidParams : IStructure
    {
    }

    [DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public class AllegianceRef : IStructure
    {
    }

    [DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public class ApplyCritterTagParams : IStructure
    {
    }

    [DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public class ApplyPowerParams : IStructure
    {
    }

    [DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public class AttribModExpireParams : IStructure
    {
    }

    [DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public class AttribModFragilityScaleParams : IStructure
    {
    }

    [DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public class AttribModHealParams : IStructure
    {
    }

    [DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public class AttribModKnockbackParams : IStructure
    {
    }

    [DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public class AttribModKnockupParams : IStructure
    {
    }

    [DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public class AttribModRepelParams : IStructure
    {
    }

    [DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public class AttribModShareParams : IStructure
    {
    }

    [DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public class AttribOverrideParams : IStructure
    {
    }

    [DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public class BecomeCritterParams : IStructure
    {
    }

    [DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public class C2TextureSet : IStructure
    {
    }

    [DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public class CombatAdvantageParams : IStructure
    {
    }

    [DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public class CommandSchemaArg : IStructure
    {
    }

    [DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public class ConditionalPlayerHitFX : IStructure
    {
    }

    [DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public class ConstantForceParams : IStructure
    {
    }

    [DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public class CostumeGenderConfig : IStructure
    {
    }

    [DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public class CostumeLinkGroup : IStructure
    {
    }

    [DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public class CostumePrices : IStructure
    {
    }

    [DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public class CxTimeZoneDateBegin : IStructure
    {
    }

    [DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public class DamageTriggerParams : IStructure
    {
    }

    [DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public class DisableInteractParams : IStructure
    {
    }

    [DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public class DisableTacticalMovementParams : IStructure
    {
    }

    [DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public class DisplayMessage : IStructure
    {
    }

    [DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public class DisplayMessageList : IStructure
    {
    }

    [DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public class DisplayMessageWithVO : IStructure
    {
    }

    [DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public class DynamicAttribParams : IStructure
    {
    }

    [DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public class EncounterDebugBeacon : IStructure
    {
    }

    [DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public class EncounterInstanceProperties : IStructure
    {
    }

    [DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public class EntAttachParams : IStructure
    {
    }

    [DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public class EntCreateParams : IStructure
    {
    }

    [DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public class EntCreateVanityParams : IStructure
    {
    }

    [DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public class EventCountsByCode : IStructure
    {
    }

    /// <summary>
    /// With [DataContract], XML is opt-in: a public field added here without [DataMember] is
    /// skipped by DataContractSerializer. The tests' Fields, Fill and Same still see such a field,
    /// so after an XML round trip it comes back at its default, while Same compares it against the
    /// filled value.
    /// </summary>
    [DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public class Expression : IStructure
    {
    }

    [DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public class FactionParams : IStructure
    {
    }

    [DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public class FactionRelationshipOverrideParams : IStructure
    {
    }

    [DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public class FlagParams : IStructure
    {
    }

    [DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public class FlightParams : IStructure
    {
    }

    [DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public class FX2EmitterState : IStructure
    {
    }

    [DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public class FX2Module : IStructure
    {
    }

    [DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public class FX2ParameterKeyValue : IStructure
    {
    }

    [DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public class FX2Property : IStructure
    {
    }

    [DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public class GameEvent : IStructure
    {
    }

    [DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public class GameSpecificEncounterActorProperties : IStructure
    {
    }

    [DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public class GameSpecificMissionDefData : IStructure
    {
    }

    [DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public class GameSpecificPowerDefData : IStructure
    {
    }

    [DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public class GrantPowerParams : IStructure
    {
    }

    [DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public class GrantRewardParams : IStructure
    {
    }

    [DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public class GroupChild : IStructure
    {
    }

    [DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public class GroupHullProperties : IStructure
    {
    }

    [DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public class GroupVolumeProperties : IStructure
    {
    }

    /// <summary>
    /// DataContractSerializer creates records read from XML without running constructors or field
    /// initializers. A field given a starting value here therefore comes back from FromXml with its
    /// type default. Same treats a null list as equal to an empty one, which covers a list that
    /// starts empty but no other starting value.
    /// </summary>
    [DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public class HttpSessionStruct : IStructure
    {
    }

    [DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public class ImageMenuItemOverride : IStructure
    {
    }

    [DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public class IncludeEnhancementParams : IStructure
    {
    }

    [DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public class InheritanceData : IStructure
    {
    }

    [DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public class InstanceDataLoad : IStructure
    {
    }

    [DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public class InteractableOverride : IStructure
    {
    }

    [DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public class InterruptParams : IStructure
    {
    }

    [DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public class InventoryMatchReward : IStructure
    {
    }

    /// <summary>
    /// Fill and ArrayLengths create records with Activator.CreateInstance, which needs the public
    /// parameterless constructor this class gets by default. Adding a constructor with parameters
    /// and no parameterless one makes both throw MissingMethodException. This record shares its
    /// name with the private Item method in the tests' Forms, which builds field values and lives
    /// in another namespace.
    /// </summary>
    [DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public class Item : IStructure
    {
    }

    [DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public class ItemDurabilityParams : IStructure
    {
    }

    [DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public class KillParams : IStructure
    {
    }

    [DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public class KillTriggerParams : IStructure
    {
    }

    [DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public class KnockToParams : IStructure
    {
    }

    [DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public class LogicalGroup : IStructure
    {
    }

    [DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public class MaterialNamedConstant : IStructure
    {
    }

    [DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public class MessageParams : IStructure
    {
    }

    [DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public class MissionDefParams : IStructure
    {
    }

    [DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public class MissionDefRequest : IStructure
    {
    }

    [DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public class MissionDisplayOverride : IStructure
    {
    }

    [DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public class MissionEditCond : IStructure
    {
    }

    [DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public class MissionEventParams : IStructure
    {
    }

    /// <summary>
    /// An array field added to a record gets its length in the tests from ArrayLengths. That method
    /// writes an empty record, reads it back with isServer true and then false, and keeps the
    /// longest array the reader produced. An array the reader leaves null counts as length 0, so
    /// Fill would give an empty array. Lengths are cached per type for the whole run.
    /// </summary>
    [DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public class MissionLevelClamp : IStructure
    {
    }

    [DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public class MissionMap : IStructure
    {
    }

    [DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public class MissionMapVariableDisplay : IStructure
    {
    }

    [DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public class MissionMapWarpData : IStructure
    {
    }

    [DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public class MissionOfferOverride : IStructure
    {
    }

    [DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public class MissionTemplate : IStructure
    {
    }

    [DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public class MissionWaypoint : IStructure
    {
    }

    [DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public class ModDefFragility : IStructure
    {
    }

    [DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public class ModExpiration : IStructure
    {
    }

    [DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public class ModifyCostumeParams : IStructure
    {
    }

    [DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public class NameNamePair : IStructure
    {
    }

    [DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public class NameValuePair : IStructure
    {
    }

    [DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public class NotifyParams : IStructure
    {
    }

    [DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public class OpenMissionScoreEvent : IStructure
    {
    }

    [DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public class OverrideOwnerParams : IStructure
    {
    }

    /// <summary>
    /// Read in the tests asserts that the reader consumed every written byte, and ArrayLengths
    /// calls it with isServer both true and false. Any field reading added to a record here must
    /// take exactly what the matching write put out in both settings, or the assertion fails before
    /// any values are filled.
    /// </summary>
    [DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public class PacketTimeCounters : IStructure
    {
    }

    [DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public class PlacateParams : IStructure
    {
    }

    [DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public class PlayerCostume : IStructure
    {
    }

    [DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public class PlayerMatchDesc : IStructure
    {
    }

    [DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public class PlayerMatchHardcoreModeUIData : IStructure
    {
    }

    [DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public class PlayerMatchInfo : IStructure
    {
    }

    [DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public class PlayerMatchPreviousTeamInfo : IStructure
    {
    }

    [DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public class PlayerMatchRanking : IStructure
    {
    }

    [DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public class PlayerMatchTeamHistory : IStructure
    {
    }

    [DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public class PlayerMatchVoteAbandonUIData : IStructure
    {
    }

    [DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public class PlayerMatchVoteKickUIData : IStructure
    {
    }

    /// <summary>
    /// Fill skips fields of type object. Such a field added here stays null in every filled record,
    /// and Same then only checks that a candidate's value is also null.
    /// </summary>
    [DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public class PlayerShowOverhead : IStructure
    {
    }

    [DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public class PowerAttribCost : IStructure
    {
    }

    [DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public class PowerCombo : IStructure
    {
    }

    [DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public class PowerConditionalTags : IStructure
    {
    }

    [DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public class PowerFXParam : IStructure
    {
    }

    [DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public class PowerModeParams : IStructure
    {
    }

    [DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public class PowerPropDef : IStructure
    {
    }

    [DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public class PowerRechargeParams : IStructure
    {
    }

    [DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public class PowersAutoQueueCondition : IStructure
    {
    }

    [DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public class PowerShieldParams : IStructure
    {
    }

    [DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public class PowerTagsStruct : IStructure
    {
    }

    [DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public class ProjectileCreateParams : IStructure
    {
    }

    /// <summary>
    /// A uint field is filled with 1 whatever the seed, so records filled from different seeds
    /// still agree on it; a bool gets true the same way. A string gets "s" plus the running
    /// counter: with seed 10, the first field takes n = 11 and so "s11".
    /// </summary>
    [DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public class PropertyLoad : IStructure
    {
    }

    [DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public class PVPFlagParams : IStructure
    {
    }

    [DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public class PVPSpecialActionParams : IStructure
    {
    }

    [DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public class RemovePowerParams : IStructure
    {
    }

    [DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public class RequesterSpeedAdjust : IStructure
    {
    }

    [DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public class RequesterSpeedAdjustBG : IStructure
    {
    }

    [DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public class RequesterSpeedAdjustLocalBG : IStructure
    {
    }

    [DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public class RewardModifierParams : IStructure
    {
    }

    [DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public class ScopeTableLoad : IStructure
    {
    }

    [DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public class SetCostumeParams : IStructure
    {
    }

    [DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public class ShieldParams : IStructure
    {
    }

    [DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public class SimpleProjectileCreateParams : IStructure
    {
    }

    /// <summary>
    /// Other numeric fields get 1 + n % 100 converted to the field type, and enums get 1 + n % 3.
    /// With seed 10, the second field takes n = 12, giving 13 as a number or 1 as an enum value.
    /// Values stay within 1 to 100, so even a byte or sbyte field can hold them.
    /// </summary>
    [DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public class SimpleProjectileCreationInfo : IStructure
    {
    }

    [DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public class Spec : IStructure
    {
    }

    [DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public class SpecialDialogOverride : IStructure
    {
    }

    [DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public class SpeedCooldownParams : IStructure
    {
    }

    [DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public class SubMissionPerkDef : IStructure
    {
    }

    [DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public class SubMissionPerkSettings : IStructure
    {
    }

    [DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public class SubtargetSetParams : IStructure
    {
    }

    [DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public class SuperCritterPetRankDef : IStructure
    {
    }

    /// <summary>
    /// A List&lt;T&gt; field gets two items, built from n and n + 1, while depth is above 0, and is
    /// left empty once depth reaches 0. At the default depth of 3, a list of lists of lists holds
    /// 2, then 4, then 8 items across its levels, and a fourth level of list would be empty.
    /// </summary>
    [DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public class SwingingParams : IStructure
    {
    }

    [DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public class TeleportParams : IStructure
    {
    }

    [DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public class TeleThrowParams : IStructure
    {
    }

    [DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public class TexSwapLoad : IStructure
    {
    }

    [DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public class TriggerComplexParams : IStructure
    {
    }

    [DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public class TriggerSimpleParams : IStructure
    {
    }

    [DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public class TUICurveData : IStructure
    {
    }

    /// <summary>
    /// The underscore stays in the XML element name, since DataContractSerializer takes the class
    /// name unchanged and an underscore is allowed in XML names.
    /// </summary>
    [DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public class UUID_t : IStructure
    {
    }

    [DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public class WarpToParams : IStructure
    {
    }

    [DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public class WorldActionVolumeProperties : IStructure
    {
    }

    [DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public class WorldAIVolumeProperties : IStructure
    {
    }

    [DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public class WorldAnimationProperties : IStructure
    {
    }

    [DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public class WorldAutoPlacementProperties : IStructure
    {
    }

    [DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public class WorldBeaconVolumeProperties : IStructure
    {
    }

    [DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public class WorldBuildingProperties : IStructure
    {
    }

    [DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public class WorldCameraOverrideProperties : IStructure
    {
    }

    [DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public class WorldCellEntryParsed : IStructure
    {
    }

    [DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public class WorldChildCurve : IStructure
    {
    }

    [DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public class WorldCivilianVolumeProperties : IStructure
    {
    }

    /// <summary>
    /// A field whose type is another record is filled through Fill with seed n * 7 and one less
    /// depth, and Item returns null only when depth is -3. Traced from the default depth of 3, a
    /// record that holds itself gets six filled nested levels below the top record, and the seventh
    /// is left null.
    /// </summary>
    [DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public class WorldCurve : IStructure
    {
    }

    [DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public class WorldCurveGaps : IStructure
    {
    }

    [DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public class WorldDebrisFieldProperties : IStructure
    {
    }

    [DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public class WorldEncounterHackProperties : IStructure
    {
    }

    [DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public class WorldEncounterLayerProperties : IStructure
    {
    }

    [DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public class WorldEncounterObject : IStructure
    {
    }

    [DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public class WorldEventVolumeProperties : IStructure
    {
    }

    [DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public class WorldFXVolumeProperties : IStructure
    {
    }

    [DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public class WorldGameActionProperties : IStructure
    {
    }

    [DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public class WorldGenesisChallengeProperties : IStructure
    {
    }

    [DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public class WorldGenesisProperties : IStructure
    {
    }

    [DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public class WorldIndoorVolumeProperties : IStructure
    {
    }

    [DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public class WorldInteractionProperties : IStructure
    {
    }

    [DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public class WorldInteractionPropertyEntry : IStructure
    {
    }

    [DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public class WorldInteractLocationProperties : IStructure
    {
    }

    /// <summary>
    /// Only Dictionary&lt;string, int&gt; is filled as a map: two entries keyed "a" and "b" plus
    /// the counter, holding n and n + 1. Same matches such a map when a candidate has the same
    /// count and the same value under every key, in any order.
    /// </summary>
    [DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public class WorldLandmarkVolumeProperties : IStructure
    {
    }

    [DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public class WorldLayerFSMProperties : IStructure
    {
    }

    [DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public class WorldLightProbeProperties : IStructure
    {
    }

    [DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public class WorldLightProperties : IStructure
    {
    }

    [DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public class WorldLODOverride : IStructure
    {
    }

    [DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public class WorldMapLevelOverrideVolumeProperties : IStructure
    {
    }

    /// <summary>
    /// Fill gives each field, and each array item within a field, the next counter value starting
    /// from seed + 1. Adding a field therefore shifts the values of the fields Fill reaches after
    /// it, though never whether two records filled from the same seed agree.
    /// </summary>
    [DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public class WorldMastermindVolumeProperties : IStructure
    {
    }

    [DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public class WorldNavMeshMarkerProperties : IStructure
    {
    }

    [DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public class WorldNeighborhoodVolumeProperties : IStructure
    {
    }

    [DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public class WorldOptionalActionVolumeProperties : IStructure
    {
    }

    [DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public class WorldPathNodeProperties : IStructure
    {
    }

    [DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public class WorldPatrolProperties : IStructure
    {
    }

    [DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public class WorldPhysicalProperties : IStructure
    {
    }

    [DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public class WorldPlanetProperties : IStructure
    {
    }

    [DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public class WorldPowerVolumeProperties : IStructure
    {
    }

    [DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public class WorldRoomProperties : IStructure
    {
    }

    [DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public class WorldSendNotificationActionProperties : IStructure
    {
    }

    [DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public class WorldSkyVolumeProperties : IStructure
    {
    }

    /// <summary>
    /// Same compares lists item by item against every candidate list of the same length, and each
    /// position may match a different candidate. A record whose list holds one item does not match
    /// candidates whose lists all hold two.
    /// </summary>
    [DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public class WorldSoundConnProperties : IStructure
    {
    }

    [DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public class WorldSoundSphereProperties : IStructure
    {
    }

    [DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public class WorldSoundVolumeProperties : IStructure
    {
    }

    [DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public class WorldSpawnProperties : IStructure
    {
    }

    [DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public class WorldTerrainExclusionProperties : IStructure
    {
    }

    [DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public class WorldTerrainProperties : IStructure
    {
    }

    [DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public class WorldTriggerConditionProperties : IStructure
    {
    }

    [DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public class WorldUGCRoomObjectProperties : IStructure
    {
    }

    [DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public class WorldVariable : IStructure
    {
    }

    [DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public class WorldVariableDef : IStructure
    {
    }

    [DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public class WorldWarpVolumeProperties : IStructure
    {
    }

    [DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public class WorldWaterVolumeProperties : IStructure
    {
    }

    [DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public class WorldWindProperties : IStructure
    {
    }

    [DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public class WorldWindSourceProperties : IStructure
    {
    }

    /// <summary>
    /// Same fails on records of different classes, because candidates of another type are dropped
    /// before any fields are compared. An empty WrappedEventCounter never matches an empty
    /// WorldWindSourceProperties, even though neither has fields.
    /// </summary>
    [DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public class WrappedEventCounter : IStructure
    {
    }
}
