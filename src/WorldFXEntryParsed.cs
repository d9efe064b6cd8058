/*
 * Carries one entry made of an embedded WorldCellEntryParsed, several integer indexes, a hue, a
 * scale array, a nested WorldFXDebrisParsed, six flag values, three target arrays and an animation
 * id. Serialize and Deserialize(IFileReader) walk every field in the same fixed order, so adding
 * or reordering a field means changing both methods together. Deserialize(IPacketReader) reads
 * tagged fields instead; each tag from 2 to 20 equals that field's DataMember Order. Nested
 * structures are read and written through the generic structure calls.
 */
using System;
using System.Runtime.Serialization;
using Gibbed.Cryptic.FileFormats.Packets;
using Gibbed.Cryptic.FileFormats.Serialization;
using Gibbed.Cryptic.FileFormats.Structures;


namespace Gibbed.StarTrekOnline.Serialization {
	[DataContract(Namespace = "http://datacontract.toolmaker.example/startrekonline")]
	public partial class WorldFXEntryParsed : IStructure {
		[DataMember(Name = "base_data", Order = 2, EmitDefaultValue = false)]
		public WorldCellEntryParsed base_data;

		[System.ComponentModel.DefaultValue(0), DataMember(Name = "ID", Order = 3, EmitDefaultValue = false)]
		public System.Int32 ID;

		[System.ComponentModel.DefaultValue(0), DataMember(Name = "fx_name_idx", Order = 4, EmitDefaultValue = false)]
		public System.Int32 fx_name_idx;

		[System.ComponentModel.DefaultValue(0), DataMember(Name = "fx_hue", Order = 5, EmitDefaultValue = false)]
		public System.Single fx_hue;

		[System.ComponentModel.DefaultValue(0), DataMember(Name = "fx_condition_idx", Order = 6, EmitDefaultValue = false)]
		public System.Int32 fx_condition_idx;

		[System.ComponentModel.DefaultValue(0), DataMember(Name = "fx_params_idx", Order = 7, EmitDefaultValue = false)]
		public System.Int32 fx_params_idx;

		[System.ComponentModel.DefaultValue(0), DataMember(Name = "fx_faction_idx", Order = 8, EmitDefaultValue = false)]
		public System.Int32 fx_faction_idx;

		[DataMember(Name = "fx_scale", Order = 9, EmitDefaultValue = false)]
		public System.Single[] fx_scale;

		/// <summary>
		/// The packet path assigns Debris only when tag 10 appears, so an entry without that tag
		/// keeps its current Debris.
		/// </summary>
		[DataMember(Name = "Debris", Order = 10, EmitDefaultValue = false)]
		public WorldFXDebrisParsed Debris;

		/// <summary>
		/// These six fields are typed UInt32 but go through the bit calls, each with its own
		/// constant, 65536 through 65541 in field order. A field must use the same constant in all
		/// three methods.
		/// </summary>
		[System.ComponentModel.DefaultValue(0), DataMember(Name = "interaction_node_owned", Order = 11, EmitDefaultValue = false)]
		public System.UInt32 interaction_node_owned;

		[System.ComponentModel.DefaultValue(0), DataMember(Name = "low_detail", Order = 12, EmitDefaultValue = false)]
		public System.UInt32 low_detail;

		[System.ComponentModel.DefaultValue(0), DataMember(Name = "high_detail", Order = 13, EmitDefaultValue = false)]
		public System.UInt32 high_detail;

		[System.ComponentModel.DefaultValue(0), DataMember(Name = "high_fill_detail", Order = 14, EmitDefaultValue = false)]
		public System.UInt32 high_fill_detail;

		[System.ComponentModel.DefaultValue(0), DataMember(Name = "has_target_node", Order = 15, EmitDefaultValue = false)]
		public System.UInt32 has_target_node;

		[System.ComponentModel.DefaultValue(0), DataMember(Name = "target_no_anim", Order = 16, EmitDefaultValue = false)]
		public System.UInt32 target_no_anim;

