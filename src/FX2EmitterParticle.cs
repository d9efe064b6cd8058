/*
 * Holds one particle emitter definition and moves it between three forms: a data-contract XML form
 * through attributes and callbacks, a fixed-order binary form through Serialize and
 * Deserialize(IFileReader), and an indexed packet form through Deserialize(IPacketReader). Enum
 * settings are plain fields with no DataMember, and a string wrapper property for each enum
 * carries it in the data contract by converting through EnumParser. The five list fields stay
 * non-null while the object is in use and are set to null only for the length of an XML write, so
 * empty lists are left out of the output. The binary writer and reader visit the fields in one
 * shared order, and each packet field index equals the DataMember Order of the field it fills.
 */
using System;
using System.Collections.Generic;
using Gibbed.Cryptic.FileFormats.Serialization;
using Gibbed.Cryptic.FileFormats;
using System.ComponentModel;
using System.Runtime.Serialization;
using Gibbed.StarTrekOnline.Serialization.StaticDefineList;

namespace Gibbed.StarTrekOnline.Serialization
{
	[DataContract(Namespace = "http://datacontract.example/startrekonline")]
	public partial class FX2EmitterParticle : IStructure
	{
		/// <summary>
		/// DataMember Order values double as packet field indices in Deserialize(IPacketReader):
		/// Name is Order 2 and is read by case 2. The gaps in the Order sequence (0, 1, 6, 8 and
		/// 10) match packet cases that throw instead of reading.
		/// </summary>
		[DataMember(Name = "Name", Order = 2, EmitDefaultValue = false)]
		public System.String Name;

		/// <summary>
		/// Stored as the enum and has no DataMember of its own, so it reaches XML only through
		/// __wrapper_Type at Order 3. The binary and packet paths write and read this field
		/// directly as an Int32 enum.
		/// </summary>
		public StaticDefineList.FX2EmitterType Type;

		/// <summary>
		/// The constructor and OnDeserializing create this list empty, and it is null only between
		/// OnSerializing and OnSerialized. With EmitDefaultValue false, a null list is omitted from
		/// XML, so an empty list never appears there.
		/// </summary>
		[DataMember(Name = "EmitterUserProperty", Order = 4, EmitDefaultValue = false, IsRequired = false)]
		public System.Collections.Generic.List<FX2Property> EmitterUserProperty;

		[DataMember(Name = "Event", Order = 5, EmitDefaultValue = false, IsRequired = false)]
		public System.Collections.Generic.List<FX2EmitterEvent> Event;

		[DataMember(Name = "State", Order = 7, EmitDefaultValue = false, IsRequired = false)]
		public System.Collections.Generic.List<FX2EmitterState> State;

		/// <summary>
		/// With EmitDefaultValue false, a zero UidInParent is not written to XML. On read, the
		/// missing element leaves the field at zero, so zero still round-trips. The same holds for
		/// every numeric field here marked DefaultValue(0).
		/// </summary>
		[DefaultValue(0), DataMember(Name = "UidInParent", Order = 9, EmitDefaultValue = false)]
		public System.Int32 UidInParent;

		[DefaultValue(0), DataMember(Name = "uUidInDoc", Order = 11, EmitDefaultValue = false)]
		public System.Int32 uUidInDoc;

		[DefaultValue(0), DataMember(Name = "PreviewState", Order = 12, EmitDefaultValue = false)]
		public System.Int32 PreviewState;

		/// <summary>
		/// Held as a single byte in all three forms: WriteValueByte and ReadValueByte in the binary
		/// path, and ReadValueByte in the packet path. PreviewSolo and PreviewDirty follow the same
		/// pattern.
		/// </summary>
		[DefaultValue(0), DataMember(Name = "PreviewHidden", Order = 13, EmitDefaultValue = false)]
		public System.Byte PreviewHidden;

		[DefaultValue(0), DataMember(Name = "PreviewSolo", Order = 14, EmitDefaultValue = false)]
		public System.Byte PreviewSolo;

		[DefaultValue(0), DataMember(Name = "PreviewDirty", Order = 15, EmitDefaultValue = false)]
		public System.Byte PreviewDirty;

		[DataMember(Name = "ParticleUserProperty", Order = 16, EmitDefaultValue = false, IsRequired = false)]
		public System.Collections.Generic.List<FX2Property> ParticleUserProperty;

		[DataMember(Name = "Fx2Model", Order = 17, EmitDefaultValue = false)]
		public System.String Fx2Model;

		[DataMember(Name = "Fx2MorphModel", Order = 18, EmitDefaultValue = false)]
		public System.String Fx2MorphModel;

