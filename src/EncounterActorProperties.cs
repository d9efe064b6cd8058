/*
 * Defines one encounter actor's property record and carries it through three encodings: a data
 * contract for DataContractSerializer, a sequential binary file stream, and a field-tagged packet
 * stream. Serialize and the file Deserialize visit the same fields in the same order, so a field
 * that is added, removed or moved must be changed in both. The packet Deserialize instead reads
 * (flag, index, value) entries and assigns only the fields whose index arrives. Enum fields reach
 * the data contract through string wrapper properties. Serialization callbacks swap empty lists
 * for null during a data contract write and restore empty lists afterward.
 */
namespace Gibbed.StarTrekOnline.Serialization
{
	[System.Runtime.Serialization.DataContract(Namespace = "http://datacontract.example/startrekonline")]
	public partial class EncounterActorProperties : Gibbed.Cryptic.FileFormats.Serialization.IStructure
	{
		/// <summary>
		/// DataMember Order values follow the packet field indices used by the packet Deserialize:
		/// Name is Order 1 and case 0x01, and CritterType is Order 19 and case 0x13. Indices whose
		/// packet case throws (5, 13, 18, 32, 37, 43, 48, 52) have no member here, which is why the
		/// Order sequence has gaps.
		/// </summary>
		[System.Runtime.Serialization.DataMember(Name = "Name", Order = 1, EmitDefaultValue = false)]
		public System.String Name;

		/// <summary>
		/// Override flags are plain bytes, and each is written and read with a single byte call.
		/// With EmitDefaultValue false, DataContractSerializer leaves out any member equal to its
		/// type's default, so a flag of 0 is absent from data contract output and reads back as 0.
		/// </summary>
		[System.ComponentModel.DefaultValue(0), System.Runtime.Serialization.DataMember(Name = "OverrideCritterGroupDisplayName", Order = 2, EmitDefaultValue = false)]
		public System.Byte OverrideCritterGroupDisplayName;

		[System.ComponentModel.DefaultValue(0), System.Runtime.Serialization.DataMember(Name = "OverrideDisplayName", Order = 3, EmitDefaultValue = false)]
		public System.Byte OverrideDisplayName;

		[System.ComponentModel.DefaultValue(0), System.Runtime.Serialization.DataMember(Name = "OverrideDisplaySubName", Order = 4, EmitDefaultValue = false)]
		public System.Byte OverrideDisplaySubName;

		/// <summary>
		/// This field is not a data contract member itself; __wrapper_CritterGroupDisplayNameType
		/// carries it as text at Order 6. The binary paths write it directly with
		/// WriteValueInt32Enum, just before CritterGroupDisplayName.
		/// </summary>
		public StaticDefineList.EncounterCritterOverrideType CritterGroupDisplayNameType;

		/// <summary>
		/// Written and read as a nested DisplayMessage with false as the first argument on both
		/// sides. DisplayName and DisplaySubName are handled the same way.
		/// </summary>
		[System.Runtime.Serialization.DataMember(Name = "CritterGroupDisplayName", Order = 7, EmitDefaultValue = false)]
		public DisplayMessage CritterGroupDisplayName;

		public StaticDefineList.EncounterCritterOverrideType DisplayNameType;

		[System.Runtime.Serialization.DataMember(Name = "DisplayName", Order = 9, EmitDefaultValue = false)]
		public DisplayMessage DisplayName;

		public StaticDefineList.EncounterCritterOverrideType DisplaySubNameType;

		[System.Runtime.Serialization.DataMember(Name = "DisplaySubName", Order = 11, EmitDefaultValue = false)]
		public DisplayMessage DisplaySubName;

		/// <summary>
		/// Present in the file stream only when the writer or reader reports IsServer. A stream
		/// written with IsServer true therefore does not line up with a non-server reader. In the
		/// packet path, this field's index makes a non-server reader throw.
		/// </summary>
		[System.Runtime.Serialization.DataMember(Name = "Comments", Order = 12, EmitDefaultValue = false)]
		public System.String Comments;

		[System.ComponentModel.DefaultValue(0), System.Runtime.Serialization.DataMember(Name = "OverrideSpawnConditions", Order = 14, EmitDefaultValue = false)]
		public System.Byte OverrideSpawnConditions;

		/// <summary>
		/// The four list fields are created empty by ConstructLists and nulled when empty by
		/// ClearLists during data contract writes. Any binary read replaces them outright.
		/// </summary>
		[System.Runtime.Serialization.DataMember(Name = "SpawnAtTeamSize", Order = 15, EmitDefaultValue = false, IsRequired = false)]
		public System.Collections.Generic.List<EncounterActorSpawnProperties> SpawnAtTeamSize;

		[System.Runtime.Serialization.DataMember(Name = "BossAtTeamSize", Order = 16, EmitDefaultValue = false, IsRequired = false)]
		public System.Collections.Generic.List<EncounterActorSpawnProperties> BossAtTeamSize;

		[System.ComponentModel.DefaultValue(0), System.Runtime.Serialization.DataMember(Name = "OverrideCritterType", Order = 17, EmitDefaultValue = false)]
		public System.Byte OverrideCritterType;

		/// <summary>
		/// Exposed to the data contract by __wrapper_CritterType at Order 19. Order 18 has no
		/// member because packet index 0x12 throws.
		/// </summary>
		public StaticDefineList.ActorCritterType CritterType;

		/// <summary>
		/// CritterDef, CritterGroup, CritterFaction, PetContactList and FSM go through the
		/// Reference read and write calls, while the other string fields use the String calls. Each
		/// field uses the same kind of call on its write and read side.
		/// </summary>
		[System.Runtime.Serialization.DataMember(Name = "CritterDef", Order = 20, EmitDefaultValue = false)]
		public System.String CritterDef;

		[System.Runtime.Serialization.DataMember(Name = "CritterGroup", Order = 21, EmitDefaultValue = false)]
		public System.String CritterGroup;

		[System.Runtime.Serialization.DataMember(Name = "CritterRank", Order = 22, EmitDefaultValue = false)]
		public System.String CritterRank;

		[System.Runtime.Serialization.DataMember(Name = "CritterSubRank", Order = 23, EmitDefaultValue = false)]
		public System.String CritterSubRank;

		/// <summary>
		/// Signed Int32. Zero is omitted from data contract output, so a LevelOffset of 0 and an
		/// absent LevelOffset read back identically; the same holds for the other Int32 members.
		/// </summary>
		[System.ComponentModel.DefaultValue(0), System.Runtime.Serialization.DataMember(Name = "LevelOffset", Order = 24, EmitDefaultValue = false)]
		public System.Int32 LevelOffset;

