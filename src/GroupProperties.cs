/*
 * Holds a group's optional property blocks and moves them between three encodings. The first is
 * data-contract serialization driven by the field attributes. The second is an untagged positional
 * binary form, written by Serialize and read by the IFileReader overload of Deserialize. The third
 * is a tagged packet form read by the IPacketReader overload. Because the binary form carries no
 * tags, Serialize and the file Deserialize must visit the same fields in the same order with the
 * same boolean argument. In the packet form each entry is named by an index equal to the field's
 * DataMember Order, so only entries present in the stream are assigned.
 */
using System;
using System.Runtime.Serialization;
using Gibbed.Cryptic.FileFormats.Serialization;
using Gibbed.Cryptic.FileFormats.Serialization.Binding;
using Gibbed.StarTrekOnline.FileFormats;

namespace Gibbed.StarTrekOnline.Serialization
{
    [DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public partial class GroupProperties : IStructure
    {
        /// <summary>
        /// Order 3 is both this member's data-contract position and its packet index in the
        /// IPacketReader overload, and the two numberings line up for each field, so renumbering
        /// one side breaks the other. With EmitDefaultValue false, DataContractSerializer leaves
        /// the member out when it holds its default value (null for a reference type), and reading
        /// such output leaves it at that default.
        /// </summary>
        [DataMember(Name = "ActionVolume", Order = 3, EmitDefaultValue = false)]
        public WorldActionVolumeProperties ActionVolume;

        /// <summary>
        /// Second in the positional binary stream, right after ActionVolume; the remaining members
        /// follow in this same declaration order, so the declaration sequence here mirrors both
        /// Serialize and the file Deserialize.
        /// </summary>
        [DataMember(Name = "PowerVolume", Order = 4, EmitDefaultValue = false)]
        public WorldPowerVolumeProperties PowerVolume;

        [DataMember(Name = "WarpVolume", Order = 5, EmitDefaultValue = false)]
        public WorldWarpVolumeProperties WarpVolume;

        [DataMember(Name = "LandmarkVolume", Order = 6, EmitDefaultValue = false)]
        public WorldLandmarkVolumeProperties LandmarkVolume;

        [DataMember(Name = "NeighborhoodVolume", Order = 7, EmitDefaultValue = false)]
        public WorldNeighborhoodVolumeProperties NeighborhoodVolume;

        /// <summary>
        /// Shares its type, WorldInteractionProperties, with InteractProperties at Order 56; the
        /// two are separate slots, packet indices 8 and 56, and are written and read independently.
        /// </summary>
        [DataMember(Name = "InteractionVolume", Order = 8, EmitDefaultValue = false)]
        public WorldInteractionProperties InteractionVolume;

        [DataMember(Name = "OptionalActionVolume", Order = 9, EmitDefaultValue = false)]
        public WorldOptionalActionVolumeProperties OptionalActionVolume;

        [DataMember(Name = "AIVolume", Order = 10, EmitDefaultValue = false)]
        public WorldAIVolumeProperties AIVolume;

        [DataMember(Name = "BcnVolume", Order = 11, EmitDefaultValue = false)]
        public WorldBeaconVolumeProperties BcnVolume;

        [DataMember(Name = "EventVolume", Order = 12, EmitDefaultValue = false)]
        public WorldEventVolumeProperties EventVolume;

        [DataMember(Name = "CivilianVolume", Order = 13, EmitDefaultValue = false)]
        public WorldCivilianVolumeProperties CivilianVolume;

        [DataMember(Name = "MastermindVolume", Order = 14, EmitDefaultValue = false)]
        public WorldMastermindVolumeProperties MastermindVolume;

        [DataMember(Name = "MapLevelVolume", Order = 15, EmitDefaultValue = false)]
        public WorldMapLevelOverrideVolumeProperties MapLevelVolume;

        /// <summary>
        /// Order 16 is followed by 18: packet index 17 is a client_volume entry with no member
        /// here, which the IPacketReader overload refuses with InvalidOperationException.
        /// </summary>
        [DataMember(Name = "DirectorVolume", Order = 16, EmitDefaultValue = false)]
        public WorldDirectorVolumeProperties DirectorVolume;

        /// <summary>
        /// First member after the Order 17 gap; the positional binary stream has no placeholder for
        /// that gap, so SkyVolume follows DirectorVolume directly.
        /// </summary>
        [DataMember(Name = "SkyVolume", Order = 18, EmitDefaultValue = false)]
        public WorldSkyVolumeProperties SkyVolume;

        [DataMember(Name = "WaterVolume", Order = 19, EmitDefaultValue = false)]
        public WorldWaterVolumeProperties WaterVolume;

        [DataMember(Name = "IndoorVolume", Order = 20, EmitDefaultValue = false)]
        public WorldIndoorVolumeProperties IndoorVolume;

        [DataMember(Name = "SoundVolume", Order = 21, EmitDefaultValue = false)]
        public WorldSoundVolumeProperties SoundVolume;

        [DataMember(Name = "FXVolume", Order = 22, EmitDefaultValue = false)]
        public WorldFXVolumeProperties FXVolume;

        /// <summary>
        /// The one plain string among the members; Serialize writes it with WriteValueString rather
        /// than WriteValueStructure, so in the binary form it takes no boolean argument.
        /// </summary>
        [DataMember(Name = "CameraVolumePreset", Order = 23, EmitDefaultValue = false)]
        public System.String CameraVolumePreset;

        /// <summary>
        /// Comes straight after CameraVolumePreset in both binary methods, so the preset string
        /// sits between FXVolume and this structure in the positional stream.
        /// </summary>
        [DataMember(Name = "CameraVolume", Order = 24, EmitDefaultValue = false)]
        public WorldCameraOverrideProperties CameraVolume;

        [DataMember(Name = "Volume", Order = 25, EmitDefaultValue = false)]
        public GroupVolumeProperties Volume;

        [DataMember(Name = "HullProperties", Order = 26, EmitDefaultValue = false)]
        public GroupHullProperties HullProperties;

        [DataMember(Name = "RoomProperties", Order = 27, EmitDefaultValue = false)]
        public WorldRoomProperties RoomProperties;

        [DataMember(Name = "WindSource", Order = 28, EmitDefaultValue = false)]
        public WorldWindSourceProperties WindSource;

        [DataMember(Name = "Animation", Order = 29, EmitDefaultValue = false)]
        public WorldAnimationProperties Animation;

        [DataMember(Name = "SoundConn", Order = 30, EmitDefaultValue = false)]
        public WorldSoundConnProperties SoundConn;

        [DataMember(Name = "SoundSphere", Order = 31, EmitDefaultValue = false)]
        public WorldSoundSphereProperties SoundSphere;

        [DataMember(Name = "FXProperties", Order = 32, EmitDefaultValue = false)]
        public WorldFXProperties FXProperties;

        [DataMember(Name = "LightProperties", Order = 33, EmitDefaultValue = false)]
        public WorldLightProperties LightProperties;

        [DataMember(Name = "LightProbeProperties", Order = 34, EmitDefaultValue = false)]
        public WorldLightProbeProperties LightProbeProperties;

        /// <summary>
        /// Order 35 is followed by 37; packet index 36 names an AmbientJob entry that has no member
        /// and is refused when read.
        /// </summary>
        [DataMember(Name = "InteractLocation", Order = 35, EmitDefaultValue = false)]
        public WorldInteractLocationProperties InteractLocation;

        [DataMember(Name = "DistanceFieldProperties", Order = 37, EmitDefaultValue = false)]
        public WorldDistanceFieldProperties DistanceFieldProperties;

        [DataMember(Name = "Curve", Order = 38, EmitDefaultValue = false)]
        public WorldCurve Curve;

        /// <summary>
        /// The contract name CuveGaps becomes the element name in data-contract output, so changing
        /// its spelling changes the output and stops earlier output from binding to this member.
        /// </summary>
        [DataMember(Name = "CuveGaps", Order = 39, EmitDefaultValue = false)]
        public WorldCurveGaps CuveGaps;

        [DataMember(Name = "ChildCurve", Order = 40, EmitDefaultValue = false)]
        public WorldChildCurve ChildCurve;

        [DataMember(Name = "LODOverride", Order = 41, EmitDefaultValue = false)]
        public WorldLODOverride LODOverride;

        [DataMember(Name = "Planet", Order = 42, EmitDefaultValue = false)]
        public WorldPlanetProperties Planet;

        [DataMember(Name = "Building", Order = 43, EmitDefaultValue = false)]
        public WorldBuildingProperties Building;

        [DataMember(Name = "DebrisField", Order = 44, EmitDefaultValue = false)]
        public WorldDebrisFieldProperties DebrisField;

        [DataMember(Name = "EncounterLayer", Order = 45, EmitDefaultValue = false)]
        public WorldEncounterLayerProperties EncounterLayer;

        [DataMember(Name = "EncounterDef", Order = 46, EmitDefaultValue = false)]
        public EncounterInstanceProperties EncounterDef;

        [DataMember(Name = "Encounter", Order = 47, EmitDefaultValue = false)]
        public WorldEncounterHackProperties Encounter;

        [DataMember(Name = "SpawnPoint", Order = 48, EmitDefaultValue = false)]
        public WorldSpawnProperties SpawnPoint;

        [DataMember(Name = "PatrolRoute", Order = 49, EmitDefaultValue = false)]
        public WorldPatrolProperties PatrolRoute;

        [DataMember(Name = "TriggerCondition", Order = 50, EmitDefaultValue = false)]
        public WorldTriggerConditionProperties TriggerCondition;

        [DataMember(Name = "LayerFSM", Order = 51, EmitDefaultValue = false)]
        public WorldLayerFSMProperties LayerFSM;

        [DataMember(Name = "AutoPlacement", Order = 52, EmitDefaultValue = false)]
        public WorldAutoPlacementProperties AutoPlacement;

        [DataMember(Name = "PathNode", Order = 53, EmitDefaultValue = false)]
        public WorldPathNodeProperties PathNode;

        [DataMember(Name = "NavMeshMarker", Order = 54, EmitDefaultValue = false)]
        public WorldNavMeshMarkerProperties NavMeshMarker;

        [DataMember(Name = "DirectorMarker", Order = 55, EmitDefaultValue = false)]
        public WorldDirectorMarkerProperties DirectorMarker;

        /// <summary>
        /// Packet index 56, independent of InteractionVolume despite the shared type; only its
        /// Order and position tell the two apart.
        /// </summary>
        [DataMember(Name = "InteractProperties", Order = 56, EmitDefaultValue = false)]
        public WorldInteractionProperties InteractProperties;

        [DataMember(Name = "GenesisProperties", Order = 57, EmitDefaultValue = false)]
        public WorldGenesisProperties GenesisProperties;

        [DataMember(Name = "GenesisChallenge", Order = 58, EmitDefaultValue = false)]
        public WorldGenesisChallengeProperties GenesisChallenge;

        /// <summary>
        /// Terrain is one of three members, with Wind and Physical, that pass false instead of true
        /// as the first argument in every read and write path. Serialize and the file Deserialize
        /// must agree on it, since nothing in the binary stream records which value was used.
        /// </summary>
        [DataMember(Name = "Terrain", Order = 59, EmitDefaultValue = false)]
        public WorldTerrainProperties Terrain;

        [DataMember(Name = "TerrainExclusion", Order = 60, EmitDefaultValue = false)]
        public WorldTerrainExclusionProperties TerrainExclusion;

        [DataMember(Name = "UGCRoomObjectProperties", Order = 61, EmitDefaultValue = false)]
        public WorldUGCRoomObjectProperties UGCRoomObjectProperties;

        [DataMember(Name = "Wind", Order = 62, EmitDefaultValue = false)]
        public WorldWindProperties Wind;

        /// <summary>
        /// Last member, Order 63; packet indices 64 and 65 have no member and are refused.
        /// </summary>
        [DataMember(Name = "Physical", Order = 63, EmitDefaultValue = false)]
        public WorldPhysicalProperties Physical;

        /// <summary>
        /// Leaves every member at its default value; an instance filled only by the packet overload
        /// keeps that default in each member whose index never appears in the stream.
        /// </summary>
        public GroupProperties()
        {
        }

        /// <summary>
        /// Writes every member in declaration order with no tags or count, so only a reader that
        /// consumes the same sequence can read the output back, as the IFileReader overload of
        /// Deserialize does. A null writer throws ArgumentNullException before anything is written.
        /// </summary>
        public override void Serialize(IFileWriter writer, object state)
        {
            if (writer == null)
            {
                throw new ArgumentNullException("writer");
            }

            // Nineteen volume blocks, ActionVolume through FXVolume, are written back to back,
            // each with true; this run must match the reads in Deserialize(IFileReader) one for
            // one.
            writer.WriteValueStructure(this.ActionVolume, true);
            writer.WriteValueStructure(this.PowerVolume, true);
            writer.WriteValueStructure(this.WarpVolume, true);
            writer.WriteValueStructure(this.LandmarkVolume, true);
            writer.WriteValueStructure(this.NeighborhoodVolume, true);
            writer.WriteValueStructure(this.InteractionVolume, true);
            writer.WriteValueStructure(this.OptionalActionVolume, true);
            writer.WriteValueStructure(this.AIVolume, true);
            writer.WriteValueStructure(this.BcnVolume, true);
            writer.WriteValueStructure(this.EventVolume, true);
            writer.WriteValueStructure(this.CivilianVolume, true);
            writer.WriteValueStructure(this.MastermindVolume, true);
            writer.WriteValueStructure(this.MapLevelVolume, true);
            writer.WriteValueStructure(this.DirectorVolume, true);
            writer.WriteValueStructure(this.SkyVolume, true);
            writer.WriteValueStructure(this.WaterVolume, true);
            writer.WriteValueStructure(this.IndoorVolume, true);
            writer.WriteValueStructure(this.SoundVolume, true);
            writer.WriteValueStructure(this.FXVolume, true);
            
            // The preset string goes between FXVolume and CameraVolume, and WriteValueString takes
            // no flag, unlike the structure writes around it.
            writer.WriteValueString(this.CameraVolumePreset);
            writer.WriteValueStructure(this.CameraVolume, true);

            // Volume sits alone between the camera pair and the hull and room pair; moving it
            // would shift every later member in the positional stream.
            writer.WriteValueStructure(this.Volume, true);

            writer.WriteValueStructure(this.HullProperties, true);
            writer.WriteValueStructure(this.RoomProperties, true);

            // WindSource is a separate member from Wind near the end; they are written at
            // different positions with different flags, true here and false for Wind.
            writer.WriteValueStructure(this.WindSource, true);
            writer.WriteValueStructure(this.Animation, true);
            writer.WriteValueStructure(this.SoundConn, true);
            writer.WriteValueStructure(this.SoundSphere, true);
            writer.WriteValueStructure(this.FXProperties, true);

            writer.WriteValueStructure(this.LightProperties, true);
            writer.WriteValueStructure(this.LightProbeProperties, true);

            writer.WriteValueStructure(this.InteractLocation, true);

            // DistanceFieldProperties follows InteractLocation directly because packet index 36
            // between them has no member, so nothing is written for it.
            writer.WriteValueStructure(this.DistanceFieldProperties, true);
            writer.WriteValueStructure(this.Curve, true);
            writer.WriteValueStructure(this.CuveGaps, true);
            writer.WriteValueStructure(this.ChildCurve, true);
            writer.WriteValueStructure(this.LODOverride, true);
            writer.WriteValueStructure(this.Planet, true);
            writer.WriteValueStructure(this.Building, true);
            writer.WriteValueStructure(this.DebrisField, true);
            writer.WriteValueStructure(this.EncounterLayer, true);
            // EncounterDef and Encounter are adjacent but have different types,
            // EncounterInstanceProperties and WorldEncounterHackProperties; swapping them would
            // hand each read call the other's data.
            writer.WriteValueStructure(this.EncounterDef, true);
            writer.WriteValueStructure(this.Encounter, true);
            writer.WriteValueStructure(this.SpawnPoint, true);
            writer.WriteValueStructure(this.PatrolRoute, true);
            writer.WriteValueStructure(this.TriggerCondition, true);
            writer.WriteValueStructure(this.LayerFSM, true);
            writer.WriteValueStructure(this.AutoPlacement, true);
            writer.WriteValueStructure(this.PathNode, true);
            writer.WriteValueStructure(this.NavMeshMarker, true);
            writer.WriteValueStructure(this.DirectorMarker, true);
            // InteractProperties is written here, far from InteractionVolume, although both hold
            // WorldInteractionProperties; the position alone tells the reader which member the
            // value belongs to.
            writer.WriteValueStructure(this.InteractProperties, true);
            writer.WriteValueStructure(this.GenesisProperties, true);
            writer.WriteValueStructure(this.GenesisChallenge, true);
            // Terrain is the first write with false; the matching read in Deserialize(IFileReader)
            // also passes false, and TerrainExclusion right after goes back to true.
            writer.WriteValueStructure(this.Terrain, false);
            writer.WriteValueStructure(this.TerrainExclusion, true);
            writer.WriteValueStructure(this.UGCRoomObjectProperties, true);
            // Wind and Physical close the stream, both with false, matching their reads in the
            // file Deserialize.
            writer.WriteValueStructure(this.Wind, false);
            writer.WriteValueStructure(this.Physical, false);
        }

        /// <summary>
        /// Reads members in exactly the sequence Serialize writes them and assigns every member,
        /// replacing whatever the instance held. There is no index or count in the stream, so one
        /// read out of step misaligns every member after it. A null reader throws
        /// ArgumentNullException first.
        /// </summary>
        public override void Deserialize(IFileReader reader, object state)
        {
            if (reader == null)
            {
                throw new ArgumentNullException("reader");
            }

            // Each call names the concrete type, which must match what Serialize wrote at that
            // position; for example, the first value is read as WorldActionVolumeProperties with
            // true, just as ActionVolume was written.
            this.ActionVolume = reader.ReadValueStructure<WorldActionVolumeProperties>(true);
            this.PowerVolume = reader.ReadValueStructure<WorldPowerVolumeProperties>(true);
            this.WarpVolume = reader.ReadValueStructure<WorldWarpVolumeProperties>(true);
            this.LandmarkVolume = reader.ReadValueStructure<WorldLandmarkVolumeProperties>(true);
            this.NeighborhoodVolume = reader.ReadValueStructure<WorldNeighborhoodVolumeProperties>(true);
            this.InteractionVolume = reader.ReadValueStructure<WorldInteractionProperties>(true);
            this.OptionalActionVolume = reader.ReadValueStructure<WorldOptionalActionVolumeProperties>(true);
            this.AIVolume = reader.ReadValueStructure<WorldAIVolumeProperties>(true);
            this.BcnVolume = reader.ReadValueStructure<WorldBeaconVolumeProperties>(true);
            this.EventVolume = reader.ReadValueStructure<WorldEventVolumeProperties>(true);
            this.CivilianVolume = reader.ReadValueStructure<WorldCivilianVolumeProperties>(true);
            this.MastermindVolume = reader.ReadValueStructure<WorldMastermindVolumeProperties>(true);
            this.MapLevelVolume = reader.ReadValueStructure<WorldMapLevelOverrideVolumeProperties>(true);
            this.DirectorVolume = reader.ReadValueStructure<WorldDirectorVolumeProperties>(true);
            this.SkyVolume = reader.ReadValueStructure<WorldSkyVolumeProperties>(true);
            this.WaterVolume = reader.ReadValueStructure<WorldWaterVolumeProperties>(true);
            this.IndoorVolume = reader.ReadValueStructure<WorldIndoorVolumeProperties>(true);
            this.SoundVolume = reader.ReadValueStructure<WorldSoundVolumeProperties>(true);
            this.FXVolume = reader.ReadValueStructure<WorldFXVolumeProperties>(true);

            // ReadValueString takes no argument here, unlike the packet overload's ReadValueString
            // call, which passes a flag.
            this.CameraVolumePreset = reader.ReadValueString();
            this.CameraVolume = reader.ReadValueStructure<WorldCameraOverrideProperties>(true);

            this.Volume = reader.ReadValueStructure<GroupVolumeProperties>(true);

            this.HullProperties = reader.ReadValueStructure<GroupHullProperties>(true);
            this.RoomProperties = reader.ReadValueStructure<WorldRoomProperties>(true);

            this.WindSource = reader.ReadValueStructure<WorldWindSourceProperties>(true);
            this.Animation = reader.ReadValueStructure<WorldAnimationProperties>(true);
            this.SoundConn = reader.ReadValueStructure<WorldSoundConnProperties>(true);
            this.SoundSphere = reader.ReadValueStructure<WorldSoundSphereProperties>(true);
            this.FXProperties = reader.ReadValueStructure<WorldFXProperties>(true);

            this.LightProperties = reader.ReadValueStructure<WorldLightProperties>(true);
            this.LightProbeProperties = reader.ReadValueStructure<WorldLightProbeProperties>(true);

            this.InteractLocation = reader.ReadValueStructure<WorldInteractLocationProperties>(true);

            this.DistanceFieldProperties = reader.ReadValueStructure<WorldDistanceFieldProperties>(true);
            this.Curve = reader.ReadValueStructure<WorldCurve>(true);
            this.CuveGaps = reader.ReadValueStructure<WorldCurveGaps>(true);
            this.ChildCurve = reader.ReadValueStructure<WorldChildCurve>(true);
            this.LODOverride = reader.ReadValueStructure<WorldLODOverride>(true);
            this.Planet = reader.ReadValueStructure<WorldPlanetProperties>(true);
            this.Building = reader.ReadValueStructure<WorldBuildingProperties>(true);
            this.DebrisField = reader.ReadValueStructure<WorldDebrisFieldProperties>(true);
            this.EncounterLayer = reader.ReadValueStructure<WorldEncounterLayerProperties>(true);
            this.EncounterDef = reader.ReadValueStructure<EncounterInstanceProperties>(true);
            this.Encounter = reader.ReadValueStructure<WorldEncounterHackProperties>(true);
            this.SpawnPoint = reader.ReadValueStructure<WorldSpawnProperties>(true);
            this.PatrolRoute = reader.ReadValueStructure<WorldPatrolProperties>(true);
            this.TriggerCondition = reader.ReadValueStructure<WorldTriggerConditionProperties>(true);
            this.LayerFSM = reader.ReadValueStructure<WorldLayerFSMProperties>(true);
            this.AutoPlacement = reader.ReadValueStructure<WorldAutoPlacementProperties>(true);
            this.PathNode = reader.ReadValueStructure<WorldPathNodeProperties>(true);
            this.NavMeshMarker = reader.ReadValueStructure<WorldNavMeshMarkerProperties>(true);
            this.DirectorMarker = reader.ReadValueStructure<WorldDirectorMarkerProperties>(true);
            this.InteractProperties = reader.ReadValueStructure<WorldInteractionProperties>(true);
            this.GenesisProperties = reader.ReadValueStructure<WorldGenesisProperties>(true);
            this.GenesisChallenge = reader.ReadValueStructure<WorldGenesisChallengeProperties>(true);
            // Terrain is read with false, the same flag Serialize used for it.
            this.Terrain = reader.ReadValueStructure<WorldTerrainProperties>(false);
            this.TerrainExclusion = reader.ReadValueStructure<WorldTerrainExclusionProperties>(true);
            this.UGCRoomObjectProperties = reader.ReadValueStructure<WorldUGCRoomObjectProperties>(true);
            // Wind and Physical end the sequence with false; after Physical this method consumes
            // nothing further.
            this.Wind = reader.ReadValueStructure<WorldWindProperties>(false);
            this.Physical = reader.ReadValueStructure<WorldPhysicalProperties>(false);
        }

        /// <summary>
        /// Reads a tagged form. After a leading boolean, the stream is a list of entries, each
        /// introduced by a true boolean and a packed field index, and a false boolean ends the
        /// list. Members whose index never appears keep their prior values, and entries may come in
        /// any order. A repeated index overwrites the earlier value. An exception partway through
        /// leaves the members assigned before it in place.
        /// </summary>
        public override void Deserialize(Gibbed.Cryptic.FileFormats.Serialization.IPacketReader reader, object state)
        {
            // The leading boolean must be false. When it is true, the stream is refused with
            // FormatException before any field is touched. Past this check leadingFlag is always
            // false, so every leadingFlag == false argument below is always true.
            var leadingFlag = reader.ReadNativeBoolean();
            if (leadingFlag == true)
            {
                throw new FormatException();
            }

            // Loops until a false boolean. For example, the sequence true, 3, an ActionVolume
            // block, true, 23, a string, false assigns ActionVolume and then CameraVolumePreset
            // and stops, touching nothing else.
            while (reader.ReadNativeBoolean() != false)
            {
                // The index is read as a packed int32 and selects which member the next value
                // fills.
                var index = reader.ReadNativeInt32Packed();
                // Valid indices are 0 through 65, one per case below. For example, -1 or 66 throw
                // FormatException, while an in-range index without a member throws
                // InvalidOperationException inside the switch.
                if (index < 0 || index >= 66)
                {
                    // FormatException marks a malformed index, distinct from the
                    // InvalidOperationException thrown for in-range indices this class cannot
                    // fill.
                    throw new FormatException("invalid field index");
                }

                // Each case index equals the DataMember Order of the member it fills, so adding a
                // member means its Order, its case and its position in both binary methods must
                // all agree.
                switch (index)
                {
                    #region 00 - Field: GroupProperties
                    // Indices 0, 1, 2, 17, 36, 64 and 65 have no member and throw
                    // InvalidOperationException; reading stops there and the rest of the stream is
                    // left unread.
                    case 0:
                    {
                        throw new InvalidOperationException("cannot serialize GroupProperties");
                    }
                    #endregion

                    #region 01 - Command: "{"
                    // Index 1 is a command entry, not a field, and is refused like the unmapped
                    // fields.
                    case 1:
                    {
                        throw new InvalidOperationException("cannot serialize {");
                    }
                    #endregion

                    #region 02 - Field: server_volume
                    // server_volume has no counterpart member; the volume members start at index
                    // 3, right after it.
                    case 2:
                    {
                        throw new InvalidOperationException("cannot serialize server_volume");
                    }
                    #endregion

                    #region 03 - Field: ActionVolume
                    case 3:
                    {
                        // The first argument matches the flag both binary methods use for this
                        // member, true.
                        this.ActionVolume = reader.ReadValueStructure<WorldActionVolumeProperties>(true, leadingFlag == false);
                        break;
                    }
                    #endregion

                    #region 04 - Field: PowerVolume
                    case 4:
                    {
                        this.PowerVolume = reader.ReadValueStructure<WorldPowerVolumeProperties>(true, leadingFlag == false);
                        break;
                    }
                    #endregion

                    #region 05 - Field: WarpVolume
                    case 5:
                    {
                        this.WarpVolume = reader.ReadValueStructure<WorldWarpVolumeProperties>(true, leadingFlag == false);
                        break;
                    }
                    #endregion

                    #region 06 - Field: LandmarkVolume
                    case 6:
                    {
                        this.LandmarkVolume = reader.ReadValueStructure<WorldLandmarkVolumeProperties>(true, leadingFlag == false);
                        break;
                    }
                    #endregion

                    #region 07 - Field: NeighborhoodVolume
                    case 7:
                    {
                        this.NeighborhoodVolume = reader.ReadValueStructure<WorldNeighborhoodVolumeProperties>(true, leadingFlag == false);
                        break;
                    }
                    #endregion

                    #region 08 - Field: InteractionVolume
                    case 8:
                    {
                        // Index 8 fills InteractionVolume, while index 56 fills InteractProperties
                        // with the same type, so the index alone decides which slot receives the
                        // value.
                        this.InteractionVolume = reader.ReadValueStructure<WorldInteractionProperties>(true, leadingFlag == false);
                        break;
                    }
                    #endregion

                    #region 09 - Field: OptionalActionVolume
                    case 9:
                    {
                        this.OptionalActionVolume = reader.ReadValueStructure<WorldOptionalActionVolumeProperties>(true, leadingFlag == false);
                        break;
                    }
                    #endregion

                    #region 10 - Field: AIVolume
                    case 10:
                    {
                        this.AIVolume = reader.ReadValueStructure<WorldAIVolumeProperties>(true, leadingFlag == false);
                        break;
                    }
                    #endregion

                    #region 11 - Field: BcnVolume
                    case 11:
                    {
                        this.BcnVolume = reader.ReadValueStructure<WorldBeaconVolumeProperties>(true, leadingFlag == false);
                        break;
                    }
                    #endregion

                    #region 12 - Field: EventVolume
                    case 12:
                    {
                        this.EventVolume = reader.ReadValueStructure<WorldEventVolumeProperties>(true, leadingFlag == false);
                        break;
                    }
                    #endregion

                    #region 13 - Field: CivilianVolume
                    case 13:
                    {
                        this.CivilianVolume = reader.ReadValueStructure<WorldCivilianVolumeProperties>(true, leadingFlag == false);
                        break;
                    }
                    #endregion

                    #region 14 - Field: MastermindVolume
                    case 14:
                    {
                        this.MastermindVolume = reader.ReadValueStructure<WorldMastermindVolumeProperties>(true, leadingFlag == false);
                        break;
                    }
                    #endregion

                    #region 15 - Field: MapLevelVolume
                    case 15:
                    {
                        this.MapLevelVolume = reader.ReadValueStructure<WorldMapLevelOverrideVolumeProperties>(true, leadingFlag == false);
                        break;
                    }
                    #endregion

                    #region 16 - Field: DirectorVolume
                    case 16:
                    {
                        this.DirectorVolume = reader.ReadValueStructure<WorldDirectorVolumeProperties>(true, leadingFlag == false);
                        break;
                    }
                    #endregion

                    #region 17 - Field: client_volume
                    case 17:
                    {
                        // Sits between DirectorVolume at 16 and SkyVolume at 18, which is why no
                        // member has Order 17.
                        throw new InvalidOperationException("cannot serialize client_volume");
                    }
                    #endregion

                    #region 18 - Field: SkyVolume
                    case 18:
                    {
                        this.SkyVolume = reader.ReadValueStructure<WorldSkyVolumeProperties>(true, leadingFlag == false);
                        break;
                    }
                    #endregion

                    #region 19 - Field: WaterVolume
                    case 19:
                    {
                        this.WaterVolume = reader.ReadValueStructure<WorldWaterVolumeProperties>(true, leadingFlag == false);
                        break;
                    }
                    #endregion

                    #region 20 - Field: IndoorVolume
                    case 20:
                    {
                        this.IndoorVolume = reader.ReadValueStructure<WorldIndoorVolumeProperties>(true, leadingFlag == false);
                        break;
                    }
                    #endregion

                    #region 21 - Field: SoundVolume
                    case 21:
                    {
                        this.SoundVolume = reader.ReadValueStructure<WorldSoundVolumeProperties>(true, leadingFlag == false);
                        break;
                    }
                    #endregion

                    #region 22 - Field: FXVolume
                    case 22:
                    {
                        this.FXVolume = reader.ReadValueStructure<WorldFXVolumeProperties>(true, leadingFlag == false);
                        break;
                    }
                    #endregion

                    #region 23 - Field: CameraVolumePreset
                    case 23:
                    {
                        // This is the only entry read as a string rather than a structure. It
                        // still receives the leading flag.
                        this.CameraVolumePreset = reader.ReadValueString(leadingFlag == false);
                        break;
                    }
                    #endregion

                    #region 24 - Field: CameraVolume
                    case 24:
                    {
                        // In this form the preset string and the camera structure are independent
                        // entries, so either may be absent or come in either order.
                        this.CameraVolume = reader.ReadValueStructure<WorldCameraOverrideProperties>(true, leadingFlag == false);
                        break;
                    }
                    #endregion

                    #region 25 - Field: Volume
                    case 25:
                    {
                        this.Volume = reader.ReadValueStructure<GroupVolumeProperties>(true, leadingFlag == false);
                        break;
                    }
                    #endregion

                    #region 26 - Field: HullProperties
                    case 26:
                    {
                        this.HullProperties = reader.ReadValueStructure<GroupHullProperties>(true, leadingFlag == false);
                        break;
                    }
                    #endregion

                    #region 27 - Field: RoomProperties
                    case 27:
                    {
                        this.RoomProperties = reader.ReadValueStructure<WorldRoomProperties>(true, leadingFlag == false);
                        break;
                    }
                    #endregion

                    #region 28 - Field: WindSource
                    case 28:
                    {
                        this.WindSource = reader.ReadValueStructure<WorldWindSourceProperties>(true, leadingFlag == false);
                        break;
                    }
                    #endregion

                    #region 29 - Field: Animation
                    case 29:
                    {
                        this.Animation = reader.ReadValueStructure<WorldAnimationProperties>(true, leadingFlag == false);
                        break;
                    }
                    #endregion

                    #region 30 - Field: SoundConn
                    case 30:
                    {
                        this.SoundConn = reader.ReadValueStructure<WorldSoundConnProperties>(true, leadingFlag == false);
                        break;
                    }
                    #endregion

                    #region 31 - Field: SoundSphere
                    case 31:
                    {
                        this.SoundSphere = reader.ReadValueStructure<WorldSoundSphereProperties>(true, leadingFlag == false);
                        break;
                    }
                    #endregion

                    #region 32 - Field: FXProperties
                    case 32:
                    {
                        this.FXProperties = reader.ReadValueStructure<WorldFXProperties>(true, leadingFlag == false);
                        break;
                    }
                    #endregion

                    #region 33 - Field: LightProperties
                    case 33:
                    {
                        this.LightProperties = reader.ReadValueStructure<WorldLightProperties>(true, leadingFlag == false);
                        break;
                    }
                    #endregion

                    #region 34 - Field: LightProbeProperties
                    case 34:
                    {
                        this.LightProbeProperties = reader.ReadValueStructure<WorldLightProbeProperties>(true, leadingFlag == false);
                        break;
                    }
                    #endregion

                    #region 35 - Field: InteractLocation
                    case 35:
                    {
                        this.InteractLocation = reader.ReadValueStructure<WorldInteractLocationProperties>(true, leadingFlag == false);
                        break;
                    }
                    #endregion

                    #region 36 - Field: AmbientJob
                    case 36:
                    {
                        // Index 36 sits between InteractLocation and DistanceFieldProperties,
                        // matching the gap in the Order values.
                        throw new InvalidOperationException("cannot serialize AmbientJob");
                    }
                    #endregion

                    #region 37 - Field: DistanceFieldProperties
                    case 37:
                    {
                        this.DistanceFieldProperties = reader.ReadValueStructure<WorldDistanceFieldProperties>(true, leadingFlag == false);
                        break;
                    }
                    #endregion

                    #region 38 - Field: Curve
                    case 38:
                    {
                        this.Curve = reader.ReadValueStructure<WorldCurve>(true, leadingFlag == false);
                        break;
                    }
                    #endregion

                    #region 39 - Field: CuveGaps
                    case 39:
                    {
                        this.CuveGaps = reader.ReadValueStructure<WorldCurveGaps>(true, leadingFlag == false);
                        break;
                    }
                    #endregion

                    #region 40 - Field: ChildCurve
                    case 40:
                    {
                        this.ChildCurve = reader.ReadValueStructure<WorldChildCurve>(true, leadingFlag == false);
                        break;
                    }
                    #endregion

                    #region 41 - Field: LODOverride
                    case 41:
                    {
                        this.LODOverride = reader.ReadValueStructure<WorldLODOverride>(true, leadingFlag == false);
                        break;
                    }
                    #endregion

                    #region 42 - Field: Planet
                    case 42:
                    {
                        this.Planet = reader.ReadValueStructure<WorldPlanetProperties>(true, leadingFlag == false);
                        break;
                    }
                    #endregion

                    #region 43 - Field: Building
                    case 43:
                    {
                        this.Building = reader.ReadValueStructure<WorldBuildingProperties>(true, leadingFlag == false);
                        break;
                    }
                    #endregion

                    #region 44 - Field: DebrisField
                    case 44:
                    {
                        this.DebrisField = reader.ReadValueStructure<WorldDebrisFieldProperties>(true, leadingFlag == false);
                        break;
                    }
                    #endregion

                    #region 45 - Field: EncounterLayer
                    case 45:
                    {
                        this.EncounterLayer = reader.ReadValueStructure<WorldEncounterLayerProperties>(true, leadingFlag == false);
                        break;
                    }
                    #endregion

                    #region 46 - Field: EncounterDef
                    case 46:
                    {
                        this.EncounterDef = reader.ReadValueStructure<EncounterInstanceProperties>(true, leadingFlag == false);
                        break;
                    }
                    #endregion

                    #region 47 - Field: Encounter
                    case 47:
                    {
                        this.Encounter = reader.ReadValueStructure<WorldEncounterHackProperties>(true, leadingFlag == false);
                        break;
                    }
                    #endregion

                    #region 48 - Field: SpawnPoint
                    case 48:
                    {
                        this.SpawnPoint = reader.ReadValueStructure<WorldSpawnProperties>(true, leadingFlag == false);
                        break;
                    }
                    #endregion

                    #region 49 - Field: PatrolRoute
                    case 49:
                    {
                        this.PatrolRoute = reader.ReadValueStructure<WorldPatrolProperties>(true, leadingFlag == false);
                        break;
                    }
                    #endregion

                    #region 50 - Field: TriggerCondition
                    case 50:
                    {
                        this.TriggerCondition = reader.ReadValueStructure<WorldTriggerConditionProperties>(true, leadingFlag == false);
                        break;
                    }
                    #endregion

                    #region 51 - Field: LayerFSM
                    case 51:
                    {
                        this.LayerFSM = reader.ReadValueStructure<WorldLayerFSMProperties>(true, leadingFlag == false);
                        break;
                    }
                    #endregion

                    #region 52 - Field: AutoPlacement
                    case 52:
                    {
                        this.AutoPlacement = reader.ReadValueStructure<WorldAutoPlacementProperties>(true, leadingFlag == false);
                        break;
                    }
                    #endregion

                    #region 53 - Field: PathNode
                    case 53:
                    {
                        this.PathNode = reader.ReadValueStructure<WorldPathNodeProperties>(true, leadingFlag == false);
                        break;
                    }
                    #endregion

                    #region 54 - Field: NavMeshMarker
                    case 54:
                    {
                        this.NavMeshMarker = reader.ReadValueStructure<WorldNavMeshMarkerProperties>(true, leadingFlag == false);
                        break;
                    }
                    #endregion

                    #region 55 - Field: DirectorMarker
                    case 55:
                    {
                        this.DirectorMarker = reader.ReadValueStructure<WorldDirectorMarkerProperties>(true, leadingFlag == false);
                        break;
                    }
                    #endregion

                    #region 56 - Field: InteractProperties
                    case 56:
                    {
                        this.InteractProperties = reader.ReadValueStructure<WorldInteractionProperties>(true, leadingFlag == false);
                        break;
                    }
                    #endregion

                    #region 57 - Field: GenesisProperties
                    case 57:
                    {
                        this.GenesisProperties = reader.ReadValueStructure<WorldGenesisProperties>(true, leadingFlag == false);
                        break;
                    }
                    #endregion

                    #region 58 - Field: GenesisChallenge
                    case 58:
                    {
                        this.GenesisChallenge = reader.ReadValueStructure<WorldGenesisChallengeProperties>(true, leadingFlag == false);
                        break;
                    }
                    #endregion

                    #region 59 - Field: Terrain
                    case 59:
                    {
                        // Terrain keeps false as its first argument here too, consistent with both
                        // binary methods.
                        this.Terrain = reader.ReadValueStructure<WorldTerrainProperties>(false, leadingFlag == false);
                        break;
                    }
                    #endregion

                    #region 60 - Field: TerrainExclusion
                    case 60:
                    {
                        this.TerrainExclusion = reader.ReadValueStructure<WorldTerrainExclusionProperties>(true, leadingFlag == false);
                        break;
                    }
                    #endregion

                    #region 61 - Field: UGCRoomObjectProperties
                    case 61:
                    {
                        this.UGCRoomObjectProperties = reader.ReadValueStructure<WorldUGCRoomObjectProperties>(true, leadingFlag == false);
                        break;
                    }
                    #endregion

                    #region 62 - Field: Wind
                    case 62:
                    {
                        // Wind uses false like Terrain and Physical, unlike WindSource at index
                        // 28, which uses true.
                        this.Wind = reader.ReadValueStructure<WorldWindProperties>(false, leadingFlag == false);
                        break;
                    }
                    #endregion

                    #region 63 - Field: Physical
                    case 63:
                    {
                        // Physical, index 63, is the highest index that assigns a member.
                        this.Physical = reader.ReadValueStructure<WorldPhysicalProperties>(false, leadingFlag == false);
                        break;
                    }
                    #endregion

                    #region 64 - Field: UGCProperties
                    case 64:
                    {
                        // UGCProperties has no member here, unlike UGCRoomObjectProperties at
                        // index 61.
                        throw new InvalidOperationException("cannot serialize UGCProperties");
                    }
                    #endregion

                    #region 65 - Command: "}"
                    case 65:
                    {
                        // Index 65 is the last valid index: a command entry refused like index 1.
                        throw new InvalidOperationException("cannot serialize }");
                    }
                    #endregion

                    // Throws the same exception type as the refused entries, but with a generic
                    // message.
                    default:
                    {
                        throw new InvalidOperationException("cannot serialize unknown field");
                    }
                }
            }
        }
    }
}