		/// <summary>
		/// One of six FX2ParameterMode fields. Each follows the string before it and precedes its
		/// own BindValue string, and both binary methods keep that order.
		/// </summary>
		public StaticDefineList.FX2ParameterMode ModelMode;

		[DataMember(Name = "ModelBindValue", Order = 20, EmitDefaultValue = false)]
		public System.String ModelBindValue;

		[DataMember(Name = "Fx2MaterialRender", Order = 21, EmitDefaultValue = false)]
		public System.String Fx2MaterialRender;

		public StaticDefineList.FX2ParameterMode MaterialRenderMode;

		[DataMember(Name = "MaterialRenderBindValue", Order = 23, EmitDefaultValue = false)]
		public System.String MaterialRenderBindValue;

		[DataMember(Name = "Fx2MaterialRender2", Order = 24, EmitDefaultValue = false)]
		public System.String Fx2MaterialRender2;

		public StaticDefineList.FX2ParameterMode MaterialRender2Mode;

		[DataMember(Name = "MaterialRender2BindValue", Order = 26, EmitDefaultValue = false)]
		public System.String MaterialRender2BindValue;

		[DataMember(Name = "Fx2MaterialGeoDissolve", Order = 27, EmitDefaultValue = false)]
		public System.String Fx2MaterialGeoDissolve;

		public StaticDefineList.FX2ParameterMode MaterialGeoDissolveMode;

		[DataMember(Name = "MaterialGeoDissolveBindValue", Order = 29, EmitDefaultValue = false)]
		public System.String MaterialGeoDissolveBindValue;

		[DataMember(Name = "Fx2MaterialRenderTexture", Order = 30, EmitDefaultValue = false)]
		public System.String Fx2MaterialRenderTexture;

		public StaticDefineList.FX2ParameterMode MaterialRenderTextureMode;

		[DataMember(Name = "MaterialRenderTextureBindValue", Order = 32, EmitDefaultValue = false)]
		public System.String MaterialRenderTextureBindValue;

		[DataMember(Name = "Fx2MaterialRenderTexture2", Order = 33, EmitDefaultValue = false)]
		public System.String Fx2MaterialRenderTexture2;

		public StaticDefineList.FX2ParameterMode MaterialRenderTexture2Mode;

		[DataMember(Name = "MaterialRenderTexture2BindValue", Order = 35, EmitDefaultValue = false)]
		public System.String MaterialRenderTexture2BindValue;

		/// <summary>
		/// A list of plain strings rather than structures, so the binary path uses WriteListString
		/// and ReadListString instead of the structure list calls, with the same 2400000 argument
		/// on both sides.
		/// </summary>
		[DataMember(Name = "Fx2MaterialsGeoAdd", Order = 36, EmitDefaultValue = false, IsRequired = false)]
		public System.Collections.Generic.List<System.String> Fx2MaterialsGeoAdd;

		[DefaultValue(0), DataMember(Name = "Fx2MaxParticleAge", Order = 37, EmitDefaultValue = false)]
		public System.Single Fx2MaxParticleAge;

		[DefaultValue(0), DataMember(Name = "Fx2MaxParticleCount", Order = 38, EmitDefaultValue = false)]
		public System.Int32 Fx2MaxParticleCount;

		/// <summary>
		/// The enum fields from here to TargetFilterType have no DataMember. Their XML form comes
		/// from the __wrapper_ properties below, and each wrapper carries the Order that this field
		/// holds as its packet index.
		/// </summary>
		public StaticDefineList.Fx2RenderMode Fx2RenderMode;

		public StaticDefineList.Fx2MaterialTimerSource MaterialTimerSource;

		public StaticDefineList.Fx2SortMode SortMode;

		public StaticDefineList.Fx2RibbonMode RibbonMode;

		[DefaultValue(0), DataMember(Name = "RibbonCount", Order = 43, EmitDefaultValue = false)]
		public System.Int32 RibbonCount;

		/// <summary>
		/// BoundsCenterType, BoundsUserNode and the bounds shape fields form one group in the
		/// binary layout: center type, user node, shape type, then radius, width, height and depth
		/// as four floats.
		/// </summary>
		public StaticDefineList.Fx2BoundsCenterType BoundsCenterType;

		[DataMember(Name = "BoundsUserNode", Order = 45, EmitDefaultValue = false)]
		public System.String BoundsUserNode;

		public StaticDefineList.Fx2BoundsShapeType BoundsShapeType;

		[DefaultValue(0), DataMember(Name = "BoundsRadius", Order = 47, EmitDefaultValue = false)]
		public System.Single BoundsRadius;