		/// <summary>
		/// Float member. A value of 0.0 is left out of data contract output, just as zero is for
		/// the integer members.
		/// </summary>
		[System.ComponentModel.DefaultValue(0), System.Runtime.Serialization.DataMember(Name = "BossBarDistance", Order = 25, EmitDefaultValue = false)]
		public System.Single BossBarDistance;

		[System.ComponentModel.DefaultValue(0), System.Runtime.Serialization.DataMember(Name = "BossBarViewOrder", Order = 26, EmitDefaultValue = false)]
		public System.Int32 BossBarViewOrder;

		[System.ComponentModel.DefaultValue(0), System.Runtime.Serialization.DataMember(Name = "BossBarNonCombat", Order = 27, EmitDefaultValue = false)]
		public System.Int32 BossBarNonCombat;

		[System.Runtime.Serialization.DataMember(Name = "CritterMapVariable", Order = 28, EmitDefaultValue = false)]
		public System.String CritterMapVariable;

		[System.ComponentModel.DefaultValue(0), System.Runtime.Serialization.DataMember(Name = "NemesisLeaderTeam", Order = 29, EmitDefaultValue = false)]
		public System.Byte NemesisLeaderTeam;

		[System.ComponentModel.DefaultValue(0), System.Runtime.Serialization.DataMember(Name = "NemesisTeamIndex", Order = 30, EmitDefaultValue = false)]
		public System.Int32 NemesisTeamIndex;

		[System.ComponentModel.DefaultValue(0), System.Runtime.Serialization.DataMember(Name = "OverrideFaction", Order = 31, EmitDefaultValue = false)]
		public System.Byte OverrideFaction;

		/// <summary>
		/// Uses EncounterTemplateOverrideType, whose wrapper default is "FromTemplate". The
		/// display-name and interaction types instead use EncounterCritterOverrideType with
		/// "FromCritter".
		/// </summary>
		public StaticDefineList.EncounterTemplateOverrideType CritterFactionType;

		[System.Runtime.Serialization.DataMember(Name = "CritterFaction", Order = 34, EmitDefaultValue = false)]
		public System.String CritterFaction;

		[System.ComponentModel.DefaultValue(0), System.Runtime.Serialization.DataMember(Name = "CritterGang", Order = 35, EmitDefaultValue = false)]
		public System.Int32 CritterGang;

		[System.ComponentModel.DefaultValue(0), System.Runtime.Serialization.DataMember(Name = "OverrideCritterSpawnInfo", Order = 36, EmitDefaultValue = false)]
		public System.Byte OverrideCritterSpawnInfo;

		public StaticDefineList.EncounterTemplateOverrideType SpawnAnimType;

		/// <summary>
		/// SpawnAnim goes through the String calls, not the Reference calls, even though its type
		/// field follows the same pattern as CritterFaction.
		/// </summary>
		[System.Runtime.Serialization.DataMember(Name = "SpawnAnim", Order = 39, EmitDefaultValue = false)]
		public System.String SpawnAnim;

		[System.ComponentModel.DefaultValue(0), System.Runtime.Serialization.DataMember(Name = "SpawnLockdownTime", Order = 40, EmitDefaultValue = false)]
		public System.Single SpawnLockdownTime;

		/// <summary>
		/// Unlike the single enum fields, this holds a list of enum values. Its wrapper converts
		/// the whole list with ToStringList and FromStringList, and the binary paths use the
		/// Int32Enum list calls with the same limit argument as the structure lists.
		/// </summary>
		public System.Collections.Generic.List<StaticDefineList.CritterWorldSpawnAnimType> SupportedWorldSpawnTypes;

		[System.ComponentModel.DefaultValue(0), System.Runtime.Serialization.DataMember(Name = "OverrideMisc", Order = 42, EmitDefaultValue = false)]
		public System.Byte OverrideMisc;

		[System.ComponentModel.DefaultValue(0), System.Runtime.Serialization.DataMember(Name = "IsNonCombatant", Order = 44, EmitDefaultValue = false)]
		public System.Byte IsNonCombatant;

		[System.Runtime.Serialization.DataMember(Name = "PetContactList", Order = 45, EmitDefaultValue = false)]
		public System.String PetContactList;

		[System.Runtime.Serialization.DataMember(Name = "CombatRole", Order = 46, EmitDefaultValue = false)]
		public System.String CombatRole;

		[System.ComponentModel.DefaultValue(0), System.Runtime.Serialization.DataMember(Name = "OverrideFSMInfo", Order = 47, EmitDefaultValue = false)]
		public System.Byte OverrideFSMInfo;

		/// <summary>
		/// FSM pairs this type with a Reference string, whereas BehaviorTree and BlackboardConfig
		/// pair their types with plain strings.
		/// </summary>
		public StaticDefineList.EncounterTemplateOverrideType FSMType;

		[System.Runtime.Serialization.DataMember(Name = "FSM", Order = 50, EmitDefaultValue = false)]
		public System.String FSM;

		[System.ComponentModel.DefaultValue(0), System.Runtime.Serialization.DataMember(Name = "OverrideAimBotInfo", Order = 51, EmitDefaultValue = false)]
		public System.Byte OverrideAimBotInfo;

		public StaticDefineList.EncounterTemplateOverrideType BehaviorTreeType;

		[System.Runtime.Serialization.DataMember(Name = "BehaviorTree", Order = 54, EmitDefaultValue = false)]
		public System.String BehaviorTree;

		public StaticDefineList.EncounterTemplateOverrideType BlackboardConfigType;

		[System.Runtime.Serialization.DataMember(Name = "BlackboardConfig", Order = 56, EmitDefaultValue = false)]
		public System.String BlackboardConfig;

		/// <summary>
		/// Last of the four managed lists. It follows BlackboardConfig in the file stream and has
		/// packet index 0x39, matching Order 57.
		/// </summary>
		[System.Runtime.Serialization.DataMember(Name = "VariableDef", Order = 57, EmitDefaultValue = false, IsRequired = false)]
		public System.Collections.Generic.List<WorldVariableDef> VariableDef;

		[System.ComponentModel.DefaultValue(0), System.Runtime.Serialization.DataMember(Name = "OverrideInteractionInfo", Order = 58, EmitDefaultValue = false)]
		public System.Byte OverrideInteractionInfo;

