/*
 * Holds one string, FN, which is moved through the current-file read and write calls rather than
 * the plain string calls. Both file methods use that pair, and the packet path reads FN when tag 1
 * appears.
 */
using System;
using System.Runtime.Serialization;
using Gibbed.Cryptic.FileFormats.Packets;
using Gibbed.Cryptic.FileFormats.Serialization;
using Gibbed.Cryptic.FileFormats.Structures;


namespace Gibbed.StarTrekOnline.Serialization {
	[DataContract(Namespace = "http://datacontract.toolmaker.example/startrekonline")]
	public partial class WorldFile : IStructure {
		[DataMember(Name = "FN", Order = 1, EmitDefaultValue = false)]
		public System.String FN;

		public WorldFile() {
		}

		public override void Serialize(IFileWriter writer, object state) {
			if (writer == null) throw new ArgumentNullException("writer");
			writer.WriteValueCurrentFile(this.FN, null);
		}

		public override void Deserialize(IFileReader reader, object state) {
			if (reader == null) throw new ArgumentNullException("reader");
			this.FN = reader.ReadValueCurrentFile(null);
		}

		public override void Deserialize(IPacketReader reader, object state) {
			bool leadingFlag = reader.ReadNativeBoolean();
			if (leadingFlag == true) {
				throw new FormatException();
			}
			// Tag 1 is the only tag that sets a field. Tags 0 and 2 pass the range check but
			// throw, so a packet that reads without error is either empty or a run of tag-1
			// entries, and the last of them wins.
			while (reader.ReadNativeBoolean() == true) {
				int fieldIndex = reader.ReadNativeInt32Packed();
				if (fieldIndex < 0 || fieldIndex >= 3) throw new FormatException("invalid field index");
				switch (fieldIndex) {
					case 0:
						throw new InvalidOperationException("cannot serialize WorldFile");
					case 1:
						this.FN = reader.ReadValueCurrentFile(leadingFlag == false);
						break;
					case 2:
						throw new InvalidOperationException("cannot serialize \n");
					default:
						throw new InvalidOperationException("cannot serialize unknown field");
				}
			}
		}
	}
}
