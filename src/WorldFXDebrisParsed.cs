/*
 * Holds two integers, a 3-float array and a 4-float array, and converts them to and from two
 * encodings. The file path writes and reads them positionally in one fixed order, so Serialize and
 * Deserialize(IFileReader) must stay in step. The packet path instead reads index-tagged fields in
 * whatever order the stream gives them. Those indexes run from 2 to 5 and equal each field's
 * DataMember Order.
 */
using System;
using System.Runtime.Serialization;
using Gibbed.Cryptic.FileFormats.Packets;
using Gibbed.Cryptic.FileFormats.Serialization;
using Gibbed.Cryptic.FileFormats.Structures;


namespace Gibbed.StarTrekOnline.Serialization {
	[DataContract(Namespace = "http://datacontract.toolmaker.example/startrekonline")]
	public partial class WorldFXDebrisParsed : IStructure {
		[System.ComponentModel.DefaultValue(0), DataMember(Name = "model_idx", Order = 2, EmitDefaultValue = false)]
		public System.Int32 model_idx;

		[System.ComponentModel.DefaultValue(0), DataMember(Name = "draw_list_idx", Order = 3, EmitDefaultValue = false)]
		public System.Int32 draw_list_idx;

		[DataMember(Name = "Scale", Order = 4, EmitDefaultValue = false)]
		public System.Single[] Scale;

		[DataMember(Name = "tint_color", Order = 5, EmitDefaultValue = false)]
		public System.Single[] tint_color;

		public WorldFXDebrisParsed() {
		}

		public override void Serialize(IFileWriter writer, object state) {
			if (writer == null) throw new ArgumentNullException("writer");
			writer.WriteValueInt32(this.model_idx, null);
			writer.WriteValueInt32(this.draw_list_idx, null);
			// The counts 3 and 4 here must equal the counts used in both Deserialize methods, so
			// that all three paths agree on array sizes.
			writer.WriteArrayFloat(this.Scale, 3, null);
			writer.WriteArrayFloat(this.tint_color, 4, null);
		}

		public override void Deserialize(IFileReader reader, object state) {
			if (reader == null) throw new ArgumentNullException("reader");
			this.model_idx = reader.ReadValueInt32(null);
			this.draw_list_idx = reader.ReadValueInt32(null);
			this.Scale = reader.ReadArrayFloat(3, null);
			this.tint_color = reader.ReadArrayFloat(4, null);
		}

		public override void Deserialize(IPacketReader reader, object state) {
			bool leadingFlag = reader.ReadNativeBoolean();
			if (leadingFlag == true) {
				throw new FormatException();
			}
			// A field index seen twice is assigned twice, so the last value wins. Fields that are
			// never sent keep whatever value the object already had, which is 0 or null for a new
			// instance.
			while (reader.ReadNativeBoolean() == true) {
				int fieldIndex = reader.ReadNativeInt32Packed();
				// Values outside 0..6 fail with FormatException. Indexes 0, 1 and 6 pass this
				// check but are rejected by the switch with InvalidOperationException.
				if (fieldIndex < 0 || fieldIndex >= 7) throw new FormatException("invalid field index");
				switch (fieldIndex) {
					case 0:
						throw new InvalidOperationException("cannot serialize WorldFXDebrisParsed");
					case 1:
						throw new InvalidOperationException("cannot serialize {");
					case 2:
						this.model_idx = reader.ReadValueInt32(leadingFlag == false);
						break;
					case 3:
						this.draw_list_idx = reader.ReadValueInt32(leadingFlag == false);
						break;
					case 4:
						this.Scale = reader.ReadArrayFloat(3, leadingFlag == false);
						break;
					case 5:
						this.tint_color = reader.ReadArrayFloat(4, leadingFlag == false);
						break;
					case 6:
						throw new InvalidOperationException("cannot serialize }");
					default:
						throw new InvalidOperationException("cannot serialize unknown field");
				}
			}
		}
	}
}