		/// <summary>
		/// This field uses the MATPYR array calls with a count of 9, not the float calls used for
		/// the other arrays. pos_target_node_mat and target_scale are plain 3-float arrays.
		/// </summary>
		[DataMember(Name = "rot_target_node_mat", Order = 17, EmitDefaultValue = false)]
		public System.Single[] rot_target_node_mat;

		[DataMember(Name = "pos_target_node_mat", Order = 18, EmitDefaultValue = false)]
		public System.Single[] pos_target_node_mat;

		[DataMember(Name = "target_scale", Order = 19, EmitDefaultValue = false)]
		public System.Single[] target_scale;

		[System.ComponentModel.DefaultValue(0), DataMember(Name = "animation_entry_id", Order = 20, EmitDefaultValue = false)]
		public System.Int32 animation_entry_id;

		public WorldFXEntryParsed() {
		}

		/// <summary>
		/// Writes fields in DataMember Order, from base_data through animation_entry_id.
		/// Deserialize(IFileReader) reads them back in exactly this sequence, so a field moved in
		/// one method must be moved in the other. A null writer fails before anything is written.
		/// </summary>
		public override void Serialize(IFileWriter writer, object state) {
			if (writer == null) throw new ArgumentNullException("writer");
			writer.WriteValueStructure<WorldCellEntryParsed>(this.base_data, false, null);
			writer.WriteValueInt32(this.ID, null);
			writer.WriteValueInt32(this.fx_name_idx, null);
			writer.WriteValueFloat(this.fx_hue, null);
			writer.WriteValueInt32(this.fx_condition_idx, null);
			writer.WriteValueInt32(this.fx_params_idx, null);
			writer.WriteValueInt32(this.fx_faction_idx, null);
			writer.WriteArrayFloat(this.fx_scale, 3, null);
			// Debris is passed true where base_data is passed false. The packet read for each of
			// these fields repeats the same first argument, and the three call sites for a field
			// must keep it identical.
			writer.WriteValueStructure<WorldFXDebrisParsed>(this.Debris, true, null);
			writer.WriteValueBit(this.interaction_node_owned, 65536, null);
			writer.WriteValueBit(this.low_detail, 65537, null);
			writer.WriteValueBit(this.high_detail, 65538, null);
			writer.WriteValueBit(this.high_fill_detail, 65539, null);
			writer.WriteValueBit(this.has_target_node, 65540, null);
			writer.WriteValueBit(this.target_no_anim, 65541, null);
			writer.WriteArrayMATPYR(this.rot_target_node_mat, 9, null);
			writer.WriteArrayFloat(this.pos_target_node_mat, 3, null);
			writer.WriteArrayFloat(this.target_scale, 3, null);
			writer.WriteValueInt32(this.animation_entry_id, null);
		}

		/// <summary>
		/// Reads the fields back in the order Serialize produced. Every field is assigned outright,
		/// so a file read replaces the object's whole state, and no earlier value survives.
		/// </summary>
		public override void Deserialize(IFileReader reader, object state) {
			if (reader == null) throw new ArgumentNullException("reader");
			this.base_data = reader.ReadValueStructure<WorldCellEntryParsed>(false, null);
			this.ID = reader.ReadValueInt32(null);
			this.fx_name_idx = reader.ReadValueInt32(null);
			this.fx_hue = reader.ReadValueFloat(null);
			this.fx_condition_idx = reader.ReadValueInt32(null);
			this.fx_params_idx = reader.ReadValueInt32(null);
			this.fx_faction_idx = reader.ReadValueInt32(null);
			this.fx_scale = reader.ReadArrayFloat(3, null);
			this.Debris = reader.ReadValueStructure<WorldFXDebrisParsed>(true, null);
			this.interaction_node_owned = reader.ReadValueBit(65536, null);
			this.low_detail = reader.ReadValueBit(65537, null);
			this.high_detail = reader.ReadValueBit(65538, null);
			this.high_fill_detail = reader.ReadValueBit(65539, null);
			this.has_target_node = reader.ReadValueBit(65540, null);
			this.target_no_anim = reader.ReadValueBit(65541, null);
			this.rot_target_node_mat = reader.ReadArrayMATPYR(9, null);
			this.pos_target_node_mat = reader.ReadArrayFloat(3, null);
			this.target_scale = reader.ReadArrayFloat(3, null);
			this.animation_entry_id = reader.ReadValueInt32(null);
		}