		/// <summary>
		/// GameSpecificProperties and InteractionProperties are the two nested structures given
		/// true as the first argument, where the DisplayMessage members get false. Each read passes
		/// the same value its write does.
		/// </summary>
		[System.Runtime.Serialization.DataMember(Name = "GameSpecificProperties", Order = 59, EmitDefaultValue = false)]
		public GameSpecificEncounterActorProperties GameSpecificProperties;

		/// <summary>
		/// Its Order of 60 falls between GameSpecificProperties (59) and InteractionProperties
		/// (61), matching where it sits in the binary stream.
		/// </summary>
		public StaticDefineList.EncounterCritterOverrideType InteractionType;

		[System.Runtime.Serialization.DataMember(Name = "InteractionProperties", Order = 61, EmitDefaultValue = false)]
		public WorldInteractionProperties InteractionProperties;

		/// <summary>
		/// Starting with empty lists lets callers add items to a fresh instance without a null
		/// check. All other fields keep their CLR defaults.
		/// </summary>
		public EncounterActorProperties()
		{
			this.ConstructLists();
		}

		/// <summary>
		/// Replaces each empty list with null and leaves non-empty or already null lists alone.
		/// Because the list members use EmitDefaultValue false, a null list is left out of data
		/// contract output, so an empty list and an absent one produce the same text.
		/// </summary>
		private void ClearLists()
		{
			if (this.SpawnAtTeamSize != null && this.SpawnAtTeamSize.Count == 0) this.SpawnAtTeamSize = null;
			if (this.BossAtTeamSize != null && this.BossAtTeamSize.Count == 0) this.BossAtTeamSize = null;
			if (this.SupportedWorldSpawnTypes != null && this.SupportedWorldSpawnTypes.Count == 0) this.SupportedWorldSpawnTypes = null;
			if (this.VariableDef != null && this.VariableDef.Count == 0) this.VariableDef = null;
		}

		/// <summary>
		/// Each __wrapper_ property presents an enum field as text for the data contract,
		/// converting through EnumParser on every get and set and holding no state of its own. For
		/// a string, EmitDefaultValue false compares against null, not against the DefaultValue
		/// attribute, so the name is written whenever ToStringValue returns a non-null string.
		/// </summary>
		[System.Runtime.Serialization.DataMember(Name = "CritterGroupDisplayNameType", Order = 6, EmitDefaultValue = false)]
		[System.ComponentModel.DefaultValue("FromCritter")]
		public string __wrapper_CritterGroupDisplayNameType
		{
			get
			{
				// The conversion runs each time the serializer reads the property, so a change to
				// CritterGroupDisplayNameType shows up in the next write.
				return Gibbed.Cryptic.FileFormats.EnumParser<Gibbed.StarTrekOnline.Serialization.StaticDefineList.EncounterCritterOverrideType>.ToStringValue(this.CritterGroupDisplayNameType);
			}
			set
			{
				// Called only when the member is present in the input. If it is absent, the field
				// keeps whatever value it already had, which for a serializer-created instance is
				// the enum's zero value.
				this.CritterGroupDisplayNameType = Gibbed.Cryptic.FileFormats.EnumParser<Gibbed.StarTrekOnline.Serialization.StaticDefineList.EncounterCritterOverrideType>.FromStringValue(value);
			}
		}

		[System.Runtime.Serialization.DataMember(Name = "DisplayNameType", Order = 8, EmitDefaultValue = false)]
		[System.ComponentModel.DefaultValue("FromCritter")]
		public string __wrapper_DisplayNameType
		{
			get
			{
				return Gibbed.Cryptic.FileFormats.EnumParser<Gibbed.StarTrekOnline.Serialization.StaticDefineList.EncounterCritterOverrideType>.ToStringValue(this.DisplayNameType);
			}
			set
			{
				this.DisplayNameType = Gibbed.Cryptic.FileFormats.EnumParser<Gibbed.StarTrekOnline.Serialization.StaticDefineList.EncounterCritterOverrideType>.FromStringValue(value);
			}
		}

		[System.Runtime.Serialization.DataMember(Name = "DisplaySubNameType", Order = 10, EmitDefaultValue = false)]
		[System.ComponentModel.DefaultValue("FromCritter")]
		public string __wrapper_DisplaySubNameType
		{
			get
			{
				return Gibbed.Cryptic.FileFormats.EnumParser<Gibbed.StarTrekOnline.Serialization.StaticDefineList.EncounterCritterOverrideType>.ToStringValue(this.DisplaySubNameType);
			}
			set
			{
				this.DisplaySubNameType = Gibbed.Cryptic.FileFormats.EnumParser<Gibbed.StarTrekOnline.Serialization.StaticDefineList.EncounterCritterOverrideType>.FromStringValue(value);
			}
		}

		/// <summary>
		/// Same conversion as the display-name wrappers, but for ActorCritterType with a
		/// "FromTemplate" default.
		/// </summary>
		[System.Runtime.Serialization.DataMember(Name = "CritterType", Order = 19, EmitDefaultValue = false)]
		[System.ComponentModel.DefaultValue("FromTemplate")]
		public string __wrapper_CritterType
		{
			get
			{
				return Gibbed.Cryptic.FileFormats.EnumParser<Gibbed.StarTrekOnline.Serialization.StaticDefineList.ActorCritterType>.ToStringValue(this.CritterType);
			}
			set
			{
				this.CritterType = Gibbed.Cryptic.FileFormats.EnumParser<Gibbed.StarTrekOnline.Serialization.StaticDefineList.ActorCritterType>.FromStringValue(value);
			}
		}

		[System.Runtime.Serialization.DataMember(Name = "CritterFactionType", Order = 33, EmitDefaultValue = false)]
		[System.ComponentModel.DefaultValue("FromTemplate")]
		public string __wrapper_CritterFactionType
		{
			get
			{
				return Gibbed.Cryptic.FileFormats.EnumParser<Gibbed.StarTrekOnline.Serialization.StaticDefineList.EncounterTemplateOverrideType>.ToStringValue(this.CritterFactionType);
			}
			set
			{
				this.CritterFactionType = Gibbed.Cryptic.FileFormats.EnumParser<Gibbed.StarTrekOnline.Serialization.StaticDefineList.EncounterTemplateOverrideType>.FromStringValue(value);
			}
		}