		[DefaultValue(0), DataMember(Name = "BoundsWidth", Order = 48, EmitDefaultValue = false)]
		public System.Single BoundsWidth;

		[DefaultValue(0), DataMember(Name = "BoundsHeight", Order = 49, EmitDefaultValue = false)]
		public System.Single BoundsHeight;

		[DefaultValue(0), DataMember(Name = "BoundsDepth", Order = 50, EmitDefaultValue = false)]
		public System.Single BoundsDepth;

		public StaticDefineList.Fx2SplatType Fx2SplatType;

		/// <summary>
		/// Null by default and not created by the constructor, so it is omitted from XML until set.
		/// The writer, the binary reader and the packet reader all pass the same argument 3 for
		/// this array.
		/// </summary>
		[DataMember(Name = "Fx2Gravity", Order = 52, EmitDefaultValue = false)]
		public System.Single[] Fx2Gravity;

		[DefaultValue(0), DataMember(Name = "ZBias", Order = 53, EmitDefaultValue = false)]
		public System.Single ZBias;

		/// <summary>
		/// A UInt32 written and read through the bit calls with the argument 65536 rather than as a
		/// plain Int32. The argument is the same in Serialize and in both Deserialize methods.
		/// </summary>
		[DefaultValue(0), DataMember(Name = "Fx2ScreenSpace", Order = 54, EmitDefaultValue = false)]
		public System.UInt32 Fx2ScreenSpace;

		public StaticDefineList.FX2FilterType SourceFilterType;

		public StaticDefineList.FX2FilterType TargetFilterType;

