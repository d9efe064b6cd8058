/*
 * Holds three structures, each with a fixed set of fields that are exchanged in three ways. The
 * first is a binary file writer/reader pair that walks the fields in a fixed order. The second is
 * a data-contract form in which enum fields appear as strings through wrapper properties. The
 * third is a packet reader that receives fields one at a time by numeric index. For each class,
 * the file field order, the data-contract Order values and the packet indices line up. For
 * example, index 3 of the first class is CritterGroupMapVar, which is third in the file stream and
 * has Order 3. Adding or reordering a field therefore means updating all three paths together.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;
using Gibbed.Cryptic.FileFormats;
using Gibbed.Cryptic.FileFormats.Serialization;
namespace Gibbed.StarTrekOnline.Serialization
{
    [DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public partial class EncounterActorSharedProperties : IStructure
    {
        /// <summary>
        /// This field has no DataMember of its own. It is carried in data contracts as a string
        /// through __wrapper_CritterGroupType at Order 1.
        /// </summary>
        public StaticDefineList.EncounterSharedCritterGroupSource CritterGroupType;

        [DataMember(Name = "CritterGroup", Order = 2, EmitDefaultValue = false)]
        public System.String CritterGroup;

        [DataMember(Name = "CritterGroupMapVar", Order = 3, EmitDefaultValue = false)]
        public System.String CritterGroupMapVar;

        /// <summary>
        /// Like CritterGroupType, this has no DataMember and travels as a string through
        /// __wrapper_CritterFactionType at Order 4.
        /// </summary>
        public StaticDefineList.EncounterCritterOverrideType CritterFactionType;

        [DataMember(Name = "CritterFaction", Order = 5, EmitDefaultValue = false)]
        public System.String CritterFaction;

        /// <summary>
        /// With EmitDefaultValue false, the data-contract serializer leaves this member out
        /// whenever its value is 0.
        /// </summary>
        [DefaultValue(0), DataMember(Name = "OverrideSendDistance", Order = 6, EmitDefaultValue = false)]
        public System.Single OverrideSendDistance;

        [DefaultValue(0), DataMember(Name = "Gang", Order = 7, EmitDefaultValue = false)]
        public System.Int32 Gang;

        [DefaultValue(0), DataMember(Name = "OverrideParentValues", Order = 8, EmitDefaultValue = false)]
        public System.Byte OverrideParentValues;

        /// <summary>
        /// The data-contract serializer sees only this string. The getter converts the enum field
        /// to text through EnumParser, and the setter parses text back into it, so the enum itself
        /// is never serialized directly.
        /// </summary>
        [DataMember(Name = "CritterGroupType", Order = 1, EmitDefaultValue = false)]
        [DefaultValue("Specified")]
        public string __wrapper_CritterGroupType
        {
            get { return EnumParser<StaticDefineList.EncounterSharedCritterGroupSource>.ToStringValue(CritterGroupType); }
            set { CritterGroupType = EnumParser<StaticDefineList.EncounterSharedCritterGroupSource>.FromStringValue(value); }
        }

        /// <summary>
        /// This works the same way as the CritterGroupType wrapper, converting CritterFactionType
        /// to and from its string form.
        /// </summary>
        [DataMember(Name = "CritterFactionType", Order = 4, EmitDefaultValue = false)]
        [DefaultValue("FromCritter")]
        public string __wrapper_CritterFactionType
        {
            get { return EnumParser<StaticDefineList.EncounterCritterOverrideType>.ToStringValue(CritterFactionType); }
            set { CritterFactionType = EnumParser<StaticDefineList.EncounterCritterOverrideType>.FromStringValue(value); }
        }

        /// <summary>
        /// Writes the eight fields in the same order as their data-contract Order values, 1 through
        /// 8. Deserialize must read them back in exactly this order, because the stream holds no
        /// field names. CritterGroup and CritterFaction go through WriteValueReference, while
        /// CritterGroupMapVar goes through WriteValueString, and each reader call must match its
        /// writer call.
        /// </summary>
        public override void Serialize(IFileWriter writer, object state)
        {
            // A null writer is rejected before anything is written.
            if (writer == null) { throw new ArgumentNullException("writer"); }

            writer.WriteValueInt32Enum(CritterGroupType);
            writer.WriteValueReference(CritterGroup);
            writer.WriteValueString(CritterGroupMapVar);
            writer.WriteValueInt32Enum(CritterFactionType);
            writer.WriteValueReference(CritterFaction);
            writer.WriteValueFloat(OverrideSendDistance);
            writer.WriteValueInt32(Gang);
            writer.WriteValueByte(OverrideParentValues);
        }

        /// <summary>
        /// Mirrors Serialize call for call. If a read is skipped or swapped, every later field
        /// would be read from the wrong position.
        /// </summary>
        public override void Deserialize(IFileReader reader, object state)
        {
            if (reader == null) { throw new ArgumentNullException("reader"); }

            CritterGroupType = reader.ReadValueInt32Enum<StaticDefineList.EncounterSharedCritterGroupSource>();
            CritterGroup = reader.ReadValueReference();
            CritterGroupMapVar = reader.ReadValueString();
            CritterFactionType = reader.ReadValueInt32Enum<StaticDefineList.EncounterCritterOverrideType>();
            CritterFaction = reader.ReadValueReference();
            OverrideSendDistance = reader.ReadValueFloat();
            Gang = reader.ReadValueInt32();
            OverrideParentValues = reader.ReadValueByte();
        }

        /// <summary>
        /// Fields arrive as a sequence of index-tagged values, so a packet may set only some
        /// fields. Any field that is never sent keeps the value it already had.
        /// </summary>
        public override void Deserialize(IPacketReader reader, object state)
        {
            // The leading flag must be false, or the method throws. This means every read below
            // receives true as its argument.
            bool leadingFlag = reader.ReadNativeBoolean();
            if (leadingFlag == true) { throw new FormatException(); }
            // Each pass first reads a boolean. A false value ends the loop, so an empty packet is
            // a single false after the leading flag.
            while (reader.ReadNativeBoolean() != false)
            {
                int index = reader.ReadNativeInt32Packed();
                // Valid indices for this class are 0 through 9. Anything outside that range raises
                // FormatException before the switch is reached.
                if (index < 0 || index >= 10) { throw new FormatException("invalid field index"); }
                switch (index)
                {
                    // Indices 0 and 9 do not correspond to data fields, and both throw
                    // InvalidOperationException.
                    case 0:
                        {
                            throw new InvalidOperationException("cannot serialize EncounterActorSharedProperties");
                        }
                    case 1:
                        {
                            CritterGroupType = reader.ReadValueInt32Enum<StaticDefineList.EncounterSharedCritterGroupSource>(!leadingFlag);
                            break;
                        }
                    case 2:
                        {
                            CritterGroup = reader.ReadValueReference(!leadingFlag);
                            break;
                        }
                    case 3:
                        {
                            CritterGroupMapVar = reader.ReadValueString(!leadingFlag);
                            break;
                        }
                    case 4:
                        {
                            CritterFactionType = reader.ReadValueInt32Enum<StaticDefineList.EncounterCritterOverrideType>(!leadingFlag);
                            break;
                        }
                    case 5:
                        {
                            CritterFaction = reader.ReadValueReference(!leadingFlag);
                            break;
                        }
                    case 6:
                        {
                            OverrideSendDistance = reader.ReadValueFloat(!leadingFlag);
                            break;
                        }
                    case 7:
                        {
                            Gang = reader.ReadValueInt32(!leadingFlag);
                            break;
                        }
                    case 8:
                        {
                            OverrideParentValues = reader.ReadValueByte(!leadingFlag);
                            break;
                        }
                    case 9:
                        {
                            throw new InvalidOperationException("cannot serialize End");
                        }
                    default:
                        {
                            throw new InvalidOperationException("cannot serialize unknown field");
                        }
                }
            }
        }
    }
    [DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public partial class EncounterActorSpawnProperties : IStructure
    {
        /// <summary>
        /// Both enum fields are exposed to data contracts only through the string wrappers below,
        /// at Orders 2 and 3. These match packet indices 2 and 3.
        /// </summary>
        public StaticDefineList.TeamSizeFlags SpawnAtTeamSize;

        public StaticDefineList.EncounterDifficulty SpawnAtDifficulty;

        /// <summary>
        /// The getter and setter convert between the flags enum and text through EnumParser.
        /// </summary>
        [DataMember(Name = "SpawnAtTeamSize", Order = 2, EmitDefaultValue = false)]
        [DefaultValue(null)]
        public string __wrapper_SpawnAtTeamSize
        {
            get { return EnumParser<StaticDefineList.TeamSizeFlags>.ToStringValue(SpawnAtTeamSize); }
            set { SpawnAtTeamSize = EnumParser<StaticDefineList.TeamSizeFlags>.FromStringValue(value); }
        }

        [DataMember(Name = "SpawnAtDifficulty", Order = 3, EmitDefaultValue = false)]
        [DefaultValue(null)]
        public string __wrapper_SpawnAtDifficulty
        {
            get { return EnumParser<StaticDefineList.EncounterDifficulty>.ToStringValue(SpawnAtDifficulty); }
            set { SpawnAtDifficulty = EnumParser<StaticDefineList.EncounterDifficulty>.FromStringValue(value); }
        }

        /// <summary>
        /// Writes two Int32 enum values. Deserialize reads them back in the same order: team size
        /// first, then difficulty.
        /// </summary>
        public override void Serialize(IFileWriter writer, object state)
        {
            if (writer == null) { throw new ArgumentNullException("writer"); }

            writer.WriteValueInt32Enum(SpawnAtTeamSize);
            writer.WriteValueInt32Enum(SpawnAtDifficulty);
        }

        public override void Deserialize(IFileReader reader, object state)
        {
            if (reader == null) { throw new ArgumentNullException("reader"); }

            SpawnAtTeamSize = reader.ReadValueInt32Enum<StaticDefineList.TeamSizeFlags>();
            SpawnAtDifficulty = reader.ReadValueInt32Enum<StaticDefineList.EncounterDifficulty>();
        }

        /// <summary>
        /// Uses the same leading-flag and continuation-flag loop as EncounterActorSharedProperties,
        /// but only indices 2 and 3 carry data here.
        /// </summary>
        public override void Deserialize(IPacketReader reader, object state)
        {
            bool leadingFlag = reader.ReadNativeBoolean();
            if (leadingFlag == true) { throw new FormatException(); }
            while (reader.ReadNativeBoolean() != false)
            {
                int index = reader.ReadNativeInt32Packed();
                // Indices 0 through 4 are accepted. Of these, 0, 1 and 4 throw
                // InvalidOperationException.
                if (index < 0 || index >= 5) { throw new FormatException("invalid field index"); }
                switch (index)
                {
                    case 0:
                        {
                            throw new InvalidOperationException("cannot serialize EncounterActorSpawnProperties");
                        }
                    case 1:
                        {
                            throw new InvalidOperationException("cannot serialize {");
                        }
                    case 2:
                        {
                            SpawnAtTeamSize = reader.ReadValueInt32Enum<StaticDefineList.TeamSizeFlags>(!leadingFlag);
                            break;
                        }
                    case 3:
                        {
                            SpawnAtDifficulty = reader.ReadValueInt32Enum<StaticDefineList.EncounterDifficulty>(!leadingFlag);
                            break;
                        }
                    case 4:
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
    [DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public partial class EncounterDebug : IStructure
    {
        /// <summary>
        /// Because EmitDefaultValue is false, a null list is omitted from data-contract output.
        /// ClearLists exploits this so that empty lists are left out as well.
        /// </summary>
        [DataMember(Name = "EncBeacons", Order = 2, EmitDefaultValue = false, IsRequired = false)]
        public System.Collections.Generic.List<EncounterDebugBeacon> EncBeacons;

        #pragma warning disable 0109
        /// <summary>
        /// Clears EncBeacons if there are no values
        /// </summary>
        private void ClearLists()
        {
            // Only an empty list becomes null, and a list with entries is untouched. For example,
            // a list with 0 items is written as nothing, while a list with 3 items is written
            // normally.
            if (this.EncBeacons != null && this.EncBeacons.Count == 0)
            {
                this.EncBeacons = null;
            }
        }

        /// <summary>
        /// Runs just before data-contract serialization, so an empty list is dropped from the
        /// output.
        /// </summary>
        [OnSerializing()]
        private void OnSerializing(StreamingContext context)
        {
            this.ClearLists();
        }
        /// <summary>
        /// Every instance built through the constructor starts with a non-null, empty list.
        /// </summary>
        public EncounterDebug()
        {
            this.ConstructLists();
        }
        /// <summary>
        /// Constructs EncBeacons if null
        /// </summary>
        private void ConstructLists()
        {
            if (this.EncBeacons == null)
            {
                this.EncBeacons = new List<EncounterDebugBeacon>();
            }
        }

        /// <summary>
        /// The data-contract serializer does not run constructors. This callback therefore creates
        /// the list, and if the input has no EncBeacons element the result is an empty list rather
        /// than null.
        /// </summary>
        [OnDeserializing()]
        private void OnDeserializing(StreamingContext context)
        {
            this.ConstructLists();
        }

        /// <summary>
        /// Restores the list that OnSerializing may have set to null. Code that uses the object
        /// after serialization still sees a non-null list.
        /// </summary>
        [OnSerialized()]
        private void OnSerialized(StreamingContext context)
        {
            this.ConstructLists();
        }

        #pragma warning restore 0109
        public override void Serialize(IFileWriter writer, object state)
        {
            if (writer == null) { throw new ArgumentNullException("writer"); }

            // The same constant is passed in Serialize, Deserialize and the packet reader, and all
            // three calls must use the same value.
            writer.WriteListStructure(EncBeacons, 2400000);
        }

        public override void Deserialize(IFileReader reader, object state)
        {
            if (reader == null) { throw new ArgumentNullException("reader"); }

            // Replaces the list reference with whatever the reader returns, rather than appending
            // to the existing list.
            EncBeacons = reader.ReadListStructure<EncounterDebugBeacon>(2400000);
        }

        /// <summary>
        /// Follows the same flag-and-index loop as the other structures. Index 2 is the only one
        /// that reads data, and it replaces EncBeacons as a whole.
        /// </summary>
        public override void Deserialize(IPacketReader reader, object state)
        {
            bool leadingFlag = reader.ReadNativeBoolean();
            if (leadingFlag == true) { throw new FormatException(); }
            while (reader.ReadNativeBoolean() != false)
            {
                int index = reader.ReadNativeInt32Packed();
                // Indices 0 through 3 are accepted. Of these, 0, 1 and 3 throw
                // InvalidOperationException.
                if (index < 0 || index >= 4) { throw new FormatException("invalid field index"); }
                switch (index)
                {
                    case 0:
                        {
                            throw new InvalidOperationException("cannot serialize EncounterDebug");
                        }
                    case 1:
                        {
                            throw new InvalidOperationException("cannot serialize {");
                        }
                    case 2:
                        {
                            EncBeacons = reader.ReadListStructure<EncounterDebugBeacon>(2400000, !leadingFlag);
                            break;
                        }
                    case 3:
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