		[System.Runtime.Serialization.DataMember(Name = "SpawnAnimType", Order = 38, EmitDefaultValue = false)]
		[System.ComponentModel.DefaultValue("FromTemplate")]
		public string __wrapper_SpawnAnimType
		{
			get
			{
				return Gibbed.Cryptic.FileFormats.EnumParser<Gibbed.StarTrekOnline.Serialization.StaticDefineList.EncounterTemplateOverrideType>.ToStringValue(this.SpawnAnimType);
			}
			set
			{
				this.SpawnAnimType = Gibbed.Cryptic.FileFormats.EnumParser<Gibbed.StarTrekOnline.Serialization.StaticDefineList.EncounterTemplateOverrideType>.FromStringValue(value);
			}
		}

		/// <summary>
		/// The one list wrapper, and the only wrapper without a DefaultValue attribute. During a
		/// data contract write it runs after OnSerializing, so an empty SupportedWorldSpawnTypes
		/// has already been set to null when this getter converts it.
		/// </summary>
		[System.Runtime.Serialization.DataMember(Name = "SupportedWorldSpawnTypes", Order = 41, EmitDefaultValue = false)]
		public System.Collections.Generic.List<string> __wrapper_SupportedWorldSpawnTypes
		{
			get
			{
				return Gibbed.Cryptic.FileFormats.EnumParser<Gibbed.StarTrekOnline.Serialization.StaticDefineList.CritterWorldSpawnAnimType>.ToStringList(this.SupportedWorldSpawnTypes);
			}
			set
			{
				// Replaces the whole list with FromStringList's result; it does not add to the
				// empty list that OnDeserializing created.
				this.SupportedWorldSpawnTypes = Gibbed.Cryptic.FileFormats.EnumParser<Gibbed.StarTrekOnline.Serialization.StaticDefineList.CritterWorldSpawnAnimType>.FromStringList(value);
			}
		}

		[System.Runtime.Serialization.DataMember(Name = "FSMType", Order = 49, EmitDefaultValue = false)]
		[System.ComponentModel.DefaultValue("FromTemplate")]
		public string __wrapper_FSMType
		{
			get
			{
				return Gibbed.Cryptic.FileFormats.EnumParser<Gibbed.StarTrekOnline.Serialization.StaticDefineList.EncounterTemplateOverrideType>.ToStringValue(this.FSMType);
			}
			set
			{
				this.FSMType = Gibbed.Cryptic.FileFormats.EnumParser<Gibbed.StarTrekOnline.Serialization.StaticDefineList.EncounterTemplateOverrideType>.FromStringValue(value);
			}
		}

		[System.Runtime.Serialization.DataMember(Name = "BehaviorTreeType", Order = 53, EmitDefaultValue = false)]
		[System.ComponentModel.DefaultValue("FromTemplate")]
		public string __wrapper_BehaviorTreeType
		{
			get
			{
				return Gibbed.Cryptic.FileFormats.EnumParser<Gibbed.StarTrekOnline.Serialization.StaticDefineList.EncounterTemplateOverrideType>.ToStringValue(this.BehaviorTreeType);
			}
			set
			{
				this.BehaviorTreeType = Gibbed.Cryptic.FileFormats.EnumParser<Gibbed.StarTrekOnline.Serialization.StaticDefineList.EncounterTemplateOverrideType>.FromStringValue(value);
			}
		}

		[System.Runtime.Serialization.DataMember(Name = "BlackboardConfigType", Order = 55, EmitDefaultValue = false)]
		[System.ComponentModel.DefaultValue("FromTemplate")]
		public string __wrapper_BlackboardConfigType
		{
			get
			{
				return Gibbed.Cryptic.FileFormats.EnumParser<Gibbed.StarTrekOnline.Serialization.StaticDefineList.EncounterTemplateOverrideType>.ToStringValue(this.BlackboardConfigType);
			}
			set
			{
				this.BlackboardConfigType = Gibbed.Cryptic.FileFormats.EnumParser<Gibbed.StarTrekOnline.Serialization.StaticDefineList.EncounterTemplateOverrideType>.FromStringValue(value);
			}
		}

		[System.Runtime.Serialization.DataMember(Name = "InteractionType", Order = 60, EmitDefaultValue = false)]
		[System.ComponentModel.DefaultValue("FromCritter")]
		public string __wrapper_InteractionType
		{
			get
			{
				return Gibbed.Cryptic.FileFormats.EnumParser<Gibbed.StarTrekOnline.Serialization.StaticDefineList.EncounterCritterOverrideType>.ToStringValue(this.InteractionType);
			}
			set
			{
				this.InteractionType = Gibbed.Cryptic.FileFormats.EnumParser<Gibbed.StarTrekOnline.Serialization.StaticDefineList.EncounterCritterOverrideType>.FromStringValue(value);
			}
		}


		/// <summary>
		/// DataContractSerializer calls this before reading any member. The empty-to-null swap in
		/// ClearLists is therefore in place when the list members and the SupportedWorldSpawnTypes
		/// wrapper are read.
		/// </summary>
		[System.Runtime.Serialization.OnSerializing]
		private void OnSerializing(System.Runtime.Serialization.StreamingContext context)
		{
			this.ClearLists();
		}


		/// <summary>
		/// Creates an empty list for each list field that is null and leaves existing lists, with
		/// their items, untouched. Repeated calls from the constructor and the callbacks change
		/// nothing once every list exists.
		/// </summary>
		private void ConstructLists()
		{
			if (this.SpawnAtTeamSize == null) this.SpawnAtTeamSize = new System.Collections.Generic.List<EncounterActorSpawnProperties>();
			if (this.BossAtTeamSize == null) this.BossAtTeamSize = new System.Collections.Generic.List<EncounterActorSpawnProperties>();
			if (this.SupportedWorldSpawnTypes == null) this.SupportedWorldSpawnTypes = new System.Collections.Generic.List<Gibbed.StarTrekOnline.Serialization.StaticDefineList.CritterWorldSpawnAnimType>();
			if (this.VariableDef == null) this.VariableDef = new System.Collections.Generic.List<WorldVariableDef>();
		}

		/// <summary>
		/// DataContractSerializer creates instances without running the constructor, so this builds
		/// the empty lists before members are assigned. List members missing from the input then
		/// stay empty rather than null.
		/// </summary>
		[System.Runtime.Serialization.OnDeserializing]
		private void OnDeserializing(System.Runtime.Serialization.StreamingContext context)
		{
			this.ConstructLists();
		}

		/// <summary>
		/// Runs after a data contract write and undoes ClearLists, so an object that is written and
		/// then reused still has non-null lists.
		/// </summary>
		[System.Runtime.Serialization.OnSerialized]
		private void OnSerialized(System.Runtime.Serialization.StreamingContext context)
		{
			this.ConstructLists();
		}


