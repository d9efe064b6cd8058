/*
 * Pairs an MTGPlayerMovementUpdate with an MTGPlayerMovementFlags as two nested structures, read
 * and written in that order by the file writer and reader.
 */
using System;
using System.Runtime.Serialization;
using Gibbed.Cryptic.FileFormats.Serialization;

namespace Gibbed.StarTrekOnline.Serialization
{
	[DataContract(Namespace = "http://datacontract.example/startrekonline")]
	public partial class MTGPlayerMovementToFG : IStructure
	{
		[DataMember(Name = "Updated", Order = 2, EmitDefaultValue = false)]
		public MTGPlayerMovementUpdate Updated;

		[DataMember(Name = "flagsMutable", Order = 3, EmitDefaultValue = false)]
		public MTGPlayerMovementFlags flagsMutable;

		/// <summary>
		/// Updated goes first here and in the IFileReader Deserialize; swapping only one side makes
		/// each structure read the other's data.
		/// </summary>
		public override void Serialize(IFileWriter writer, object state)
		{
			if (writer == null) throw new ArgumentNullException("writer");
			writer.WriteValueStructure<MTGPlayerMovementUpdate>(this.Updated, false);
			writer.WriteValueStructure<MTGPlayerMovementFlags>(this.flagsMutable, false);
		}

		public override void Deserialize(IFileReader reader, object state)
		{
			if (reader == null) throw new ArgumentNullException("reader");
			this.Updated = reader.ReadValueStructure<MTGPlayerMovementUpdate>(false);
			this.flagsMutable = reader.ReadValueStructure<MTGPlayerMovementFlags>(false);
		}

		/// <summary>
		/// Index 2 sets Updated and index 3 sets flagsMutable; 0, 1 and 4 throw
		/// InvalidOperationException, anything outside 0 to 4 throws FormatException, and a
		/// structure whose index is not sent keeps its previous reference, which is null on a fresh
		/// instance.
		/// </summary>
		public override void Deserialize(IPacketReader reader, object state)
		{
			var leadingFlag = reader.ReadNativeBoolean();
			if (leadingFlag == true)
			{
				throw new FormatException();
			}
			while (reader.ReadNativeBoolean() == true)
			{
				var fieldIndex = reader.ReadNativeInt32Packed();
				if (fieldIndex < 0 || fieldIndex >= 5)
				{
					throw new FormatException("invalid field index");
				}
				switch (fieldIndex)
				{
					case 0:
					{
						throw new InvalidOperationException("cannot serialize MTGPlayerMovementToFG");
					}
					case 1:
					{
						throw new InvalidOperationException("cannot serialize {");
					}
					case 2:
					{
						this.Updated = reader.ReadValueStructure<MTGPlayerMovementUpdate>(false, leadingFlag == false ? true : false);
						break;
					}
					case 3:
					{
						this.flagsMutable = reader.ReadValueStructure<MTGPlayerMovementFlags>(false, leadingFlag == false ? true : false);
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
}
