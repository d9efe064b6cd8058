/*
 * Holds one group definition record and moves it three ways: DataContract serialization driven by
 * the attributes, a positional binary writer and reader, and a sparse packet reader keyed by field
 * index. The DataMember Order values are the same numbers the packet reader switches on, so the
 * attribute table and the switch must stay aligned. Serialize and Deserialize(IFileReader) walk
 * the same fields in the same sequence and must always be edited together. The DataContract
 * callbacks share the seven List fields, turning empty lists into null before output and back into
 * empty lists after output and before input.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Gibbed.Cryptic.FileFormats.Serialization;

namespace Gibbed.StarTrekOnline.Serialization
{
    [DataContract(
        Namespace = "http://datacontract.example/startrekonline")]
    public partial class GroupDef : IStructure
    {
        /// <summary>
        /// Order numbering starts at 1 here and is matched case for case by the packet reader,
        /// where index 1 assigns nameuid. With EmitDefaultValue = false a zero nameuid is left out
        /// of DataContract output, and DefaultValue(0) records that same zero as the default.
        /// </summary>
        [System.ComponentModel.DefaultValue(0), DataMember(Name = "nameuid", Order = 1, EmitDefaultValue = false)]
        public System.Int32 nameuid;

        /// <summary>
        /// Each DataMember sets Name explicitly, so the element name in DataContract output comes
        /// from the attribute and not from the field identifier. A null string is omitted from that
        /// output because EmitDefaultValue is false, but an empty string is still written.
        /// </summary>
        [DataMember(Name = "Name", Order = 2, EmitDefaultValue = false)]
        public System.String Name;

        /// <summary>
        /// Unlike the other strings, FN goes through WriteValueCurrentFile, ReadValueCurrentFile
        /// and the packet ReadValueCurrentFile, so a change to its type or handling has to be made
        /// on all three paths.
        /// </summary>
        [DataMember(Name = "FN", Order = 3, EmitDefaultValue = false)]
        public System.String FN;

        [DataMember(Name = "Scope", Order = 4, EmitDefaultValue = false)]
        public System.String Scope;

        [DataMember(Name = "Tags", Order = 5, EmitDefaultValue = false)]
        public System.String Tags;

        /// <summary>
        /// Stored as a single byte, so only 0 to 255 can be carried. The binary path uses
        /// WriteValueByte and ReadValueByte, and a value of 0 is dropped from DataContract output.
        /// </summary>
        [System.ComponentModel.DefaultValue(0), DataMember(Name = "Version", Order = 6, EmitDefaultValue = false)]
        public System.Byte Version;

        /// <summary>
        /// Int32 written with WriteValueInt32 immediately after Version and read back in the same
        /// position; zero is omitted from DataContract output.
        /// </summary>
        [System.ComponentModel.DefaultValue(0), DataMember(Name = "RootID", Order = 7, EmitDefaultValue = false)]
        public System.Int32 RootID;

        /// <summary>
        /// First of the seven lists handled by ClearLists and ConstructLists, so after construction
        /// it is an empty list rather than null. IsRequired = false lets DataContract input leave
        /// it out, and in that case OnDeserializing leaves it empty.
        /// </summary>
        [DataMember(Name = "Group", Order = 8, EmitDefaultValue = false, IsRequired = false)]
        public System.Collections.Generic.List<GroupChild> Group;

        /// <summary>
        /// String that sits between the Group and MaterialProperty lists on the binary path, so its
        /// read has to stay between those two list reads.
        /// </summary>
        [DataMember(Name = "ReplaceMaterial", Order = 9, EmitDefaultValue = false)]
        public System.String ReplaceMaterial;

        /// <summary>
        /// Second managed list. Like the other lists, the binary and packet calls pass 2400000
        /// alongside it on every side.
        /// </summary>
        [DataMember(Name = "MaterialProperty", Order = 10, EmitDefaultValue = false, IsRequired = false)]
        public System.Collections.Generic.List<MaterialNamedConstant> MaterialProperty;

        /// <summary>
        /// Three floats: the binary writer, the binary reader and packet index 11 all pass a fixed
        /// count of 3. Nothing in this class allocates the array, so it stays null until it is
        /// assigned or read.
        /// </summary>
        [DataMember(Name = "ModelScale", Order = 11, EmitDefaultValue = false)]
        public System.Single[] ModelScale;

        /// <summary>
        /// Four floats, the only float array here read and written with a count of 4 rather than 3.
        /// </summary>
        [DataMember(Name = "WindParams", Order = 12, EmitDefaultValue = false)]
        public System.Single[] WindParams;

        /// <summary>
        /// Order jumps from 13 straight to 16 after this member. Packet indices 14 and 15 have no
        /// field and throw InvalidOperationException.
        /// </summary>
        [DataMember(Name = "LogicalGroup", Order = 13, EmitDefaultValue = false, IsRequired = false)]
        public System.Collections.Generic.List<LogicalGroup> LogicalGroup;

        /// <summary>
        /// From here most members are nested structures written with WriteValueStructure and a
        /// boolean argument. The binary reader and the packet reader pass the same boolean for each
        /// member, true for all but three of them.
        /// </summary>
        [DataMember(Name = "ActionVolume", Order = 16, EmitDefaultValue = false)]
        public WorldActionVolumeProperties ActionVolume;

        [DataMember(Name = "PowerVolume", Order = 17, EmitDefaultValue = false)]
        public WorldPowerVolumeProperties PowerVolume;

        [DataMember(Name = "WarpVolume", Order = 18, EmitDefaultValue = false)]
        public WorldWarpVolumeProperties WarpVolume;

        [DataMember(Name = "LandmarkVolume", Order = 19, EmitDefaultValue = false)]
        public WorldLandmarkVolumeProperties LandmarkVolume;

        [DataMember(Name = "NeighborhoodVolume", Order = 20, EmitDefaultValue = false)]
        public WorldNeighborhoodVolumeProperties NeighborhoodVolume;

        /// <summary>
        /// Shares the WorldInteractionProperties type with InteractProperties at Order 69, but the
        /// two are separate slots with separate packet indices, 21 and 69.
        /// </summary>
        [DataMember(Name = "InteractionVolume", Order = 21, EmitDefaultValue = false)]
        public WorldInteractionProperties InteractionVolume;

        [DataMember(Name = "OptionalActionVolume", Order = 22, EmitDefaultValue = false)]
        public WorldOptionalActionVolumeProperties OptionalActionVolume;

        [DataMember(Name = "AIVolume", Order = 23, EmitDefaultValue = false)]
        public WorldAIVolumeProperties AIVolume;

        [DataMember(Name = "BcnVolume", Order = 24, EmitDefaultValue = false)]
        public WorldBeaconVolumeProperties BcnVolume;

        [DataMember(Name = "EventVolume", Order = 25, EmitDefaultValue = false)]
        public WorldEventVolumeProperties EventVolume;

        [DataMember(Name = "CivilianVolume", Order = 26, EmitDefaultValue = false)]
        public WorldCivilianVolumeProperties CivilianVolume;

        [DataMember(Name = "MastermindVolume", Order = 27, EmitDefaultValue = false)]
        public WorldMastermindVolumeProperties MastermindVolume;

        [DataMember(Name = "MapLevelVolume", Order = 28, EmitDefaultValue = false)]
        public WorldMapLevelOverrideVolumeProperties MapLevelVolume;

        /// <summary>
        /// Order 29 is followed by SkyVolume at 31. Index 30 has no member, and the packet reader
        /// throws if it meets it.
        /// </summary>
        [DataMember(Name = "DirectorVolume", Order = 29, EmitDefaultValue = false)]
        public WorldDirectorVolumeProperties DirectorVolume;

        [DataMember(Name = "SkyVolume", Order = 31, EmitDefaultValue = false)]
        public WorldSkyVolumeProperties SkyVolume;

        [DataMember(Name = "WaterVolume", Order = 32, EmitDefaultValue = false)]
        public WorldWaterVolumeProperties WaterVolume;

        [DataMember(Name = "IndoorVolume", Order = 33, EmitDefaultValue = false)]
        public WorldIndoorVolumeProperties IndoorVolume;

        [DataMember(Name = "SoundVolume", Order = 34, EmitDefaultValue = false)]
        public WorldSoundVolumeProperties SoundVolume;

        [DataMember(Name = "FXVolume", Order = 35, EmitDefaultValue = false)]
        public WorldFXVolumeProperties FXVolume;

        /// <summary>
        /// A plain string placed among the structures. On the binary path it is written between
        /// FXVolume and CameraVolume, and the reads must keep that same spot.
        /// </summary>
        [DataMember(Name = "CameraVolumePreset", Order = 36, EmitDefaultValue = false)]
        public System.String CameraVolumePreset;

        [DataMember(Name = "CameraVolume", Order = 37, EmitDefaultValue = false)]
        public WorldCameraOverrideProperties CameraVolume;

        [DataMember(Name = "Volume", Order = 38, EmitDefaultValue = false)]
        public GroupVolumeProperties Volume;

        [DataMember(Name = "HullProperties", Order = 39, EmitDefaultValue = false)]
        public GroupHullProperties HullProperties;

        [DataMember(Name = "RoomProperties", Order = 40, EmitDefaultValue = false)]
        public WorldRoomProperties RoomProperties;

        [DataMember(Name = "WindSource", Order = 41, EmitDefaultValue = false)]
        public WorldWindSourceProperties WindSource;

        [DataMember(Name = "Animation", Order = 42, EmitDefaultValue = false)]
        public WorldAnimationProperties Animation;

        [DataMember(Name = "SoundConn", Order = 43, EmitDefaultValue = false)]
        public WorldSoundConnProperties SoundConn;

        [DataMember(Name = "SoundSphere", Order = 44, EmitDefaultValue = false)]
        public WorldSoundSphereProperties SoundSphere;

        [DataMember(Name = "FXProperties", Order = 45, EmitDefaultValue = false)]
        public WorldFXProperties FXProperties;

        [DataMember(Name = "LightProperties", Order = 46, EmitDefaultValue = false)]
        public WorldLightProperties LightProperties;

        [DataMember(Name = "LightProbeProperties", Order = 47, EmitDefaultValue = false)]
        public WorldLightProbeProperties LightProbeProperties;

        /// <summary>
        /// InteractLocation is Order 48 and DistanceFieldProperties is Order 50. Packet index 49
        /// between them has no member and throws.
        /// </summary>
        [DataMember(Name = "InteractLocation", Order = 48, EmitDefaultValue = false)]
        public WorldInteractLocationProperties InteractLocation;

        [DataMember(Name = "DistanceFieldProperties", Order = 50, EmitDefaultValue = false)]
        public WorldDistanceFieldProperties DistanceFieldProperties;

        [DataMember(Name = "Curve", Order = 51, EmitDefaultValue = false)]
        public WorldCurve Curve;

        [DataMember(Name = "CuveGaps", Order = 52, EmitDefaultValue = false)]
        public WorldCurveGaps CuveGaps;

        [DataMember(Name = "ChildCurve", Order = 53, EmitDefaultValue = false)]
        public WorldChildCurve ChildCurve;

        [DataMember(Name = "LODOverride", Order = 54, EmitDefaultValue = false)]
        public WorldLODOverride LODOverride;

        [DataMember(Name = "Planet", Order = 55, EmitDefaultValue = false)]
        public WorldPlanetProperties Planet;

        [DataMember(Name = "Building", Order = 56, EmitDefaultValue = false)]
        public WorldBuildingProperties Building;

        [DataMember(Name = "DebrisField", Order = 57, EmitDefaultValue = false)]
        public WorldDebrisFieldProperties DebrisField;

        [DataMember(Name = "EncounterLayer", Order = 58, EmitDefaultValue = false)]
        public WorldEncounterLayerProperties EncounterLayer;

        [DataMember(Name = "EncounterDef", Order = 59, EmitDefaultValue = false)]
        public EncounterInstanceProperties EncounterDef;

        [DataMember(Name = "Encounter", Order = 60, EmitDefaultValue = false)]
        public WorldEncounterHackProperties Encounter;

        [DataMember(Name = "SpawnPoint", Order = 61, EmitDefaultValue = false)]
        public WorldSpawnProperties SpawnPoint;

        [DataMember(Name = "PatrolRoute", Order = 62, EmitDefaultValue = false)]
        public WorldPatrolProperties PatrolRoute;

        [DataMember(Name = "TriggerCondition", Order = 63, EmitDefaultValue = false)]
        public WorldTriggerConditionProperties TriggerCondition;

        [DataMember(Name = "LayerFSM", Order = 64, EmitDefaultValue = false)]
        public WorldLayerFSMProperties LayerFSM;

        [DataMember(Name = "AutoPlacement", Order = 65, EmitDefaultValue = false)]
        public WorldAutoPlacementProperties AutoPlacement;

        [DataMember(Name = "PathNode", Order = 66, EmitDefaultValue = false)]
        public WorldPathNodeProperties PathNode;

        [DataMember(Name = "NavMeshMarker", Order = 67, EmitDefaultValue = false)]
        public WorldNavMeshMarkerProperties NavMeshMarker;

        [DataMember(Name = "DirectorMarker", Order = 68, EmitDefaultValue = false)]
        public WorldDirectorMarkerProperties DirectorMarker;

        [DataMember(Name = "InteractProperties", Order = 69, EmitDefaultValue = false)]
        public WorldInteractionProperties InteractProperties;

        [DataMember(Name = "GenesisProperties", Order = 70, EmitDefaultValue = false)]
        public WorldGenesisProperties GenesisProperties;

        [DataMember(Name = "GenesisChallenge", Order = 71, EmitDefaultValue = false)]
        public WorldGenesisChallengeProperties GenesisChallenge;

        /// <summary>
        /// Terrain, Wind and Physical are the only structures whose binary and packet calls pass
        /// false as the boolean argument instead of true.
        /// </summary>
        [DataMember(Name = "Terrain", Order = 72, EmitDefaultValue = false)]
        public WorldTerrainProperties Terrain;

        [DataMember(Name = "TerrainExclusion", Order = 73, EmitDefaultValue = false)]
        public WorldTerrainExclusionProperties TerrainExclusion;

        [DataMember(Name = "UGCRoomObjectProperties", Order = 74, EmitDefaultValue = false)]
        public WorldUGCRoomObjectProperties UGCRoomObjectProperties;

        [DataMember(Name = "Wind", Order = 75, EmitDefaultValue = false)]
        public WorldWindProperties Wind;

        [DataMember(Name = "Physical", Order = 76, EmitDefaultValue = false)]
        public WorldPhysicalProperties Physical;

        /// <summary>
        /// Model string written after the last structure and before the four trailing lists.
        /// </summary>
        [DataMember(Name = "Model", Order = 77, EmitDefaultValue = false)]
        public System.String Model;

        /// <summary>
        /// First of four lists written back to back on the binary path, in this order: Property,
        /// TexSwap, ScopeEntry, InstanceData. All four are among the seven that the callbacks clear
        /// and rebuild.
        /// </summary>
        [DataMember(Name = "Property", Order = 78, EmitDefaultValue = false, IsRequired = false)]
        public System.Collections.Generic.List<PropertyLoad> Property;

        [DataMember(Name = "TexSwap", Order = 79, EmitDefaultValue = false, IsRequired = false)]
        public System.Collections.Generic.List<TexSwapLoad> TexSwap;

        [DataMember(Name = "ScopeEntry", Order = 80, EmitDefaultValue = false, IsRequired = false)]
        public System.Collections.Generic.List<ScopeTableLoad> ScopeEntry;

        [DataMember(Name = "InstanceData", Order = 81, EmitDefaultValue = false, IsRequired = false)]
        public System.Collections.Generic.List<InstanceDataLoad> InstanceData;

        /// <summary>
        /// Carried by WriteValueBooleanFlag and ReadValueBooleanFlag instead of a plain value call.
        /// A false value is omitted from DataContract output, as DefaultValue(false) notes.
        /// </summary>
        [System.ComponentModel.DefaultValue(false), DataMember(Name = "HasTint0", Order = 82, EmitDefaultValue = false)]
        public System.Boolean HasTint0;

        /// <summary>
        /// Written and read whether HasTint0 is true or false, because nothing in Serialize or
        /// Deserialize makes the array depend on the flag. Its fixed count is 3.
        /// </summary>
        [DataMember(Name = "TintColorHSV0", Order = 83, EmitDefaultValue = false)]
        public System.Single[] TintColorHSV0;

        /// <summary>
        /// Pairs with TintColorOffsetHSV0 in the same way HasTint0 pairs with TintColorHSV0; the
        /// flag and the array are still written independently.
        /// </summary>
        [System.ComponentModel.DefaultValue(false), DataMember(Name = "HasTintOffset0", Order = 84, EmitDefaultValue = false)]
        public System.Boolean HasTintOffset0;

        [DataMember(Name = "TintColorOffsetHSV0", Order = 85, EmitDefaultValue = false)]
        public System.Single[] TintColorOffsetHSV0;

        /// <summary>
        /// Int32 array with a fixed count of 3. It is the last member, at Order 86, and packet
        /// indices 87 to 89 have no field.
        /// </summary>
        [DataMember(Name = "bfParamsSpecified", Order = 86, EmitDefaultValue = false)]
        public System.Int32[] bfParamsSpecified;

        /// <summary>
        /// Gives each new instance seven empty lists, so callers can add items without a null
        /// check. DataContract deserialization creates the object without running this constructor,
        /// which is why OnDeserializing makes the same call.
        /// </summary>
        public GroupDef()
        {
            this.ConstructLists();
        }

        /// <summary>
        /// Sets each empty list to null and leaves non-empty and already-null lists alone, so
        /// EmitDefaultValue = false omits them from DataContract output. For example, an empty
        /// Group becomes null and is not emitted, while a Group with two items is written
        /// unchanged.
        /// </summary>
        private void ClearLists()
        {
            // The null test comes first, so Count is never read on a null list.
            if (this.Group != null && this.Group.Count == 0)
            {
                this.Group = null;
            }

            if (this.MaterialProperty != null && this.MaterialProperty.Count == 0)
            {
                this.MaterialProperty = null;
            }

            if (this.LogicalGroup != null && this.LogicalGroup.Count == 0)
            {
                this.LogicalGroup = null;
            }

            if (this.Property != null && this.Property.Count == 0)
            {
                this.Property = null;
            }

            if (this.TexSwap != null && this.TexSwap.Count == 0)
            {
                this.TexSwap = null;
            }

            if (this.ScopeEntry != null && this.ScopeEntry.Count == 0)
            {
                this.ScopeEntry = null;
            }

            if (this.InstanceData != null && this.InstanceData.Count == 0)
            {
                this.InstanceData = null;
            }
        }

        /// <summary>
        /// Runs just before DataContract writes this object. It changes the live instance, so the
        /// empty lists stay null until OnSerialized rebuilds them.
        /// </summary>
        [OnSerializing]
        private void OnSerializing(StreamingContext context)
        {
            this.ClearLists();
        }

        /// <summary>
        /// Creates a list only where the field is null. An existing list keeps its contents whether
        /// it is empty or not, so calling this more than once changes nothing further.
        /// </summary>
        private void ConstructLists()
        {
            if (this.Group == null)
            {
                this.Group = new List<GroupChild>();
            }

            if (this.MaterialProperty == null)
            {
                this.MaterialProperty = new List<MaterialNamedConstant>();
            }

            if (this.LogicalGroup == null)
            {
                this.LogicalGroup = new List<LogicalGroup>();
            }

            if (this.Property == null)
            {
                this.Property = new List<PropertyLoad>();
            }

            if (this.TexSwap == null)
            {
                this.TexSwap = new List<TexSwapLoad>();
            }

            if (this.ScopeEntry == null)
            {
                this.ScopeEntry = new List<ScopeTableLoad>();
            }

            if (this.InstanceData == null)
            {
                this.InstanceData = new List<InstanceDataLoad>();
            }
        }

        /// <summary>
        /// Runs before any member is read, on an instance whose constructor was skipped. A list
        /// missing from the input, which IsRequired = false allows, therefore ends up empty instead
        /// of null. A list that is present replaces the empty one created here.
        /// </summary>
        [OnDeserializing]
        private void OnDeserializing(StreamingContext context)
        {
            this.ConstructLists();
        }

        /// <summary>
        /// Reverses ClearLists once writing is done: lists that were nulled because they were empty
        /// become new empty lists, so the caller gets back an object in its constructed shape.
        /// </summary>
        [OnSerialized]
        private void OnSerialized(StreamingContext context)
        {
            this.ConstructLists();
        }

        /// <summary>
        /// Writes every field in a fixed sequence with no field tags, so a reader can only recover
        /// values by making the identical calls in the identical order. Deserialize(IFileReader)
        /// mirrors this method one call for one call. It does not run ClearLists or ConstructLists,
        /// so each list is handed to the writer in whatever state it holds.
        /// </summary>
        public override void Serialize(IFileWriter writer, object state)
        {
            // A null writer is rejected here before anything is written, so nothing partial
            // reaches the output.
            if (writer == null)
            {
                throw new ArgumentNullException("writer");
            }

            // The write sequence follows DataMember Order: 1 through 13, then 16 onward, skipping
            // 30 and 49, and ending at 86.
            writer.WriteValueInt32(this.nameuid);
            writer.WriteValueString(this.Name);
            // FN uses the CurrentFile call rather than WriteValueString; Deserialize reads it back
            // with ReadValueCurrentFile at the same position.
            writer.WriteValueCurrentFile(this.FN);
            writer.WriteValueString(this.Scope);
            writer.WriteValueString(this.Tags);
            writer.WriteValueByte(this.Version);
            writer.WriteValueInt32(this.RootID);
            // Each list write passes 2400000, and each matching read passes the same number.
            // Change one only together with the other.
            writer.WriteListStructure<GroupChild>(this.Group, 2400000);

            writer.WriteValueString(this.ReplaceMaterial);

            writer.WriteListStructure<MaterialNamedConstant>(this.MaterialProperty, 2400000);
            // The fixed counts 3 and 4 must match the counts given to ReadArrayFloat in both
            // readers, or every later field is misaligned.
            writer.WriteArrayFloat(this.ModelScale, 3);
            writer.WriteArrayFloat(this.WindParams, 4);
            writer.WriteListStructure<LogicalGroup>(this.LogicalGroup, 2400000);

            // Each structure write passes true here. The reader must pass the same boolean for the
            // same member at the same position.
            writer.WriteValueStructure<WorldActionVolumeProperties>(this.ActionVolume, true);
            writer.WriteValueStructure<WorldPowerVolumeProperties>(this.PowerVolume, true);
            writer.WriteValueStructure<WorldWarpVolumeProperties>(this.WarpVolume, true);
            writer.WriteValueStructure<WorldLandmarkVolumeProperties>(this.LandmarkVolume, true);
            writer.WriteValueStructure<WorldNeighborhoodVolumeProperties>(this.NeighborhoodVolume, true);
            writer.WriteValueStructure<WorldInteractionProperties>(this.InteractionVolume, true);
            writer.WriteValueStructure<WorldOptionalActionVolumeProperties>(this.OptionalActionVolume, true);
            writer.WriteValueStructure<WorldAIVolumeProperties>(this.AIVolume, true);
            writer.WriteValueStructure<WorldBeaconVolumeProperties>(this.BcnVolume, true);
            writer.WriteValueStructure<WorldEventVolumeProperties>(this.EventVolume, true);
            writer.WriteValueStructure<WorldCivilianVolumeProperties>(this.CivilianVolume, true);
            writer.WriteValueStructure<WorldMastermindVolumeProperties>(this.MastermindVolume, true);

            writer.WriteValueStructure<WorldMapLevelOverrideVolumeProperties>(this.MapLevelVolume, true);
            writer.WriteValueStructure<WorldDirectorVolumeProperties>(this.DirectorVolume, true);
            writer.WriteValueStructure<WorldSkyVolumeProperties>(this.SkyVolume, true);
            writer.WriteValueStructure<WorldWaterVolumeProperties>(this.WaterVolume, true);
            writer.WriteValueStructure<WorldIndoorVolumeProperties>(this.IndoorVolume, true);
            writer.WriteValueStructure<WorldSoundVolumeProperties>(this.SoundVolume, true);
            writer.WriteValueStructure<WorldFXVolumeProperties>(this.FXVolume, true);

            // This string falls between two structure writes. Moving it, or moving its read in
            // Deserialize, shifts every field that follows.
            writer.WriteValueString(this.CameraVolumePreset);
            writer.WriteValueStructure<WorldCameraOverrideProperties>(this.CameraVolume, true);
            writer.WriteValueStructure<GroupVolumeProperties>(this.Volume, true);
            writer.WriteValueStructure<GroupHullProperties>(this.HullProperties, true);

            writer.WriteValueStructure<WorldRoomProperties>(this.RoomProperties, true);
            writer.WriteValueStructure<WorldWindSourceProperties>(this.WindSource, true);
            writer.WriteValueStructure<WorldAnimationProperties>(this.Animation, true);

            writer.WriteValueStructure<WorldSoundConnProperties>(this.SoundConn, true);

            writer.WriteValueStructure<WorldSoundSphereProperties>(this.SoundSphere, true);
            writer.WriteValueStructure<WorldFXProperties>(this.FXProperties, true);
            writer.WriteValueStructure<WorldLightProperties>(this.LightProperties, true);
            writer.WriteValueStructure<WorldLightProbeProperties>(this.LightProbeProperties, true);
            writer.WriteValueStructure<WorldInteractLocationProperties>(this.InteractLocation, true);

            writer.WriteValueStructure<WorldDistanceFieldProperties>(this.DistanceFieldProperties, true);
            writer.WriteValueStructure<WorldCurve>(this.Curve, true);
            writer.WriteValueStructure<WorldCurveGaps>(this.CuveGaps, true);
            writer.WriteValueStructure<WorldChildCurve>(this.ChildCurve, true);
            writer.WriteValueStructure<WorldLODOverride>(this.LODOverride, true);
            writer.WriteValueStructure<WorldPlanetProperties>(this.Planet, true);
            writer.WriteValueStructure<WorldBuildingProperties>(this.Building, true);
            writer.WriteValueStructure<WorldDebrisFieldProperties>(this.DebrisField, true);
            writer.WriteValueStructure<WorldEncounterLayerProperties>(this.EncounterLayer, true);
            writer.WriteValueStructure<EncounterInstanceProperties>(this.EncounterDef, true);
            writer.WriteValueStructure<WorldEncounterHackProperties>(this.Encounter, true);
            writer.WriteValueStructure<WorldSpawnProperties>(this.SpawnPoint, true);
            writer.WriteValueStructure<WorldPatrolProperties>(this.PatrolRoute, true);
            writer.WriteValueStructure<WorldTriggerConditionProperties>(this.TriggerCondition, true);
            writer.WriteValueStructure<WorldLayerFSMProperties>(this.LayerFSM, true);
            writer.WriteValueStructure<WorldAutoPlacementProperties>(this.AutoPlacement, true);
            writer.WriteValueStructure<WorldPathNodeProperties>(this.PathNode, true);
            writer.WriteValueStructure<WorldNavMeshMarkerProperties>(this.NavMeshMarker, true);
            writer.WriteValueStructure<WorldDirectorMarkerProperties>(this.DirectorMarker, true);
            writer.WriteValueStructure<WorldInteractionProperties>(this.InteractProperties, true);
            writer.WriteValueStructure<WorldGenesisProperties>(this.GenesisProperties, true);
            writer.WriteValueStructure<WorldGenesisChallengeProperties>(this.GenesisChallenge, true);
            // Terrain passes false where its neighbours pass true, and Deserialize does the same
            // at the matching position.
            writer.WriteValueStructure<WorldTerrainProperties>(this.Terrain, false);
            writer.WriteValueStructure<WorldTerrainExclusionProperties>(this.TerrainExclusion, true);
            writer.WriteValueStructure<WorldUGCRoomObjectProperties>(this.UGCRoomObjectProperties, true);
            // Wind and Physical also pass false, matching their reads in both Deserialize methods.
            writer.WriteValueStructure<WorldWindProperties>(this.Wind, false);
            writer.WriteValueStructure<WorldPhysicalProperties>(this.Physical, false);
            writer.WriteValueString(this.Model);
            // The four trailing lists go out in Order sequence, 78 through 81, each with the
            // shared 2400000 argument.
            writer.WriteListStructure<PropertyLoad>(this.Property, 2400000);
            writer.WriteListStructure<TexSwapLoad>(this.TexSwap, 2400000);
            writer.WriteListStructure<ScopeTableLoad>(this.ScopeEntry, 2400000);
            writer.WriteListStructure<InstanceDataLoad>(this.InstanceData, 2400000);

            // Each flag is written through the BooleanFlag call and followed at once by its
            // three-float array.
            writer.WriteValueBooleanFlag(this.HasTint0);
            writer.WriteArrayFloat(this.TintColorHSV0, 3);

            writer.WriteValueBooleanFlag(this.HasTintOffset0);
            writer.WriteArrayFloat(this.TintColorOffsetHSV0, 3);

            // Last write. Any new field appended here must also be read at the very end of
            // Deserialize(IFileReader).
            writer.WriteArrayInt32(this.bfParamsSpecified, 3);
        }

        /// <summary>
        /// Fills every field from the reader in the same sequence Serialize used, so one mismatched
        /// call shifts every read after it. Lists and arrays are replaced by whatever the reader
        /// returns and are not merged into the existing ones. No callback runs here, so list fields
        /// hold exactly what the reader produced.
        /// </summary>
        public override void Deserialize(IFileReader reader, object state)
        {
            // A null reader throws ArgumentNullException before any field is touched, so the
            // instance is left unchanged.
            if (reader == null)
            {
                throw new ArgumentNullException("reader");
            }

            this.nameuid = reader.ReadValueInt32();
            this.Name = reader.ReadValueString();
            // Mirrors WriteValueCurrentFile in Serialize; reading FN with ReadValueString instead
            // would break alignment.
            this.FN = reader.ReadValueCurrentFile();
            this.Scope = reader.ReadValueString();
            this.Tags = reader.ReadValueString();
            this.Version = reader.ReadValueByte();
            this.RootID = reader.ReadValueInt32();
            // The returned list replaces the empty list created by the constructor, and the
            // 2400000 argument matches the write side.
            this.Group = reader.ReadListStructure<GroupChild>(2400000);

            this.ReplaceMaterial = reader.ReadValueString();

            this.MaterialProperty = reader.ReadListStructure<MaterialNamedConstant>(2400000);
            // Counts 3 and 4 match the writes for ModelScale and WindParams.
            this.ModelScale = reader.ReadArrayFloat(3);
            this.WindParams = reader.ReadArrayFloat(4);
            this.LogicalGroup = reader.ReadListStructure<LogicalGroup>(2400000);

            // Structure reads pass true in the same places Serialize does; the three false cases
            // come later.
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

            // String read at the same point in the structure run where Serialize wrote it.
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
            // Terrain is read with false, matching its write.
            this.Terrain = reader.ReadValueStructure<WorldTerrainProperties>(false);
            this.TerrainExclusion = reader.ReadValueStructure<WorldTerrainExclusionProperties>(true);
            this.UGCRoomObjectProperties = reader.ReadValueStructure<WorldUGCRoomObjectProperties>(true);
            // Wind and Physical are read with false, matching their writes.
            this.Wind = reader.ReadValueStructure<WorldWindProperties>(false);
            this.Physical = reader.ReadValueStructure<WorldPhysicalProperties>(false);
            this.Model = reader.ReadValueString();
            // The four trailing lists are read in the order they were written.
            this.Property = reader.ReadListStructure<PropertyLoad>(2400000);
            this.TexSwap = reader.ReadListStructure<TexSwapLoad>(2400000);
            this.ScopeEntry = reader.ReadListStructure<ScopeTableLoad>(2400000);
            this.InstanceData = reader.ReadListStructure<InstanceDataLoad>(2400000);

            // Flag and array are read in pairs, with no dependence between them.
            this.HasTint0 = reader.ReadValueBooleanFlag();
            this.TintColorHSV0 = reader.ReadArrayFloat(3);

            this.HasTintOffset0 = reader.ReadValueBooleanFlag();
            this.TintColorOffsetHSV0 = reader.ReadArrayFloat(3);

            // Final read; it must stay paired with the final write in Serialize.
            this.bfParamsSpecified = reader.ReadArrayInt32(3);
        }

        /// <summary>
        /// Reads a sparse, index-tagged stream: a leading boolean, then entries made of a true
        /// marker, a packed Int32 field index and that field's value, ended by a false marker. Only
        /// fields named in the stream are assigned, and all others keep their current values. On a
        /// new instance, a list that is not sent stays the empty list from the constructor. This
        /// overload makes no null check on reader.
        /// </summary>
        public override void Deserialize(IPacketReader reader, object state)
        {
            // The stream must open with false; a true value is rejected with FormatException
            // before any field is read.
            bool leadingFlag = reader.ReadNativeBoolean();
            if (leadingFlag == true)
            {
                throw new FormatException();
            }

            // Entries may arrive in any index order, and a repeated index simply overwrites the
            // value assigned earlier for it.
            while (reader.ReadNativeBoolean() == true)
            {
                // The index is the DataMember Order number. For example, index 16 selects
                // ActionVolume, whose Order is 16.
                var index = reader.ReadNativeInt32Packed();
                // Accepts 0 to 89 inclusive. For example, -1 or 90 throws FormatException here,
                // while an in-range index with no member reaches a case below that throws
                // InvalidOperationException.
                if (index < 0 || index >= 90)
                {
                    throw new FormatException("invalid field index");
                }

                switch (index)
                {
                // Index 0 has no member. The throw ends the whole read, but fields already
                // assigned earlier in the loop keep their new values.
                case 0:
                    {
                        throw new InvalidOperationException("cannot serialize GroupDef");
                    }

                case 1:
                    {
                        // Every read inside the switch passes leadingFlag == false, which is true
                        // on all reads that are reached, because a true leadingFlag has already
                        // thrown.
                        this.nameuid = reader.ReadValueInt32(leadingFlag == false);
                        break;
                    }

                case 2:
                    {
                        this.Name = reader.ReadValueString(leadingFlag == false);
                        break;
                    }

                case 3:
                    {
                        // FN uses the CurrentFile read here as well, in keeping with the binary
                        // path.
                        this.FN = reader.ReadValueCurrentFile(leadingFlag == false);
                        break;
                    }

                case 4:
                    {
                        this.Scope = reader.ReadValueString(leadingFlag == false);
                        break;
                    }

                case 5:
                    {
                        this.Tags = reader.ReadValueString(leadingFlag == false);
                        break;
                    }

                case 6:
                    {
                        this.Version = reader.ReadValueByte(leadingFlag == false);
                        break;
                    }

                case 7:
                    {
                        this.RootID = reader.ReadValueInt32(leadingFlag == false);
                        break;
                    }

                case 8:
                    {
                        // Assigns the returned list outright, discarding any list the field held
                        // before.
                        this.Group = reader.ReadListStructure<GroupChild>(2400000, leadingFlag == false);
                        break;
                    }

                case 9:
                    {
                        this.ReplaceMaterial = reader.ReadValueString(leadingFlag == false);
                        break;
                    }

                case 10:
                    {
                        this.MaterialProperty = reader.ReadListStructure<MaterialNamedConstant>(2400000, leadingFlag == false);
                        break;
                    }

                case 11:
                    {
                        // Same fixed count of 3 as the binary path; index 12 uses 4 for
                        // WindParams.
                        this.ModelScale = reader.ReadArrayFloat(3, leadingFlag == false);
                        break;
                    }

                case 12:
                    {
                        this.WindParams = reader.ReadArrayFloat(4, leadingFlag == false);
                        break;
                    }

                case 13:
                    {
                        this.LogicalGroup = reader.ReadListStructure<LogicalGroup>(2400000, leadingFlag == false);
                        break;
                    }

                // Indices 14 and 15 match the gap in DataMember Order between LogicalGroup and
                // ActionVolume.
                case 14:
                    {
                        throw new InvalidOperationException("cannot serialize propertystructs");
                    }

                case 15:
                    {
                        throw new InvalidOperationException("cannot serialize server_volume");
                    }

                case 16:
                    {
                        // Structure reads pass the same true or false argument as the binary
                        // reader for the same member.
                        this.ActionVolume = reader.ReadValueStructure<WorldActionVolumeProperties>(true, leadingFlag == false);
                        break;
                    }

                case 17:
                    {
                        this.PowerVolume = reader.ReadValueStructure<WorldPowerVolumeProperties>(true, leadingFlag == false);
                        break;
                    }

                case 18:
                    {
                        this.WarpVolume = reader.ReadValueStructure<WorldWarpVolumeProperties>(true, leadingFlag == false);
                        break;
                    }

                case 19:
                    {
                        this.LandmarkVolume = reader.ReadValueStructure<WorldLandmarkVolumeProperties>(true, leadingFlag == false);
                        break;
                    }

                case 20:
                    {
                        this.NeighborhoodVolume = reader.ReadValueStructure<WorldNeighborhoodVolumeProperties>(true, leadingFlag == false);
                        break;
                    }

                case 21:
                    {
                        this.InteractionVolume = reader.ReadValueStructure<WorldInteractionProperties>(true, leadingFlag == false);
                        break;
                    }

                case 22:
                    {
                        this.OptionalActionVolume = reader.ReadValueStructure<WorldOptionalActionVolumeProperties>(true, leadingFlag == false);
                        break;
                    }

                case 23:
                    {
                        this.AIVolume = reader.ReadValueStructure<WorldAIVolumeProperties>(true, leadingFlag == false);
                        break;
                    }

                case 24:
                    {
                        this.BcnVolume = reader.ReadValueStructure<WorldBeaconVolumeProperties>(true, leadingFlag == false);
                        break;
                    }

                case 25:
                    {
                        this.EventVolume = reader.ReadValueStructure<WorldEventVolumeProperties>(true, leadingFlag == false);
                        break;
                    }

                case 26:
                    {
                        this.CivilianVolume = reader.ReadValueStructure<WorldCivilianVolumeProperties>(true, leadingFlag == false);
                        break;
                    }

                case 27:
                    {
                        this.MastermindVolume = reader.ReadValueStructure<WorldMastermindVolumeProperties>(true, leadingFlag == false);
                        break;
                    }

                case 28:
                    {
                        this.MapLevelVolume = reader.ReadValueStructure<WorldMapLevelOverrideVolumeProperties>(true, leadingFlag == false);
                        break;
                    }

                case 29:
                    {
                        this.DirectorVolume = reader.ReadValueStructure<WorldDirectorVolumeProperties>(true, leadingFlag == false);
                        break;
                    }

                // Index 30 has no field; its neighbours are DirectorVolume at 29 and SkyVolume at
                // 31.
                case 30:
                    {
                        throw new InvalidOperationException("cannot serialize client_volume");
                    }

                case 31:
                    {
                        this.SkyVolume = reader.ReadValueStructure<WorldSkyVolumeProperties>(true, leadingFlag == false);
                        break;
                    }

                case 32:
                    {
                        this.WaterVolume = reader.ReadValueStructure<WorldWaterVolumeProperties>(true, leadingFlag == false);
                        break;
                    }

                case 33:
                    {
                        this.IndoorVolume = reader.ReadValueStructure<WorldIndoorVolumeProperties>(true, leadingFlag == false);
                        break;
                    }

                case 34:
                    {
                        this.SoundVolume = reader.ReadValueStructure<WorldSoundVolumeProperties>(true, leadingFlag == false);
                        break;
                    }

                case 35:
                    {
                        this.FXVolume = reader.ReadValueStructure<WorldFXVolumeProperties>(true, leadingFlag == false);
                        break;
                    }

                case 36:
                    {
                        // String index placed among the structure indices, matching its Order of
                        // 36.
                        this.CameraVolumePreset = reader.ReadValueString(leadingFlag == false);
                        break;
                    }

                case 37:
                    {
                        this.CameraVolume = reader.ReadValueStructure<WorldCameraOverrideProperties>(true, leadingFlag == false);
                        break;
                    }

                case 38:
                    {
                        this.Volume = reader.ReadValueStructure<GroupVolumeProperties>(true, leadingFlag == false);
                        break;
                    }

                case 39:
                    {
                        this.HullProperties = reader.ReadValueStructure<GroupHullProperties>(true, leadingFlag == false);
                        break;
                    }

                case 40:
                    {
                        this.RoomProperties = reader.ReadValueStructure<WorldRoomProperties>(true, leadingFlag == false);
                        break;
                    }

                case 41:
                    {
                        this.WindSource = reader.ReadValueStructure<WorldWindSourceProperties>(true, leadingFlag == false);
                        break;
                    }

                case 42:
                    {
                        this.Animation = reader.ReadValueStructure<WorldAnimationProperties>(true, leadingFlag == false);
                        break;
                    }

                case 43:
                    {
                        this.SoundConn = reader.ReadValueStructure<WorldSoundConnProperties>(true, leadingFlag == false);
                        break;
                    }

                case 44:
                    {
                        this.SoundSphere = reader.ReadValueStructure<WorldSoundSphereProperties>(true, leadingFlag == false);
                        break;
                    }

                case 45:
                    {
                        this.FXProperties = reader.ReadValueStructure<WorldFXProperties>(true, leadingFlag == false);
                        break;
                    }

                case 46:
                    {
                        this.LightProperties = reader.ReadValueStructure<WorldLightProperties>(true, leadingFlag == false);
                        break;
                    }

                case 47:
                    {
                        this.LightProbeProperties = reader.ReadValueStructure<WorldLightProbeProperties>(true, leadingFlag == false);
                        break;
                    }

                case 48:
                    {
                        this.InteractLocation = reader.ReadValueStructure<WorldInteractLocationProperties>(true, leadingFlag == false);
                        break;
                    }

                // Index 49 has no field; it sits between InteractLocation at 48 and
                // DistanceFieldProperties at 50.
                case 49:
                    {
                        throw new InvalidOperationException("cannot serialize AmbientJob");
                    }

                case 50:
                    {
                        this.DistanceFieldProperties = reader.ReadValueStructure<WorldDistanceFieldProperties>(true, leadingFlag == false);
                        break;
                    }

                case 51:
                    {
                        this.Curve = reader.ReadValueStructure<WorldCurve>(true, leadingFlag == false);
                        break;
                    }

                case 52:
                    {
                        this.CuveGaps = reader.ReadValueStructure<WorldCurveGaps>(true, leadingFlag == false);
                        break;
                    }

                case 53:
                    {
                        this.ChildCurve = reader.ReadValueStructure<WorldChildCurve>(true, leadingFlag == false);
                        break;
                    }

                case 54:
                    {
                        this.LODOverride = reader.ReadValueStructure<WorldLODOverride>(true, leadingFlag == false);
                        break;
                    }

                case 55:
                    {
                        this.Planet = reader.ReadValueStructure<WorldPlanetProperties>(true, leadingFlag == false);
                        break;
                    }

                case 56:
                    {
                        this.Building = reader.ReadValueStructure<WorldBuildingProperties>(true, leadingFlag == false);
                        break;
                    }

                case 57:
                    {
                        this.DebrisField = reader.ReadValueStructure<WorldDebrisFieldProperties>(true, leadingFlag == false);
                        break;
                    }

                case 58:
                    {
                        this.EncounterLayer = reader.ReadValueStructure<WorldEncounterLayerProperties>(true, leadingFlag == false);
                        break;
                    }

                case 59:
                    {
                        this.EncounterDef = reader.ReadValueStructure<EncounterInstanceProperties>(true, leadingFlag == false);
                        break;
                    }

                case 60:
                    {
                        this.Encounter = reader.ReadValueStructure<WorldEncounterHackProperties>(true, leadingFlag == false);
                        break;
                    }

                case 61:
                    {
                        this.SpawnPoint = reader.ReadValueStructure<WorldSpawnProperties>(true, leadingFlag == false);
                        break;
                    }

                case 62:
                    {
                        this.PatrolRoute = reader.ReadValueStructure<WorldPatrolProperties>(true, leadingFlag == false);
                        break;
                    }

                case 63:
                    {
                        this.TriggerCondition = reader.ReadValueStructure<WorldTriggerConditionProperties>(true, leadingFlag == false);
                        break;
                    }

                case 64:
                    {
                        this.LayerFSM = reader.ReadValueStructure<WorldLayerFSMProperties>(true, leadingFlag == false);
                        break;
                    }

                case 65:
                    {
                        this.AutoPlacement = reader.ReadValueStructure<WorldAutoPlacementProperties>(true, leadingFlag == false);
                        break;
                    }

                case 66:
                    {
                        this.PathNode = reader.ReadValueStructure<WorldPathNodeProperties>(true, leadingFlag == false);
                        break;
                    }

                case 67:
                    {
                        this.NavMeshMarker = reader.ReadValueStructure<WorldNavMeshMarkerProperties>(true, leadingFlag == false);
                        break;
                    }

                case 68:
                    {
                        this.DirectorMarker = reader.ReadValueStructure<WorldDirectorMarkerProperties>(true, leadingFlag == false);
                        break;
                    }

                case 69:
                    {
                        this.InteractProperties = reader.ReadValueStructure<WorldInteractionProperties>(true, leadingFlag == false);
                        break;
                    }

                case 70:
                    {
                        this.GenesisProperties = reader.ReadValueStructure<WorldGenesisProperties>(true, leadingFlag == false);
                        break;
                    }

                case 71:
                    {
                        this.GenesisChallenge = reader.ReadValueStructure<WorldGenesisChallengeProperties>(true, leadingFlag == false);
                        break;
                    }

                case 72:
                    {
                        // One of the three structure reads that pass false, as on the binary path.
                        this.Terrain = reader.ReadValueStructure<WorldTerrainProperties>(false, leadingFlag == false);
                        break;
                    }

                case 73:
                    {
                        this.TerrainExclusion = reader.ReadValueStructure<WorldTerrainExclusionProperties>(true, leadingFlag == false);
                        break;
                    }

                case 74:
                    {
                        this.UGCRoomObjectProperties = reader.ReadValueStructure<WorldUGCRoomObjectProperties>(true, leadingFlag == false);
                        break;
                    }

                case 75:
                    {
                        // Wind passes false as well.
                        this.Wind = reader.ReadValueStructure<WorldWindProperties>(false, leadingFlag == false);
                        break;
                    }

                case 76:
                    {
                        // Physical is the third structure read that passes false.
                        this.Physical = reader.ReadValueStructure<WorldPhysicalProperties>(false, leadingFlag == false);
                        break;
                    }

                case 77:
                    {
                        this.Model = reader.ReadValueString(leadingFlag == false);
                        break;
                    }

                case 78:
                    {
                        // Indices 78 through 81 each replace one of the four trailing lists.
                        this.Property = reader.ReadListStructure<PropertyLoad>(2400000, leadingFlag == false);
                        break;
                    }

                case 79:
                    {
                        this.TexSwap = reader.ReadListStructure<TexSwapLoad>(2400000, leadingFlag == false);
                        break;
                    }

                case 80:
                    {
                        this.ScopeEntry = reader.ReadListStructure<ScopeTableLoad>(2400000, leadingFlag == false);
                        break;
                    }

                case 81:
                    {
                        this.InstanceData = reader.ReadListStructure<InstanceDataLoad>(2400000, leadingFlag == false);
                        break;
                    }

                case 82:
                    {
                        // The flag and its color array have separate indices, 82 and 83, so a
                        // stream can set one without the other.
                        this.HasTint0 = reader.ReadValueBooleanFlag(leadingFlag == false);
                        break;
                    }

                case 83:
                    {
                        this.TintColorHSV0 = reader.ReadArrayFloat(3, leadingFlag == false);
                        break;
                    }

                case 84:
                    {
                        this.HasTintOffset0 = reader.ReadValueBooleanFlag(leadingFlag == false);
                        break;
                    }

                case 85:
                    {
                        this.TintColorOffsetHSV0 = reader.ReadArrayFloat(3, leadingFlag == false);
                        break;
                    }

                case 86:
                    {
                        // Highest index that maps to a member, matching bfParamsSpecified at Order
                        // 86.
                        this.bfParamsSpecified = reader.ReadArrayInt32(3, leadingFlag == false);
                        break;
                    }

                case 87:
                    {
                        // Indices 87, 88 and 89 sit inside the accepted range but have no field,
                        // so each one throws.
                        throw new InvalidOperationException("cannot serialize TintColorHSV1");
                    }

                case 88:
                    {
                        throw new InvalidOperationException("cannot serialize UGCProperties");
                    }

                case 89:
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
}