		/// <summary>
		/// Writes every field in a fixed sequence with no tags or names, so the stream layout is
		/// defined entirely by this order and must match Deserialize(IFileReader) step for step.
		/// Nothing here calls ClearLists or ConstructLists, so list fields are handed to the writer
		/// as they stand.
		/// </summary>
		public override void Serialize(Gibbed.Cryptic.FileFormats.Serialization.IFileWriter writer, object state)
		{
			// Checked before anything is written, so a null writer produces no partial output.
			if (writer == null)
				throw new System.ArgumentNullException("writer");

			writer.WriteValueString(this.Name);
			writer.WriteValueByte(this.OverrideCritterGroupDisplayName);
			writer.WriteValueByte(this.OverrideDisplayName);
			writer.WriteValueByte(this.OverrideDisplaySubName);
			writer.WriteValueInt32Enum<Gibbed.StarTrekOnline.Serialization.StaticDefineList.EncounterCritterOverrideType>(this.CritterGroupDisplayNameType);
			writer.WriteValueStructure<DisplayMessage>(this.CritterGroupDisplayName, false);
			writer.WriteValueInt32Enum<Gibbed.StarTrekOnline.Serialization.StaticDefineList.EncounterCritterOverrideType>(this.DisplayNameType);
			writer.WriteValueStructure<DisplayMessage>(this.DisplayName, false);
			writer.WriteValueInt32Enum<Gibbed.StarTrekOnline.Serialization.StaticDefineList.EncounterCritterOverrideType>(this.DisplaySubNameType);
			writer.WriteValueStructure<DisplayMessage>(this.DisplaySubName, false);
			// On a server stream, Comments sits between DisplaySubName and
			// OverrideSpawnConditions. Otherwise the next value written after DisplaySubName is
			// OverrideSpawnConditions.
			if (writer.IsServer)
			{
				writer.WriteValueString(this.Comments);
			}
			writer.WriteValueByte(this.OverrideSpawnConditions);
			// Each list write gets 2400000 as its limit argument, and the matching read in
			// Deserialize passes the same number.
			writer.WriteListStructure<EncounterActorSpawnProperties>(this.SpawnAtTeamSize, 2400000);
			writer.WriteListStructure<EncounterActorSpawnProperties>(this.BossAtTeamSize, 2400000);
			writer.WriteValueByte(this.OverrideCritterType);
			writer.WriteValueInt32Enum<Gibbed.StarTrekOnline.Serialization.StaticDefineList.ActorCritterType>(this.CritterType);
			writer.WriteValueReference(this.CritterDef);
			writer.WriteValueReference(this.CritterGroup);
			writer.WriteValueString(this.CritterRank);
			writer.WriteValueString(this.CritterSubRank);
			writer.WriteValueInt32(this.LevelOffset);
			writer.WriteValueFloat(this.BossBarDistance);
			writer.WriteValueInt32(this.BossBarViewOrder);
			writer.WriteValueInt32(this.BossBarNonCombat);
			writer.WriteValueString(this.CritterMapVariable);
			writer.WriteValueByte(this.NemesisLeaderTeam);
			writer.WriteValueInt32(this.NemesisTeamIndex);
			writer.WriteValueByte(this.OverrideFaction);
			writer.WriteValueInt32Enum<Gibbed.StarTrekOnline.Serialization.StaticDefineList.EncounterTemplateOverrideType>(this.CritterFactionType);
			writer.WriteValueReference(this.CritterFaction);
			writer.WriteValueInt32(this.CritterGang);
			writer.WriteValueByte(this.OverrideCritterSpawnInfo);
			writer.WriteValueInt32Enum<Gibbed.StarTrekOnline.Serialization.StaticDefineList.EncounterTemplateOverrideType>(this.SpawnAnimType);
			writer.WriteValueString(this.SpawnAnim);
			writer.WriteValueFloat(this.SpawnLockdownTime);
			// Written as a list of enum values rather than structures, with the same limit
			// argument as the structure lists.
			writer.WriteListInt32Enum<Gibbed.StarTrekOnline.Serialization.StaticDefineList.CritterWorldSpawnAnimType>(this.SupportedWorldSpawnTypes, 2400000);
			writer.WriteValueByte(this.OverrideMisc);
			writer.WriteValueByte(this.IsNonCombatant);
			writer.WriteValueReference(this.PetContactList);
			writer.WriteValueString(this.CombatRole);
			writer.WriteValueByte(this.OverrideFSMInfo);
			writer.WriteValueInt32Enum<Gibbed.StarTrekOnline.Serialization.StaticDefineList.EncounterTemplateOverrideType>(this.FSMType);
			writer.WriteValueReference(this.FSM);
			writer.WriteValueByte(this.OverrideAimBotInfo);
			writer.WriteValueInt32Enum<Gibbed.StarTrekOnline.Serialization.StaticDefineList.EncounterTemplateOverrideType>(this.BehaviorTreeType);
			writer.WriteValueString(this.BehaviorTree);
			writer.WriteValueInt32Enum<Gibbed.StarTrekOnline.Serialization.StaticDefineList.EncounterTemplateOverrideType>(this.BlackboardConfigType);
			writer.WriteValueString(this.BlackboardConfig);
			writer.WriteListStructure<WorldVariableDef>(this.VariableDef, 2400000);
			writer.WriteValueByte(this.OverrideInteractionInfo);
			writer.WriteValueStructure<GameSpecificEncounterActorProperties>(this.GameSpecificProperties, true);
			writer.WriteValueInt32Enum<Gibbed.StarTrekOnline.Serialization.StaticDefineList.EncounterCritterOverrideType>(this.InteractionType);
			writer.WriteValueStructure<WorldInteractionProperties>(this.InteractionProperties, true);
		}

