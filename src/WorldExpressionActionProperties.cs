/*
 * Reads and writes a single expression field, ExprBlock, in two encodings: a positional file form
 * used by Serialize and Deserialize(IFileReader), and a tagged packet form in which each field is
 * preceded by an index. The packet path rejects a stream whose first boolean is true, then reads
 * index-tagged fields until a continuation boolean comes back false.
 */
using System;
using System.Runtime.Serialization;
using Gibbed.Cryptic.FileFormats.Packets;
using Gibbed.Cryptic.FileFormats.Serialization;
using Gibbed.Cryptic.FileFormats.Structures;


namespace Gibbed.StarTrekOnline.Serialization {
	[DataContract(Namespace = "http://datacontract.toolmaker.example/startrekonline")]
	public partial class WorldExpressionActionProperties : IStructure {
		[DataMember(Name = "ExprBlock", Order = 1, EmitDefaultValue = false)]
		public Expression ExprBlock;

		public WorldExpressionActionProperties() {
		}

		public override void Serialize(IFileWriter writer, object state) {
			if (writer == null) throw new ArgumentNullException("writer");
			// The first argument, true, is kept the same as in the matching read in
			// Deserialize(IFileReader), so both sides treat this field alike.
			writer.WriteValueStructure<Expression>(this.ExprBlock, true, null);
		}

		public override void Deserialize(IFileReader reader, object state) {
			if (reader == null) throw new ArgumentNullException("reader");
			this.ExprBlock = reader.ReadValueStructure<Expression>(true, null);
		}

		public override void Deserialize(IPacketReader reader, object state) {
			bool leadingFlag = reader.ReadNativeBoolean();
			if (leadingFlag == true) {
				throw new FormatException();
			}
			// Each pass consumes one boolean, and false ends the loop. An empty packet is
			// therefore a single false flag, and it leaves ExprBlock unchanged.
			while (reader.ReadNativeBoolean() == true) {
				int fieldIndex = reader.ReadNativeInt32Packed();
				// Index 1 equals ExprBlock's DataMember Order. Indexes 0 and 2 pass this range
				// check but are then rejected by the switch.
				if (fieldIndex < 0 || fieldIndex >= 3) throw new FormatException("invalid field index");
				switch (fieldIndex) {
					case 0:
						throw new InvalidOperationException("cannot serialize WorldExpressionActionProperties");
					case 1:
						// Reaching here leadingFlag is always false, so this argument is always true.
						this.ExprBlock = reader.ReadValueStructure<Expression>(true, leadingFlag == false);
						break;
					case 2:
						throw new InvalidOperationException("cannot serialize End");
					default:
						throw new InvalidOperationException("cannot serialize unknown field");
				}
			}
		}
	}
}
