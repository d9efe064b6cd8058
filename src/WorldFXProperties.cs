/*
 * Holds four strings, a float, two flag values and two 3-float arrays, and converts them to and
 * from a positional file form and a tagged packet form. Serialize and Deserialize(IFileReader)
 * handle the fields in DataMember order. Deserialize(IPacketReader) reads tagged fields whose tag
 * number equals each field's Order, 2 through 10.
 */
using System;
using System.Runtime.Serialization;
using Gibbed.Cryptic.FileFormats.Packets;
using Gibbed.Cryptic.FileFormats.Serialization;
using Gibbed.Cryptic.FileFormats.Structures;


namespace Gibbed.StarTrekOnline.Serialization {
	[DataContract(Namespace = "http://datacontract.toolmaker.example/startrekonline")]
	public partial class WorldFXProperties : IStructure {
		[DataMember(Name = "Name", Order = 2, EmitDefaultValue = false)]
		public System.String Name;

		[DataMember(Name = "Condition", Order = 3, EmitDefaultValue = false)]
		public System.String Condition;

		[DataMember(Name = "Params", Order = 4, EmitDefaultValue = false)]
		public System.String Params;

		[DataMember(Name = "Faction", Order = 5, EmitDefaultValue = false)]
		public System.String Faction;

		[System.ComponentModel.DefaultValue(0), DataMember(Name = "Hue", Order = 6, EmitDefaultValue = false)]
		public System.Single Hue;

		/// <summary>
		/// HasTarget and TargetNoAnim are UInt32 values handled by the bit calls, with the
		/// constants 65536 and 65537. Each constant must stay the same across all three methods for
		/// its field.
		/// </summary>
		[System.ComponentModel.DefaultValue(0), DataMember(Name = "HasTarget", Order = 7, EmitDefaultValue = false)]
		public System.UInt32 HasTarget;

		[System.ComponentModel.DefaultValue(0), DataMember(Name = "TargetNoAnim", Order = 8, EmitDefaultValue = false)]
		public System.UInt32 TargetNoAnim;

		/// <summary>
		/// targetPos and TargetPYR are both plain float arrays, read and written through the float
		/// array calls with a count of 3.
		/// </summary>
		[DataMember(Name = "targetPos", Order = 9, EmitDefaultValue = false)]
		public System.Single[] targetPos;

		[DataMember(Name = "TargetPYR", Order = 10, EmitDefaultValue = false)]
		public System.Single[] TargetPYR;

		public WorldFXProperties() {
		}

		/// <summary>
		/// The order of these writes defines the file layout: the strings first, then Hue, the two
		/// bit fields and the two arrays. Deserialize(IFileReader) must mirror it call for call.
		/// </summary>
		public override void Serialize(IFileWriter writer, object state) {
			if (writer == null) throw new ArgumentNullException("writer");
			writer.WriteValueString(this.Name, null);
			writer.WriteValueString(this.Condition, null);
			writer.WriteValueString(this.Params, null);
			writer.WriteValueString(this.Faction, null);
			writer.WriteValueFloat(this.Hue, null);
			writer.WriteValueBit(this.HasTarget, 65536, null);
			writer.WriteValueBit(this.TargetNoAnim, 65537, null);
			writer.WriteArrayFloat(this.targetPos, 3, null);
			writer.WriteArrayFloat(this.TargetPYR, 3, null);
		}

		/// <summary>
		/// Assigns all nine fields, so a file read always replaces the object's whole state.
		/// </summary>
		public override void Deserialize(IFileReader reader, object state) {
			if (reader == null) throw new ArgumentNullException("reader");
			this.Name = reader.ReadValueString(null);
			this.Condition = reader.ReadValueString(null);
			this.Params = reader.ReadValueString(null);
			this.Faction = reader.ReadValueString(null);
			this.Hue = reader.ReadValueFloat(null);
			this.HasTarget = reader.ReadValueBit(65536, null);
			this.TargetNoAnim = reader.ReadValueBit(65537, null);
			this.targetPos = reader.ReadArrayFloat(3, null);
			this.TargetPYR = reader.ReadArrayFloat(3, null);
		}

		public override void Deserialize(IPacketReader reader, object state) {
			bool leadingFlag = reader.ReadNativeBoolean();
			if (leadingFlag == true) {
				throw new FormatException();
			}
			// Missing tags leave fields untouched, and repeated tags overwrite the earlier value.
			// A new instance starts with null strings and zeros, so a packet carrying only tag 2
			// yields an object with just Name set.
			while (reader.ReadNativeBoolean() == true) {
				int fieldIndex = reader.ReadNativeInt32Packed();
				// Tags 0, 1 and 11 fall inside this range but are rejected by the switch.
				if (fieldIndex < 0 || fieldIndex >= 12) throw new FormatException("invalid field index");
				switch (fieldIndex) {
					case 0:
						throw new InvalidOperationException("cannot serialize WorldFXProperties");
					case 1:
						throw new InvalidOperationException("cannot serialize {");
					case 2:
						this.Name = reader.ReadValueString(leadingFlag == false);
						break;
					case 3:
						this.Condition = reader.ReadValueString(leadingFlag == false);
						break;
					case 4:
						this.Params = reader.ReadValueString(leadingFlag == false);
						break;
					case 5:
						this.Faction = reader.ReadValueString(leadingFlag == false);
						break;
					case 6:
						this.Hue = reader.ReadValueFloat(leadingFlag == false);
						break;
					case 7:
						this.HasTarget = reader.ReadValueBit(65536, leadingFlag == false);
						break;
					case 8:
						this.TargetNoAnim = reader.ReadValueBit(65537, leadingFlag == false);
						break;
					case 9:
						this.targetPos = reader.ReadArrayFloat(3, leadingFlag == false);
						break;
					case 10:
						this.TargetPYR = reader.ReadArrayFloat(3, leadingFlag == false);
						break;
					case 11:
						throw new InvalidOperationException("cannot serialize }");
					default:
						throw new InvalidOperationException("cannot serialize unknown field");
				}
			}
		}
	}
}
