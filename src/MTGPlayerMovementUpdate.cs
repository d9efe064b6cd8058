/*
 * Holds seven UInt32 fields, Pos through navmeshPing, each stored through the bit-value calls of
 * the file writer and reader with a numeric argument per field. Serialize and the IFileReader
 * Deserialize must keep the same field order and arguments, while the IPacketReader Deserialize
 * reads indexed entries, index 2 for Pos up to index 8 for navmeshPing. MTGPlayerMovementToBG and
 * MTGPlayerMovementToFG embed it as Updated.
 */
using System;
using System.Runtime.Serialization;
using Gibbed.Cryptic.FileFormats.Serialization;

namespace Gibbed.StarTrekOnline.Serialization
{
	[DataContract(Namespace = "http://datacontract.example/startrekonline")]
	public partial class MTGPlayerMovementUpdate : IStructure
	{
		[System.ComponentModel.DefaultValue(0), DataMember(Name = "Pos", Order = 2, EmitDefaultValue = false)]
		public System.UInt32 Pos;

		[System.ComponentModel.DefaultValue(0), DataMember(Name = "Rotation", Order = 3, EmitDefaultValue = false)]
		public System.UInt32 Rotation;

		[System.ComponentModel.DefaultValue(0), DataMember(Name = "Speed", Order = 4, EmitDefaultValue = false)]
		public System.UInt32 Speed;

		[System.ComponentModel.DefaultValue(0), DataMember(Name = "Input", Order = 5, EmitDefaultValue = false)]
		public System.UInt32 Input;

		[System.ComponentModel.DefaultValue(0), DataMember(Name = "knock", Order = 6, EmitDefaultValue = false)]
		public System.UInt32 knock;

		[System.ComponentModel.DefaultValue(0), DataMember(Name = "combat", Order = 7, EmitDefaultValue = false)]
		public System.UInt32 combat;

		[System.ComponentModel.DefaultValue(0), DataMember(Name = "navmeshPing", Order = 8, EmitDefaultValue = false)]
		public System.UInt32 navmeshPing;

		/// <summary>
		/// Each WriteValueBit argument pairs with the same ReadValueBit argument in both
		/// Deserialize methods; changing one side alone breaks a write-then-read round trip.
		/// </summary>
		public override void Serialize(IFileWriter writer, object state)
		{
			if (writer == null) throw new ArgumentNullException("writer");
			writer.WriteValueBit(this.Pos, 65536);
			writer.WriteValueBit(this.Rotation, 65537);
			writer.WriteValueBit(this.Speed, 65538);
			writer.WriteValueBit(this.Input, 65539);
			writer.WriteValueBit(this.knock, 65540);
			writer.WriteValueBit(this.combat, 65541);
			writer.WriteValueBit(this.navmeshPing, 65542);
		}

		/// <summary>
		/// Reads in the same order Serialize writes, so inserting a field means editing both at the
		/// same position.
		/// </summary>
		public override void Deserialize(IFileReader reader, object state)
		{
			if (reader == null) throw new ArgumentNullException("reader");
			this.Pos = reader.ReadValueBit(65536);
			this.Rotation = reader.ReadValueBit(65537);
			this.Speed = reader.ReadValueBit(65538);
			this.Input = reader.ReadValueBit(65539);
			this.knock = reader.ReadValueBit(65540);
			this.combat = reader.ReadValueBit(65541);
			this.navmeshPing = reader.ReadValueBit(65542);
		}

		/// <summary>
		/// A leading false is required, then repeated continue boolean, packed index and value; a
		/// false continue boolean ends the read, and absent fields keep their previous values. For
		/// example false, true, 4, value, false sets only Speed.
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
				// The check allows 0 to 9; 0, 1 and 9 pass yet throw InvalidOperationException,
				// and only 2 to 8 assign a field.
				if (fieldIndex < 0 || fieldIndex >= 10)
				{
					throw new FormatException("invalid field index");
				}
				switch (fieldIndex)
				{
					case 0:
					{
						throw new InvalidOperationException("cannot serialize MTGPlayerMovementUpdate");
					}
					case 1:
					{
						throw new InvalidOperationException("cannot serialize {");
					}
					case 2:
					{
						this.Pos = reader.ReadValueBit(65536, state: leadingFlag == false ? true : false);
						break;
					}
					case 3:
					{
						this.Rotation = reader.ReadValueBit(65537, state: leadingFlag == false ? true : false);
						break;
					}
					case 4:
					{
						this.Speed = reader.ReadValueBit(65538, state: leadingFlag == false ? true : false);
						break;
					}
					case 5:
					{
						this.Input = reader.ReadValueBit(65539, state: leadingFlag == false ? true : false);
						break;
					}
					case 6:
					{
						this.knock = reader.ReadValueBit(65540, state: leadingFlag == false ? true : false);
						break;
					}
					case 7:
					{
						this.combat = reader.ReadValueBit(65541, state: leadingFlag == false ? true : false);
						break;
					}
					case 8:
					{
						this.navmeshPing = reader.ReadValueBit(65542, state: leadingFlag == false ? true : false);
						break;
					}
					case 9:
					{
						throw new InvalidOperationException("cannot serialize }");
					}
					// Not reached, since the range check already rejects every index that has no
					// case.
					default:
					{
						throw new InvalidOperationException("cannot serialize unknown field");
					}
				}
			}
		}
	}
}