		/// <summary>
		/// Handles the tagged form. It expects a leading boolean that must be false, then repeated
		/// pairs of a true continuation boolean and a packed field index. It stops at the first
		/// false continuation boolean.
		/// </summary>
		public override void Deserialize(IPacketReader reader, object state) {
			bool leadingFlag = reader.ReadNativeBoolean();
			if (leadingFlag == true) {
				throw new FormatException();
			}
			// Tags may arrive in any order and may repeat. A repeated tag overwrites the earlier
			// value, and fields with no tag keep their current values. For example, a stream
			// carrying tag 3 and then tag 3 again leaves ID holding the second integer read.
			while (reader.ReadNativeBoolean() == true) {
				int fieldIndex = reader.ReadNativeInt32Packed();
				// Indexes run from 0 to 21. Indexes 0, 1 and 21 pass this check yet throw in the
				// switch, and indexes 2 to 20 map one-to-one to fields.
				if (fieldIndex < 0 || fieldIndex >= 22) throw new FormatException("invalid field index");
				switch (fieldIndex) {
					case 0:
						throw new InvalidOperationException("cannot serialize WorldFXEntryParsed");
					case 1:
						throw new InvalidOperationException("cannot serialize {");
					case 2:
						// leadingFlag is always false by this point, so every field read gets true.
						this.base_data = reader.ReadValueStructure<WorldCellEntryParsed>(false, leadingFlag == false);
						break;
					case 3:
						this.ID = reader.ReadValueInt32(leadingFlag == false);
						break;
					case 4:
						this.fx_name_idx = reader.ReadValueInt32(leadingFlag == false);
						break;
					case 5:
						this.fx_hue = reader.ReadValueFloat(leadingFlag == false);
						break;
					case 6:
						this.fx_condition_idx = reader.ReadValueInt32(leadingFlag == false);
						break;
					case 7:
						this.fx_params_idx = reader.ReadValueInt32(leadingFlag == false);
						break;
					case 8:
						this.fx_faction_idx = reader.ReadValueInt32(leadingFlag == false);
						break;
					case 9:
						this.fx_scale = reader.ReadArrayFloat(3, leadingFlag == false);
						break;
					case 10:
						this.Debris = reader.ReadValueStructure<WorldFXDebrisParsed>(true, leadingFlag == false);
						break;
					case 11:
						this.interaction_node_owned = reader.ReadValueBit(65536, leadingFlag == false);
						break;
					case 12:
						this.low_detail = reader.ReadValueBit(65537, leadingFlag == false);
						break;
					case 13:
						this.high_detail = reader.ReadValueBit(65538, leadingFlag == false);
						break;
					case 14:
						this.high_fill_detail = reader.ReadValueBit(65539, leadingFlag == false);
						break;
					case 15:
						this.has_target_node = reader.ReadValueBit(65540, leadingFlag == false);
						break;
					case 16:
						this.target_no_anim = reader.ReadValueBit(65541, leadingFlag == false);
						break;
					case 17:
						this.rot_target_node_mat = reader.ReadArrayMATPYR(9, leadingFlag == false);
						break;
					case 18:
						this.pos_target_node_mat = reader.ReadArrayFloat(3, leadingFlag == false);
						break;
					case 19:
						this.target_scale = reader.ReadArrayFloat(3, leadingFlag == false);
						break;
					case 20:
						this.animation_entry_id = reader.ReadValueInt32(leadingFlag == false);
						break;
					case 21:
						throw new InvalidOperationException("cannot serialize }");
					default:
						throw new InvalidOperationException("cannot serialize unknown field");
				}
			}
		}
	}
}
