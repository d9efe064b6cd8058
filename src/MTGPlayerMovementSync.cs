/*
 * Wraps a single Int32, uiUnused, which the file writer and reader store as one value and the
 * packet reader accepts only as field index 2.
 */
using System;
using System.Runtime.Serialization;
using Gibbed.Cryptic.FileFormats.Serialization;

namespace Gibbed.StarTrekOnline.Serialization
{
	[DataContract(Namespace = "http://datacontract.example/startrekonline")]
	public partial class MTGPlayerMovementSync : IStructure
	{
		[System.ComponentModel.DefaultValue(0), DataMember(Name = "uiUnused", Order = 2, EmitDefaultValue = false)]
		public System.Int32 uiUnused;

		public override void Serialize(IFileWriter writer, object state)
		{
			if (writer == null) throw new ArgumentNullException("writer");
			// Serialize writes nothing else, so Deserialize must read exactly one Int32 back.
			writer.WriteValueInt32(this.uiUnused);
		}

		public override void Deserialize(IFileReader reader, object state)
		{
			if (reader == null) throw new ArgumentNullException("reader");
			this.uiUnused = reader.ReadValueInt32();
		}

		/// <summary>
		/// Indexes 0, 1 and 3 throw InvalidOperationException, anything outside 0 to 3 throws
		/// FormatException, and a stream whose first continue boolean is false leaves uiUnused
		/// unchanged.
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
				if (fieldIndex < 0 || fieldIndex >= 4)
				{
					throw new FormatException("invalid field index");
				}
				switch (fieldIndex)
				{
					case 0:
					{
						throw new InvalidOperationException("cannot serialize MTGPlayerMovementSync");
					}
					case 1:
					{
						throw new InvalidOperationException("cannot serialize {");
					}
					case 2:
					{
						this.uiUnused = reader.ReadValueInt32(state: leadingFlag == false ? true : false);
						break;
					}
					case 3:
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