		/// <summary>
		/// The getter turns Type into its string name through EnumParser for XML output, and the
		/// setter parses the string back when XML is read. DefaultValue("Particles") is
		/// System.ComponentModel metadata; with EmitDefaultValue false, the data-contract
		/// serializer omits the element only when the getter returns null.
		/// </summary>
		[DataMember(Name = "Type", Order = 3, EmitDefaultValue = false), DefaultValue("Particles")]
		public string __wrapper_Type { get { return EnumParser<FX2EmitterType>.ToStringValue(Type); } set { Type = EnumParser<FX2EmitterType>.FromStringValue(value); } }
		/// <summary>
		/// Same pattern as __wrapper_Type for the six FX2ParameterMode fields. Each wrapper's Order
		/// (19, 22, 25, 28, 31, 34) falls between the Orders of the strings around its mode, which
		/// keeps the XML order in step with the binary order.
		/// </summary>
		[DataMember(Name = "ModelMode", Order = 19, EmitDefaultValue = false), DefaultValue("Literal")]
		public string __wrapper_ModelMode { get { return EnumParser<FX2ParameterMode>.ToStringValue(ModelMode); } set { ModelMode = EnumParser<FX2ParameterMode>.FromStringValue(value); } }
		[DataMember(Name = "MaterialRenderMode", Order = 22, EmitDefaultValue = false), DefaultValue("Literal")]
		public string __wrapper_MaterialRenderMode { get { return EnumParser<FX2ParameterMode>.ToStringValue(MaterialRenderMode); } set { MaterialRenderMode = EnumParser<FX2ParameterMode>.FromStringValue(value); } }
		[DataMember(Name = "MaterialRender2Mode", Order = 25, EmitDefaultValue = false), DefaultValue("Literal")]
		public string __wrapper_MaterialRender2Mode { get { return EnumParser<FX2ParameterMode>.ToStringValue(MaterialRender2Mode); } set { MaterialRender2Mode = EnumParser<FX2ParameterMode>.FromStringValue(value); } }
		[DataMember(Name = "MaterialGeoDissolveMode", Order = 28, EmitDefaultValue = false), DefaultValue("Literal")]
		public string __wrapper_MaterialGeoDissolveMode { get { return EnumParser<FX2ParameterMode>.ToStringValue(MaterialGeoDissolveMode); } set { MaterialGeoDissolveMode = EnumParser<FX2ParameterMode>.FromStringValue(value); } }
		[DataMember(Name = "MaterialRenderTextureMode", Order = 31, EmitDefaultValue = false), DefaultValue("Literal")]
		public string __wrapper_MaterialRenderTextureMode { get { return EnumParser<FX2ParameterMode>.ToStringValue(MaterialRenderTextureMode); } set { MaterialRenderTextureMode = EnumParser<FX2ParameterMode>.FromStringValue(value); } }
		[DataMember(Name = "MaterialRenderTexture2Mode", Order = 34, EmitDefaultValue = false), DefaultValue("Literal")]
		public string __wrapper_MaterialRenderTexture2Mode { get { return EnumParser<FX2ParameterMode>.ToStringValue(MaterialRenderTexture2Mode); } set { MaterialRenderTexture2Mode = EnumParser<FX2ParameterMode>.FromStringValue(value); } }
		/// <summary>
		/// Wrapper Orders 39 through 42 are consecutive because the four enums they wrap sit next
		/// to each other in the binary layout, after Fx2MaxParticleCount at Order 38.
		/// </summary>
		[DataMember(Name = "Fx2RenderMode", Order = 39, EmitDefaultValue = false), DefaultValue("Off")]
		public string __wrapper_Fx2RenderMode { get { return EnumParser<Fx2RenderMode>.ToStringValue(Fx2RenderMode); } set { Fx2RenderMode = EnumParser<Fx2RenderMode>.FromStringValue(value); } }
		[DataMember(Name = "MaterialTimerSource", Order = 40, EmitDefaultValue = false), DefaultValue("Global")]
		public string __wrapper_MaterialTimerSource { get { return EnumParser<Fx2MaterialTimerSource>.ToStringValue(MaterialTimerSource); } set { MaterialTimerSource = EnumParser<Fx2MaterialTimerSource>.FromStringValue(value); } }
		[DataMember(Name = "SortMode", Order = 41, EmitDefaultValue = false), DefaultValue("None")]
		public string __wrapper_SortMode { get { return EnumParser<Fx2SortMode>.ToStringValue(SortMode); } set { SortMode = EnumParser<Fx2SortMode>.FromStringValue(value); } }
		[DataMember(Name = "RibbonMode", Order = 42, EmitDefaultValue = false), DefaultValue("Camera_Oriented")]
		public string __wrapper_RibbonMode { get { return EnumParser<Fx2RibbonMode>.ToStringValue(RibbonMode); } set { RibbonMode = EnumParser<Fx2RibbonMode>.FromStringValue(value); } }
		[DataMember(Name = "BoundsCenterType", Order = 44, EmitDefaultValue = false), DefaultValue("Owner")]
		public string __wrapper_BoundsCenterType { get { return EnumParser<Fx2BoundsCenterType>.ToStringValue(BoundsCenterType); } set { BoundsCenterType = EnumParser<Fx2BoundsCenterType>.FromStringValue(value); } }
		[DataMember(Name = "BoundsShapeType", Order = 46, EmitDefaultValue = false), DefaultValue("Sphere")]
		public string __wrapper_BoundsShapeType { get { return EnumParser<Fx2BoundsShapeType>.ToStringValue(BoundsShapeType); } set { BoundsShapeType = EnumParser<Fx2BoundsShapeType>.FromStringValue(value); } }
		[DataMember(Name = "Fx2SplatType", Order = 51, EmitDefaultValue = false), DefaultValue("Box")]
		public string __wrapper_Fx2SplatType { get { return EnumParser<Fx2SplatType>.ToStringValue(Fx2SplatType); } set { Fx2SplatType = EnumParser<Fx2SplatType>.FromStringValue(value); } }
		/// <summary>
		/// SourceFilterType and TargetFilterType share the FX2FilterType enum and the default name
		/// "Any". They are the last two values in the binary layout and are packet indices 55 and
		/// 56.
		/// </summary>
		[DataMember(Name = "SourceFilterType", Order = 55, EmitDefaultValue = false), DefaultValue("Any")]
		public string __wrapper_SourceFilterType { get { return EnumParser<FX2FilterType>.ToStringValue(SourceFilterType); } set { SourceFilterType = EnumParser<FX2FilterType>.FromStringValue(value); } }
		[DataMember(Name = "TargetFilterType", Order = 56, EmitDefaultValue = false), DefaultValue("Any")]
		public string __wrapper_TargetFilterType { get { return EnumParser<FX2FilterType>.ToStringValue(TargetFilterType); } set { TargetFilterType = EnumParser<FX2FilterType>.FromStringValue(value); } }