		/// <summary>
		/// Reads the fields in exactly the order Serialize writes them and assigns each one, so no
		/// earlier value survives except Comments, which is read only when reader.IsServer is true.
		/// A read that fails part-way leaves earlier fields updated and later ones unchanged.
		/// </summary>
		public override void Deserialize(Gibbed.Cryptic.FileFormats.Serialization.IFileReader reader, object state)
		{
			if (reader == null)
				throw new System.ArgumentNullException("reader");

			this.Name = reader.ReadValueString();
			this.OverrideCritterGroupDisplayName = reader.ReadValueByte();
			this.OverrideDisplayName = reader.ReadValueByte();
			this.OverrideDisplaySubName = reader.ReadValueByte();
			this.CritterGroupDisplayNameType = reader.ReadValueInt32Enum<Gibbed.StarTrekOnline.Serialization.StaticDefineList.EncounterCritterOverrideType>();
			this.CritterGroupDisplayName = reader.ReadValueStructure<DisplayMessage>(false);
			this.DisplayNameType = reader.ReadValueInt32Enum<Gibbed.StarTrekOnline.Serialization.StaticDefineList.EncounterCritterOverrideType>();
			this.DisplayName = reader.ReadValueStructure<DisplayMessage>(false);
			this.DisplaySubNameType = reader.ReadValueInt32Enum<Gibbed.StarTrekOnline.Serialization.StaticDefineList.EncounterCritterOverrideType>();
			this.DisplaySubName = reader.ReadValueStructure<DisplayMessage>(false);
			// If this condition and the writer's disagree, every later read is shifted by the
			// Comments value.
			if (reader.IsServer)
			{
				this.Comments = reader.ReadValueString();
			}
			this.OverrideSpawnConditions = reader.ReadValueByte();
			// A list is read as a whole and replaces any existing list. Whether an empty list
			// comes back as null depends on the reader; ConstructLists does not run after a file
			// read.
			this.SpawnAtTeamSize = reader.ReadListStructure<EncounterActorSpawnProperties>(2400000);
			this.BossAtTeamSize = reader.ReadListStructure<EncounterActorSpawnProperties>(2400000);
			this.OverrideCritterType = reader.ReadValueByte();
			this.CritterType = reader.ReadValueInt32Enum<Gibbed.StarTrekOnline.Serialization.StaticDefineList.ActorCritterType>();
			this.CritterDef = reader.ReadValueReference();
			this.CritterGroup = reader.ReadValueReference();
			this.CritterRank = reader.ReadValueString();
			this.CritterSubRank = reader.ReadValueString();
			this.LevelOffset = reader.ReadValueInt32();
			this.BossBarDistance = reader.ReadValueFloat();
			this.BossBarViewOrder = reader.ReadValueInt32();
			this.BossBarNonCombat = reader.ReadValueInt32();
			this.CritterMapVariable = reader.ReadValueString();
			this.NemesisLeaderTeam = reader.ReadValueByte();
			this.NemesisTeamIndex = reader.ReadValueInt32();
			this.OverrideFaction = reader.ReadValueByte();
			this.CritterFactionType = reader.ReadValueInt32Enum<Gibbed.StarTrekOnline.Serialization.StaticDefineList.EncounterTemplateOverrideType>();
			this.CritterFaction = reader.ReadValueReference();
			this.CritterGang = reader.ReadValueInt32();
			this.OverrideCritterSpawnInfo = reader.ReadValueByte();
			this.SpawnAnimType = reader.ReadValueInt32Enum<Gibbed.StarTrekOnline.Serialization.StaticDefineList.EncounterTemplateOverrideType>();
			this.SpawnAnim = reader.ReadValueString();
			this.SpawnLockdownTime = reader.ReadValueFloat();
			this.SupportedWorldSpawnTypes = reader.ReadListInt32Enum<Gibbed.StarTrekOnline.Serialization.StaticDefineList.CritterWorldSpawnAnimType>(2400000);
			this.OverrideMisc = reader.ReadValueByte();
			this.IsNonCombatant = reader.ReadValueByte();
			this.PetContactList = reader.ReadValueReference();
			this.CombatRole = reader.ReadValueString();
			this.OverrideFSMInfo = reader.ReadValueByte();
			this.FSMType = reader.ReadValueInt32Enum<Gibbed.StarTrekOnline.Serialization.StaticDefineList.EncounterTemplateOverrideType>();
			this.FSM = reader.ReadValueReference();
			this.OverrideAimBotInfo = reader.ReadValueByte();
			this.BehaviorTreeType = reader.ReadValueInt32Enum<Gibbed.StarTrekOnline.Serialization.StaticDefineList.EncounterTemplateOverrideType>();
			this.BehaviorTree = reader.ReadValueString();
			this.BlackboardConfigType = reader.ReadValueInt32Enum<Gibbed.StarTrekOnline.Serialization.StaticDefineList.EncounterTemplateOverrideType>();
			this.BlackboardConfig = reader.ReadValueString();
			this.VariableDef = reader.ReadListStructure<WorldVariableDef>(2400000);
			this.OverrideInteractionInfo = reader.ReadValueByte();
			this.GameSpecificProperties = reader.ReadValueStructure<GameSpecificEncounterActorProperties>(true);
			this.InteractionType = reader.ReadValueInt32Enum<Gibbed.StarTrekOnline.Serialization.StaticDefineList.EncounterCritterOverrideType>();
			this.InteractionProperties = reader.ReadValueStructure<WorldInteractionProperties>(true);
		}

