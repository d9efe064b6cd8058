/*
 * Wraps a single float array, Position. The file form reads and writes it with a count of 3, and
 * the packet form reads it under tag 2.
 */
using System;
using System.Runtime.Serialization;
using Gibbed.Cryptic.FileFormats.Packets;
using Gibbed.Cryptic.FileFormats.Serialization;
using Gibbed.Cryptic.FileFormats.Structures;


namespace Gibbed.StarTrekOnline.Serialization {
	[DataContract(Namespace = "http://datacontract.toolmaker.example/startrekonline")]
	public partial class WorldForbiddenPosition : IStructure {
		[DataMember(Name = "Position", Order = 2, EmitDefaultValue = false)]
		public System.Single[] Position;

		public WorldForbiddenPosition() {
		}

		public override void Serialize(IFileWriter writer, object state) {
			if (writer == null) throw new ArgumentNullException("writer");
			// The count of 3 here must match both reads, so that the write and the two reads agree
			// on three elements.
			writer.WriteArrayFloat(this.Position, 3, null);
		}

		public override void Deserialize(IFileReader reader, object state) {
			if (reader == null) throw new ArgumentNullException("reader");
			this.Position = reader.ReadArrayFloat(3, null);
		}

		public override void Deserialize(IPacketReader reader, object state) {
			bool leadingFlag = reader.ReadNativeBoolean();
			if (leadingFlag == true) {
				throw new FormatException();
			}
			// A packet with no tag 2 leaves Position as it was, which is null on a new instance.
			// Tags 0, 1 and 3 pass the range check but are rejected by the switch.
			while (reader.ReadNativeBoolean() == true) {
				int fieldIndex = reader.ReadNativeInt32Packed();
				if (fieldIndex < 0 || fieldIndex >= 4) throw new FormatException("invalid field index");
				switch (fieldIndex) {
					case 0:
						throw new InvalidOperationException("cannot serialize WorldForbiddenPosition");
					case 1:
						throw new InvalidOperationException("cannot serialize {");
					case 2:
						this.Position = reader.ReadArrayFloat(3, leadingFlag == false);
						break;
					case 3:
						throw new InvalidOperationException("cannot serialize }");
					default:
						throw new InvalidOperationException("cannot serialize unknown field");
				}
			}
		}
	}
}