		/// <summary>
		/// Runs just before an XML write. Each list that exists but holds no items is replaced with
		/// null, so the EmitDefaultValue false rule leaves it out. Lists with items and lists
		/// already null are left as they are: for example, an Event list with two entries is
		/// written, while an empty State list is not.
		/// </summary>
		private void ClearLists()
		{
			if (EmitterUserProperty != null && EmitterUserProperty.Count == 0) EmitterUserProperty = null;
			if (Event != null && Event.Count == 0) Event = null;
			if (State != null && State.Count == 0) State = null;
			if (ParticleUserProperty != null && ParticleUserProperty.Count == 0) ParticleUserProperty = null;
			if (Fx2MaterialsGeoAdd != null && Fx2MaterialsGeoAdd.Count == 0) Fx2MaterialsGeoAdd = null;
		}
		/// <summary>
		/// The data-contract serializer calls this before writing the object. OnSerialized restores
		/// the lists afterwards, so the nulls set here are visible only during the write.
		/// </summary>
		[OnSerializing]
		private void OnSerializing(StreamingContext context)
		{
			ClearLists();
		}
		/// <summary>
		/// Starts every list empty rather than null, so callers can add items straight away.
		/// </summary>
		public FX2EmitterParticle()
		{
			ConstructLists();
		}
		/// <summary>
		/// Fills in only the lists that are null, so calling it after deserialization or after an
		/// XML write keeps any existing items. The strings and Fx2Gravity are not touched and stay
		/// null until assigned.
		/// </summary>
		private void ConstructLists()
		{
			if (EmitterUserProperty == null) EmitterUserProperty = new List<FX2Property>();
			if (Event == null) Event = new List<FX2EmitterEvent>();
			if (State == null) State = new List<FX2EmitterState>();
			if (ParticleUserProperty == null) ParticleUserProperty = new List<FX2Property>();
			if (Fx2MaterialsGeoAdd == null) Fx2MaterialsGeoAdd = new List<string>();
		}
		/// <summary>
		/// The data-contract serializer creates the object without running the constructor, so the
		/// lists are built here before any members are read. A list absent from the XML then stays
		/// empty instead of null.
		/// </summary>
		[OnDeserializing]
		private void OnDeserializing(StreamingContext context)
		{
			ConstructLists();
		}
		/// <summary>
		/// Reverses ClearLists once the write is done, bringing the nulled lists back as empty
		/// lists so the object can be used again.
		/// </summary>
		[OnSerialized]
		private void OnSerialized(StreamingContext context)
		{
			ConstructLists();
		}


		/// <summary>
		/// Writes every stored field in a fixed order with no field indices or presence flags, so
		/// the reader must consume exactly the same sequence. Adding, removing or moving a write
		/// here needs the same change at the matching place in Deserialize(IFileReader).
		/// </summary>
		public override void Serialize(IFileWriter writer, object state)
		{
			if (writer == null) throw new ArgumentNullException("writer");

			// From here the field order matches the DataMember Order sequence 2 through 56,
			// skipping the indices that have no field.
			writer.WriteValueString(Name);
			writer.WriteValueInt32Enum<FX2EmitterType>(Type);
			// The three structure lists share the 2400000 argument with ParticleUserProperty and
			// Fx2MaterialsGeoAdd, and Deserialize passes the same value for each list.
			writer.WriteListStructure(EmitterUserProperty, 2400000);
			writer.WriteListStructure(Event, 2400000);
			writer.WriteListStructure(State, 2400000);
			writer.WriteValueInt32(UidInParent);
			writer.WriteValueInt32(uUidInDoc);
			writer.WriteValueInt32(PreviewState);
			writer.WriteValueByte(PreviewHidden);
			writer.WriteValueByte(PreviewSolo);
			writer.WriteValueByte(PreviewDirty);
			writer.WriteListStructure(ParticleUserProperty, 2400000);
			writer.WriteValueString(Fx2Model);
			writer.WriteValueString(Fx2MorphModel);
			writer.WriteValueInt32Enum<FX2ParameterMode>(ModelMode);
			writer.WriteValueString(ModelBindValue);
			writer.WriteValueString(Fx2MaterialRender);
			writer.WriteValueInt32Enum<FX2ParameterMode>(MaterialRenderMode);
			writer.WriteValueString(MaterialRenderBindValue);
			writer.WriteValueString(Fx2MaterialRender2);
			writer.WriteValueInt32Enum<FX2ParameterMode>(MaterialRender2Mode);
			writer.WriteValueString(MaterialRender2BindValue);
			writer.WriteValueString(Fx2MaterialGeoDissolve);
			writer.WriteValueInt32Enum<FX2ParameterMode>(MaterialGeoDissolveMode);
			writer.WriteValueString(MaterialGeoDissolveBindValue);
			writer.WriteValueString(Fx2MaterialRenderTexture);
			writer.WriteValueInt32Enum<FX2ParameterMode>(MaterialRenderTextureMode);
			writer.WriteValueString(MaterialRenderTextureBindValue);
			writer.WriteValueString(Fx2MaterialRenderTexture2);
			writer.WriteValueInt32Enum<FX2ParameterMode>(MaterialRenderTexture2Mode);
			writer.WriteValueString(MaterialRenderTexture2BindValue);
			writer.WriteListString(Fx2MaterialsGeoAdd, 2400000);
			writer.WriteValueFloat(Fx2MaxParticleAge);
			writer.WriteValueInt32(Fx2MaxParticleCount);
			writer.WriteValueInt32Enum<Fx2RenderMode>(Fx2RenderMode);
			writer.WriteValueInt32Enum<Fx2MaterialTimerSource>(MaterialTimerSource);
			writer.WriteValueInt32Enum<Fx2SortMode>(SortMode);
			writer.WriteValueInt32Enum<Fx2RibbonMode>(RibbonMode);
			writer.WriteValueInt32(RibbonCount);
			writer.WriteValueInt32Enum<Fx2BoundsCenterType>(BoundsCenterType);
			writer.WriteValueString(BoundsUserNode);
			writer.WriteValueInt32Enum<Fx2BoundsShapeType>(BoundsShapeType);
			writer.WriteValueFloat(BoundsRadius);
			writer.WriteValueFloat(BoundsWidth);
			writer.WriteValueFloat(BoundsHeight);
			writer.WriteValueFloat(BoundsDepth);
			writer.WriteValueInt32Enum<Fx2SplatType>(Fx2SplatType);
			// The argument 3 must equal the one used in both Deserialize methods.
			writer.WriteArrayFloat(Fx2Gravity, 3);
			writer.WriteValueFloat(ZBias);
			// The argument 65536 is passed unchanged to ReadValueBit in both Deserialize methods.
			// Changing it on one side only would misread this field.
			writer.WriteValueBit(Fx2ScreenSpace, 65536);
			writer.WriteValueInt32Enum<FX2FilterType>(SourceFilterType);
			writer.WriteValueInt32Enum<FX2FilterType>(TargetFilterType);
		}