		/// <summary>
		/// Decodes a tagged packet: after a leading flag, each true boolean is followed by a packed
		/// field index and that field's value, and a false boolean ends the record. Only fields
		/// whose index appears are assigned. For example, a packet carrying indices 0x02 and 0x18
		/// changes just OverrideCritterGroupDisplayName and LevelOffset and leaves the rest,
		/// including the lists, as they were. An index repeated in one packet overwrites the value
		/// read earlier.
		/// </summary>
		public override void Deserialize(Gibbed.Cryptic.FileFormats.Serialization.IPacketReader reader, object state)
		{
			// A true leading flag is rejected with FormatException before any field is touched, so
			// this overload accepts only records whose flag is false.
			bool leadingFlag = reader.ReadNativeBoolean();
			if (leadingFlag == true)
			{
				throw new System.FormatException();
			}

			// Each pass reads one boolean: false ends the record and the method returns, while
			// true means an index and a value follow.
			while (reader.ReadNativeBoolean() == true)
			{
				// Read as a packed integer; for example, 0x13 selects CritterType.
				int index = reader.ReadNativeInt32Packed();
				// Valid indices run from 0 through 62 (0x3E), one for each case below. Anything
				// outside that range throws FormatException before the switch.
				if (index < 0 || index >= 63)
				{
					throw new System.FormatException("invalid field index");
				}
				// Cases that hold a field read its value and break. Cases with no matching field
				// (0x00, 0x05, 0x0D, 0x12, 0x20, 0x25, 0x2B, 0x30, 0x34, 0x3E) throw
				// InvalidOperationException, and fields assigned before the throw keep their new
				// values.
				switch (index)
				{
					case 0x00: // ""
					{
						throw new System.InvalidOperationException("cannot serialize EncounterActorProperties");
					}
					case 0x01: // "" [String]
					{
						// Since a true flag was already rejected above, !leadingFlag is always true
						// here and in every case below, so each field is read as a full value.
						this.Name = reader.ReadValueString(!leadingFlag);
						break;
					}
					case 0x02: // "OverrideCritterGroupDisplayName" [U8]
					{
						this.OverrideCritterGroupDisplayName = reader.ReadValueByte(!leadingFlag);
						break;
					}
					case 0x03: // "OverrideDisplayName" [U8]
					{
						this.OverrideDisplayName = reader.ReadValueByte(!leadingFlag);
						break;
					}
					case 0x04: // "OverrideDisplaySubName" [U8]
					{
						this.OverrideDisplaySubName = reader.ReadValueByte(!leadingFlag);
						break;
					}
					case 0x05: // "" [EncounterDisplayNameProperties] // GroupDisplayNames
					{
						throw new System.InvalidOperationException("cannot serialize nameProps");
					}
					case 0x06: // "CritterGroupDisplayNameType" [EncounterCritterOverrideType]
					{
						this.CritterGroupDisplayNameType = reader.ReadValueInt32Enum<Gibbed.StarTrekOnline.Serialization.StaticDefineList.EncounterCritterOverrideType>(!leadingFlag);
						break;
					}
					case 0x07: // "CritterGroupDisplayName" [DisplayMessage]
					{
						this.CritterGroupDisplayName = reader.ReadValueStructure<DisplayMessage>(false, !leadingFlag);
						break;
					}
					case 0x08: // "DisplayNameType" [EncounterCritterOverrideType]
					{
						this.DisplayNameType = reader.ReadValueInt32Enum<Gibbed.StarTrekOnline.Serialization.StaticDefineList.EncounterCritterOverrideType>(!leadingFlag);
						break;
					}
					case 0x09: // "DisplayName" [DisplayMessage]
					{
						this.DisplayName = reader.ReadValueStructure<DisplayMessage>(false, !leadingFlag);
						break;
					}
					case 0x0A: // "DisplaySubNameType" [EncounterCritterOverrideType]
					{
						this.DisplaySubNameType = reader.ReadValueInt32Enum<Gibbed.StarTrekOnline.Serialization.StaticDefineList.EncounterCritterOverrideType>(!leadingFlag);
						break;
					}
					case 0x0B: // "DisplaySubName" [DisplayMessage]
					{
						this.DisplaySubName = reader.ReadValueStructure<DisplayMessage>(false, !leadingFlag);
						break;
					}
					// Comments is accepted only on a server reader; a non-server reader throws
					// FormatException, matching the IsServer gate in the file format.
					case 0x0C: // "Comments:" [String] // server only
					{
						if (reader.IsServer == false)
						{
							throw new System.FormatException("got field Comments, but reader is not a server");
						}
						this.Comments = reader.ReadValueString(!leadingFlag);
						break;
					}
					// Runs the same server check as 0x0C but then throws regardless, so this index
					// is never accepted.
					case 0x0D: // "Comments:" [String] // server only
					{
						if (reader.IsServer == false)
						{
							throw new System.FormatException("got field Comments:, but reader is not a server");
						}
						throw new System.InvalidOperationException("cannot serialize Comments:");
					}
					case 0x0E: // "OverrideSpawnConditions" [U8]
					{
						this.OverrideSpawnConditions = reader.ReadValueByte(!leadingFlag);
						break;
					}
					case 0x0F: // "SpawnAtTeamSize" [List<EncounterActorSpawnProperties>]
					{
						// The list read from the packet replaces the current list outright; its
						// items are not appended.
						this.SpawnAtTeamSize = reader.ReadListStructure<EncounterActorSpawnProperties>(2400000, !leadingFlag);
						break;
					}
					case 0x10: // "BossAtTeamSize" [List<EncounterActorSpawnProperties>]
					{
						this.BossAtTeamSize = reader.ReadListStructure<EncounterActorSpawnProperties>(2400000, !leadingFlag);
						break;
					}
					case 0x11: // "OverrideCritterType" [U8]
					{
						this.OverrideCritterType = reader.ReadValueByte(!leadingFlag);
						break;
					}
					case 0x12: // "" [EncounterCritterProperties]
					{
						throw new System.InvalidOperationException("cannot serialize critterProps");
					}
					case 0x13: // "CritterType" [ActorCritterType]
					{
						this.CritterType = reader.ReadValueInt32Enum<Gibbed.StarTrekOnline.Serialization.StaticDefineList.ActorCritterType>(!leadingFlag);
						break;
					}
					case 0x14: // "CritterDef" [String] // reference
					{
						this.CritterDef = reader.ReadValueReference(!leadingFlag);
						break;
					}
					case 0x15: // "CritterGroup" [String] // reference
					{
						this.CritterGroup = reader.ReadValueReference(!leadingFlag);
						break;
					}
					case 0x16: // "CritterRank" [String]
					{
						this.CritterRank = reader.ReadValueString(!leadingFlag);
						break;
					}
					case 0x17: // "CritterSubRank" [String]
					{
						this.CritterSubRank = reader.ReadValueString(!leadingFlag);
						break;
					}
					case 0x18: // "LevelOffset" [S32]
					{
						this.LevelOffset = reader.ReadValueInt32(!leadingFlag);
						break;
					}
					case 0x19: // "BossBarDistance" [F32]
					{
						this.BossBarDistance = reader.ReadValueFloat(!leadingFlag);
						break;
					}
					case 0x1A: // "BossBarViewOrder" [S32]
					{
						this.BossBarViewOrder = reader.ReadValueInt32(!leadingFlag);
						break;
					}
					case 0x1B: // "BossBarNonCombat" [S32]
					{
						this.BossBarNonCombat = reader.ReadValueInt32(!leadingFlag);
						break;
					}
					case 0x1C: // "CritterMapVariable" [String]
					{
						this.CritterMapVariable = reader.ReadValueString(!leadingFlag);
						break;
					}
					case 0x1D: // "NemesisLeaderTeam" [U8]
					{
						this.NemesisLeaderTeam = reader.ReadValueByte(!leadingFlag);
						break;
					}
					case 0x1E: // "NemesisTeamIndex" [S32]
					{
						this.NemesisTeamIndex = reader.ReadValueInt32(!leadingFlag);
						break;
					}
					case 0x1F: // "OverrideFaction" [U8]
					{
						this.OverrideFaction = reader.ReadValueByte(!leadingFlag);
						break;
					}
					case 0x20: // "" [EncounterCritterFactionProperties]
					{
						throw new System.InvalidOperationException("cannot serialize factionProps");
					}
					case 0x21: // "CritterFactionType" [EncounterTemplateOverrideType]
					{
						this.CritterFactionType = reader.ReadValueInt32Enum<Gibbed.StarTrekOnline.Serialization.StaticDefineList.EncounterTemplateOverrideType>(!leadingFlag);
						break;
					}
					case 0x22: // "CritterFaction" [String] // reference
					{
						this.CritterFaction = reader.ReadValueReference(!leadingFlag);
						break;
					}
					case 0x23: // "CritterGang" [S32]
					{
						this.CritterGang = reader.ReadValueInt32(!leadingFlag);
						break;
					}
					case 0x24: // "OverrideCritterSpawnInfo" [U8]
					{
						this.OverrideCritterSpawnInfo = reader.ReadValueByte(!leadingFlag);
						break;
					}
					case 0x25: // "" [EncounterSpawnAnimProperties]
					{
						throw new System.InvalidOperationException("cannot serialize spawnInfoProps");
					}
					case 0x26: // "SpawnAnimType" [EncounterTemplateOverrideType]
					{
						this.SpawnAnimType = reader.ReadValueInt32Enum<Gibbed.StarTrekOnline.Serialization.StaticDefineList.EncounterTemplateOverrideType>(!leadingFlag);
						break;
					}
					case 0x27: // "SpawnAnim" [String]
					{
						this.SpawnAnim = reader.ReadValueString(!leadingFlag);
						break;
					}
					case 0x28: // "SpawnLockdownTime" [F32]
					{
						this.SpawnLockdownTime = reader.ReadValueFloat(!leadingFlag);
						break;
					}
					// Arrives as an enum list with the same limit argument as the structure lists.
					case 0x29: // "SupportedWorldSpawnTypes" [List<CritterWorldSpawnAnimType>]
					{
						this.SupportedWorldSpawnTypes = reader.ReadListInt32Enum<Gibbed.StarTrekOnline.Serialization.StaticDefineList.CritterWorldSpawnAnimType>(2400000, !leadingFlag);
						break;
					}
					case 0x2A: // "OverrideMisc" [U8]
					{
						this.OverrideMisc = reader.ReadValueByte(!leadingFlag);
						break;
					}
					case 0x2B: // "" [EncounterMiscProperties]
					{
						throw new System.InvalidOperationException("cannot serialize miscProps");
					}
					case 0x2C: // "IsNonCombatant" [U8]
					{
						this.IsNonCombatant = reader.ReadValueByte(!leadingFlag);
						break;
					}
					case 0x2D: // "PetContactList" [String] // reference
					{
						this.PetContactList = reader.ReadValueReference(!leadingFlag);
						break;
					}
					case 0x2E: // "CombatRole" [String]
					{
						this.CombatRole = reader.ReadValueString(!leadingFlag);
						break;
					}
					case 0x2F: // "OverrideFSMInfo" [U8]
					{
						this.OverrideFSMInfo = reader.ReadValueByte(!leadingFlag);
						break;
					}
					case 0x30: // "" [EncounterFSMProperties]
					{
						throw new System.InvalidOperationException("cannot serialize fsmProps");
					}
					case 0x31: // "FSMType" [EncounterTemplateOverrideType]
					{
						this.FSMType = reader.ReadValueInt32Enum<Gibbed.StarTrekOnline.Serialization.StaticDefineList.EncounterTemplateOverrideType>(!leadingFlag);
						break;
					}
					case 0x32: // "FSM" [String] // reference
					{
						this.FSM = reader.ReadValueReference(!leadingFlag);
						break;
					}
					case 0x33: // "OverrideAimBotInfo" [U8]
					{
						this.OverrideAimBotInfo = reader.ReadValueByte(!leadingFlag);
						break;
					}
					case 0x34: // "" [EncounterAimBotProperties]
					{
						throw new System.InvalidOperationException("cannot serialize aimBotProps");
					}
					case 0x35: // "BehaviorTreeType" [EncounterTemplateOverrideType]
					{
						this.BehaviorTreeType = reader.ReadValueInt32Enum<Gibbed.StarTrekOnline.Serialization.StaticDefineList.EncounterTemplateOverrideType>(!leadingFlag);
						break;
					}
					case 0x36: // "BehaviorTree" [String]
					{
						this.BehaviorTree = reader.ReadValueString(!leadingFlag);
						break;
					}
					case 0x37: // "BlackboardConfigType" [EncounterTemplateOverrideType]
					{
						this.BlackboardConfigType = reader.ReadValueInt32Enum<Gibbed.StarTrekOnline.Serialization.StaticDefineList.EncounterTemplateOverrideType>(!leadingFlag);
						break;
					}
					case 0x38: // "BlackboardConfig" [String]
					{
						this.BlackboardConfig = reader.ReadValueString(!leadingFlag);
						break;
					}
					case 0x39: // "VariableDef" [List<WorldVariableDef>]
					{
						this.VariableDef = reader.ReadListStructure<WorldVariableDef>(2400000, !leadingFlag);
						break;
					}
					case 0x3A: // "OverrideInteractionInfo" [U8]
					{
						this.OverrideInteractionInfo = reader.ReadValueByte(!leadingFlag);
						break;
					}
					// GameSpecificProperties and InteractionProperties pass true as the first
					// argument here, as they do in the file read.
					case 0x3B: // "" [GameSpecificEncounterActorProperties] // GameSpecificProperties
					{
						this.GameSpecificProperties = reader.ReadValueStructure<GameSpecificEncounterActorProperties>(true, !leadingFlag);
						break;
					}
					case 0x3C: // "InteractionType" [EncounterCritterOverrideType]
					{
						this.InteractionType = reader.ReadValueInt32Enum<Gibbed.StarTrekOnline.Serialization.StaticDefineList.EncounterCritterOverrideType>(!leadingFlag);
						break;
					}
					case 0x3D: // "" [WorldInteractionProperties]
					{
						this.InteractionProperties = reader.ReadValueStructure<WorldInteractionProperties>(true, !leadingFlag);
						break;
					}
					// Index 0x3E throws instead of ending the loop; the record ends only when the
					// loop's boolean is false.
					case 0x3E: // "" // End
					{
						throw new System.InvalidOperationException("cannot serialize End");
					}
					default:
					{
						throw new System.InvalidOperationException("cannot serialize unknown field");
					}
				}
			}
		}
	}
}