		/// <summary>
		/// Reads the fields in the exact order Serialize wrote them and assigns each in turn. Every
		/// field, lists included, is overwritten with what the reader returns, so the
		/// constructor-built lists are replaced rather than appended to. If a read throws, the
		/// fields assigned before it keep their new values.
		/// </summary>
		public override void Deserialize(IFileReader reader, object state)
		{
			if (reader == null) throw new ArgumentNullException("reader");

			Name = reader.ReadValueString();
			Type = reader.ReadValueInt32Enum<FX2EmitterType>();
			EmitterUserProperty = reader.ReadListStructure<FX2Property>(2400000);
			Event = reader.ReadListStructure<FX2EmitterEvent>(2400000);
			State = reader.ReadListStructure<FX2EmitterState>(2400000);
			UidInParent = reader.ReadValueInt32();
			uUidInDoc = reader.ReadValueInt32();
			PreviewState = reader.ReadValueInt32();
			PreviewHidden = reader.ReadValueByte();
			PreviewSolo = reader.ReadValueByte();
			PreviewDirty = reader.ReadValueByte();
			ParticleUserProperty = reader.ReadListStructure<FX2Property>(2400000);
			Fx2Model = reader.ReadValueString();
			Fx2MorphModel = reader.ReadValueString();
			ModelMode = reader.ReadValueInt32Enum<FX2ParameterMode>();
			ModelBindValue = reader.ReadValueString();
			Fx2MaterialRender = reader.ReadValueString();
			MaterialRenderMode = reader.ReadValueInt32Enum<FX2ParameterMode>();
			MaterialRenderBindValue = reader.ReadValueString();
			Fx2MaterialRender2 = reader.ReadValueString();
			MaterialRender2Mode = reader.ReadValueInt32Enum<FX2ParameterMode>();
			MaterialRender2BindValue = reader.ReadValueString();
			Fx2MaterialGeoDissolve = reader.ReadValueString();
			MaterialGeoDissolveMode = reader.ReadValueInt32Enum<FX2ParameterMode>();
			MaterialGeoDissolveBindValue = reader.ReadValueString();
			Fx2MaterialRenderTexture = reader.ReadValueString();
			MaterialRenderTextureMode = reader.ReadValueInt32Enum<FX2ParameterMode>();
			MaterialRenderTextureBindValue = reader.ReadValueString();
			Fx2MaterialRenderTexture2 = reader.ReadValueString();
			MaterialRenderTexture2Mode = reader.ReadValueInt32Enum<FX2ParameterMode>();
			MaterialRenderTexture2BindValue = reader.ReadValueString();
			// Uses the string list call to match WriteListString in Serialize.
			Fx2MaterialsGeoAdd = reader.ReadListString(2400000);
			Fx2MaxParticleAge = reader.ReadValueFloat();
			Fx2MaxParticleCount = reader.ReadValueInt32();
			Fx2RenderMode = reader.ReadValueInt32Enum<Fx2RenderMode>();
			MaterialTimerSource = reader.ReadValueInt32Enum<Fx2MaterialTimerSource>();
			SortMode = reader.ReadValueInt32Enum<Fx2SortMode>();
			RibbonMode = reader.ReadValueInt32Enum<Fx2RibbonMode>();
			RibbonCount = reader.ReadValueInt32();
			BoundsCenterType = reader.ReadValueInt32Enum<Fx2BoundsCenterType>();
			BoundsUserNode = reader.ReadValueString();
			BoundsShapeType = reader.ReadValueInt32Enum<Fx2BoundsShapeType>();
			BoundsRadius = reader.ReadValueFloat();
			BoundsWidth = reader.ReadValueFloat();
			BoundsHeight = reader.ReadValueFloat();
			BoundsDepth = reader.ReadValueFloat();
			Fx2SplatType = reader.ReadValueInt32Enum<Fx2SplatType>();
			Fx2Gravity = reader.ReadArrayFloat(3);
			ZBias = reader.ReadValueFloat();
			Fx2ScreenSpace = reader.ReadValueBit(65536);
			SourceFilterType = reader.ReadValueInt32Enum<FX2FilterType>();
			TargetFilterType = reader.ReadValueInt32Enum<FX2FilterType>();
		}

		/// <summary>
		/// Reads a sparse packet: a leading flag, then a loop of presence flags, each followed by a
		/// field index and that field's value. Fields may arrive in any order, and any field not
		/// sent keeps its current value, so a fresh object keeps empty lists and zero values. For
		/// example, the sequence false, true, 2, a string, true, 38, an Int32, false sets Name and
		/// Fx2MaxParticleCount and then ends the loop.
		/// </summary>
		public override void Deserialize(IPacketReader reader, object state)
		{
			bool leadingFlag = reader.ReadNativeBoolean();
			// The leading flag must be false, or the packet is rejected. Past this check leadingFlag is
			// always false, so every read below receives !leadingFlag as true.
			if (leadingFlag == true) throw new FormatException();

			// Each true flag announces one more field, and the first false flag ends the packet
			// body.
			while (reader.ReadNativeBoolean() == true)
			{
				var fieldIndex = reader.ReadNativeInt32Packed();
				// An index outside 0 to 59 is a format error. An index inside that range that has
				// no stored field throws InvalidOperationException in the switch instead.
				if (fieldIndex < 0 || fieldIndex >= 60)
					throw new FormatException("invalid field index");

				switch (fieldIndex)
				{
					// Indices 0, 1, 6, 8, 10, 57, 58 and 59 have no matching field. A packet that
					// sends any of them aborts the read, and the fields set before it stay
					// assigned.
					case 0: throw new InvalidOperationException("cannot serialize FX2EmitterParticle");
					case 1: throw new InvalidOperationException("cannot serialize {");
					// Each case index equals the DataMember Order of the field it sets, so a field
					// added to the class needs a matching Order, a matching case here and matching
					// places in both binary methods.
					case 2: Name = reader.ReadValueString(!leadingFlag); break;
					case 3: Type = reader.ReadValueInt32Enum<FX2EmitterType>(!leadingFlag); break;
					case 4: EmitterUserProperty = reader.ReadListStructure<FX2Property>(2400000, !leadingFlag); break;
					case 5: Event = reader.ReadListStructure<FX2EmitterEvent>(2400000, !leadingFlag); break;
					case 6: throw new InvalidOperationException("cannot serialize Events");
					case 7: State = reader.ReadListStructure<FX2EmitterState>(2400000, !leadingFlag); break;
					case 8: throw new InvalidOperationException("cannot serialize States");
					case 9: UidInParent = reader.ReadValueInt32(!leadingFlag); break;
					case 10: throw new InvalidOperationException("cannot serialize Uuidinparent");
					case 11: uUidInDoc = reader.ReadValueInt32(!leadingFlag); break;
					case 12: PreviewState = reader.ReadValueInt32(!leadingFlag); break;
					case 13: PreviewHidden = reader.ReadValueByte(!leadingFlag); break;
					case 14: PreviewSolo = reader.ReadValueByte(!leadingFlag); break;
					case 15: PreviewDirty = reader.ReadValueByte(!leadingFlag); break;
					case 16: ParticleUserProperty = reader.ReadListStructure<FX2Property>(2400000, !leadingFlag); break;
					case 17: Fx2Model = reader.ReadValueString(!leadingFlag); break;
					case 18: Fx2MorphModel = reader.ReadValueString(!leadingFlag); break;
					case 19: ModelMode = reader.ReadValueInt32Enum<FX2ParameterMode>(!leadingFlag); break;
					case 20: ModelBindValue = reader.ReadValueString(!leadingFlag); break;
					case 21: Fx2MaterialRender = reader.ReadValueString(!leadingFlag); break;
					case 22: MaterialRenderMode = reader.ReadValueInt32Enum<FX2ParameterMode>(!leadingFlag); break;
					case 23: MaterialRenderBindValue = reader.ReadValueString(!leadingFlag); break;
					case 24: Fx2MaterialRender2 = reader.ReadValueString(!leadingFlag); break;
					case 25: MaterialRender2Mode = reader.ReadValueInt32Enum<FX2ParameterMode>(!leadingFlag); break;
					case 26: MaterialRender2BindValue = reader.ReadValueString(!leadingFlag); break;
					case 27: Fx2MaterialGeoDissolve = reader.ReadValueString(!leadingFlag); break;
					case 28: MaterialGeoDissolveMode = reader.ReadValueInt32Enum<FX2ParameterMode>(!leadingFlag); break;
					case 29: MaterialGeoDissolveBindValue = reader.ReadValueString(!leadingFlag); break;
					case 30: Fx2MaterialRenderTexture = reader.ReadValueString(!leadingFlag); break;
					case 31: MaterialRenderTextureMode = reader.ReadValueInt32Enum<FX2ParameterMode>(!leadingFlag); break;
					case 32: MaterialRenderTextureBindValue = reader.ReadValueString(!leadingFlag); break;
					case 33: Fx2MaterialRenderTexture2 = reader.ReadValueString(!leadingFlag); break;
					case 34: MaterialRenderTexture2Mode = reader.ReadValueInt32Enum<FX2ParameterMode>(!leadingFlag); break;
					case 35: MaterialRenderTexture2BindValue = reader.ReadValueString(!leadingFlag); break;
					case 36: Fx2MaterialsGeoAdd = reader.ReadListString(2400000, !leadingFlag); break;
					case 37: Fx2MaxParticleAge = reader.ReadValueFloat(!leadingFlag); break;
					case 38: Fx2MaxParticleCount = reader.ReadValueInt32(!leadingFlag); break;
					case 39: Fx2RenderMode = reader.ReadValueInt32Enum<Fx2RenderMode>(!leadingFlag); break;
					case 40: MaterialTimerSource = reader.ReadValueInt32Enum<Fx2MaterialTimerSource>(!leadingFlag); break;
					case 41: SortMode = reader.ReadValueInt32Enum<Fx2SortMode>(!leadingFlag); break;
					case 42: RibbonMode = reader.ReadValueInt32Enum<Fx2RibbonMode>(!leadingFlag); break;
					case 43: RibbonCount = reader.ReadValueInt32(!leadingFlag); break;
					case 44: BoundsCenterType = reader.ReadValueInt32Enum<Fx2BoundsCenterType>(!leadingFlag); break;
					case 45: BoundsUserNode = reader.ReadValueString(!leadingFlag); break;
					case 46: BoundsShapeType = reader.ReadValueInt32Enum<Fx2BoundsShapeType>(!leadingFlag); break;
					case 47: BoundsRadius = reader.ReadValueFloat(!leadingFlag); break;
					case 48: BoundsWidth = reader.ReadValueFloat(!leadingFlag); break;
					case 49: BoundsHeight = reader.ReadValueFloat(!leadingFlag); break;
					case 50: BoundsDepth = reader.ReadValueFloat(!leadingFlag); break;
					case 51: Fx2SplatType = reader.ReadValueInt32Enum<Fx2SplatType>(!leadingFlag); break;
					// Uses the same argument 3 as the binary paths.
					case 52: Fx2Gravity = reader.ReadArrayFloat(3, !leadingFlag); break;
					case 53: ZBias = reader.ReadValueFloat(!leadingFlag); break;
					case 54: Fx2ScreenSpace = reader.ReadValueBit(65536, !leadingFlag); break;
					case 55: SourceFilterType = reader.ReadValueInt32Enum<FX2FilterType>(!leadingFlag); break;
					case 56: TargetFilterType = reader.ReadValueInt32Enum<FX2FilterType>(!leadingFlag); break;
					case 57: throw new InvalidOperationException("cannot serialize vFx2SplatDir");
					case 58: throw new InvalidOperationException("cannot serialize bFx2SplatForceDown");
					case 59: throw new InvalidOperationException("cannot serialize }");
					default: throw new InvalidOperationException("cannot serialize unknown field");
				}
			}
		}
	}
}
