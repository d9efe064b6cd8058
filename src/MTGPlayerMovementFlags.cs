/*
 * Holds twelve movement flags as UInt32 fields, each stored through the bit-value calls of the
 * file writer and reader with a numeric argument per field. Serialize and the IFileReader
 * Deserialize walk the fields in the same order with the same arguments, so a change to one must
 * be mirrored in the other or every later field is read out of step. The IPacketReader Deserialize
 * instead reads indexed entries, so fields may arrive in any order or not at all.
 * MTGPlayerMovementLocalBG, MTGPlayerMovementToBG and MTGPlayerMovementToFG each embed an instance
 * as flagsMutable.
 */
using System;
using System.Runtime.Serialization;
using Gibbed.Cryptic.FileFormats.Serialization;

namespace Gibbed.StarTrekOnline.Serialization
{
	[DataContract(Namespace = "http://datacontract.example/startrekonline")]
	public partial class MTGPlayerMovementFlags : IStructure
	{
		/// <summary>
		/// Each DataMember Order here, from 2 to 13, equals the packet field index that assigns
		/// that field in the IPacketReader Deserialize, so inputDirIsCurrent is index 2;
		/// EmitDefaultValue false leaves a zero flag out of DataContract output.
		/// </summary>
		[System.ComponentModel.DefaultValue(0), DataMember(Name = "inputDirIsCurrent", Order = 2, EmitDefaultValue = false)]
		public System.UInt32 inputDirIsCurrent;

		[System.ComponentModel.DefaultValue(0), DataMember(Name = "hasOverrideMaxSpeed", Order = 3, EmitDefaultValue = false)]
		public System.UInt32 hasOverrideMaxSpeed;

		[System.ComponentModel.DefaultValue(0), DataMember(Name = "hasInput", Order = 4, EmitDefaultValue = false)]
		public System.UInt32 hasInput;

		[System.ComponentModel.DefaultValue(0), DataMember(Name = "isSettled", Order = 5, EmitDefaultValue = false)]
		public System.UInt32 isSettled;

		[System.ComponentModel.DefaultValue(0), DataMember(Name = "knockStart", Order = 6, EmitDefaultValue = false)]
		public System.UInt32 knockStart;

		[System.ComponentModel.DefaultValue(0), DataMember(Name = "knockActive", Order = 7, EmitDefaultValue = false)]
		public System.UInt32 knockActive;

		[System.ComponentModel.DefaultValue(0), DataMember(Name = "impact", Order = 8, EmitDefaultValue = false)]
		public System.UInt32 impact;

		[System.ComponentModel.DefaultValue(0), DataMember(Name = "prone", Order = 9, EmitDefaultValue = false)]
		public System.UInt32 prone;

		[System.ComponentModel.DefaultValue(0), DataMember(Name = "gettingUp", Order = 10, EmitDefaultValue = false)]
		public System.UInt32 gettingUp;

		[System.ComponentModel.DefaultValue(0), DataMember(Name = "needsNavmeshPing", Order = 11, EmitDefaultValue = false)]
		public System.UInt32 needsNavmeshPing;

		[System.ComponentModel.DefaultValue(0), DataMember(Name = "releaseAnimBit", Order = 12, EmitDefaultValue = false)]
		public System.UInt32 releaseAnimBit;

		[System.ComponentModel.DefaultValue(0), DataMember(Name = "hasStanceMask", Order = 13, EmitDefaultValue = false)]
		public System.UInt32 hasStanceMask;

		/// <summary>
		/// Writes the flags in declaration order; each second argument to WriteValueBit must equal
		/// the argument given to ReadValueBit for the same field in both Deserialize methods.
		/// </summary>
		public override void Serialize(IFileWriter writer, object state)
		{
			// Fails before anything is written, so a null writer never leaves a partial record.
			if (writer == null) throw new ArgumentNullException("writer");
			writer.WriteValueBit(this.inputDirIsCurrent, 65536);
			writer.WriteValueBit(this.hasOverrideMaxSpeed, 65537);
			writer.WriteValueBit(this.hasInput, 65538);
			writer.WriteValueBit(this.isSettled, 65539);
			writer.WriteValueBit(this.knockStart, 65540);
			writer.WriteValueBit(this.knockActive, 65541);
			writer.WriteValueBit(this.impact, 65542);
			writer.WriteValueBit(this.prone, 65543);
			writer.WriteValueBit(this.gettingUp, 65536);
			writer.WriteValueBit(this.needsNavmeshPing, 65537);
			writer.WriteValueBit(this.releaseAnimBit, 65538);
			writer.WriteValueBit(this.hasStanceMask, 655360);
		}

		/// <summary>
		/// Reads in exactly the order Serialize writes; reordering either method shifts every field
		/// after the change.
		/// </summary>
		public override void Deserialize(IFileReader reader, object state)
		{
			if (reader == null) throw new ArgumentNullException("reader");
			this.inputDirIsCurrent = reader.ReadValueBit(65536);
			this.hasOverrideMaxSpeed = reader.ReadValueBit(65537);
			this.hasInput = reader.ReadValueBit(65538);
			this.isSettled = reader.ReadValueBit(65539);
			this.knockStart = reader.ReadValueBit(65540);
			this.knockActive = reader.ReadValueBit(65541);
			this.impact = reader.ReadValueBit(65542);
			this.prone = reader.ReadValueBit(65543);
			this.gettingUp = reader.ReadValueBit(65536);
			this.needsNavmeshPing = reader.ReadValueBit(65537);
			this.releaseAnimBit = reader.ReadValueBit(65538);
			this.hasStanceMask = reader.ReadValueBit(655360);
		}

		/// <summary>
		/// Reads a tagged stream: a leading boolean that must be false, then repeated pairs of a
		/// continue boolean and a packed field index followed by that field's value, ending when a
		/// continue boolean is false. Fields whose index never appears keep their previous values
		/// and a repeated index overwrites the earlier one; for example false, true, 9, value,
		/// false sets only prone.
		/// </summary>
		public override void Deserialize(IPacketReader reader, object state)
		{
			// A true leading flag is rejected with a FormatException that carries no message.
			var leadingFlag = reader.ReadNativeBoolean();
			if (leadingFlag == true)
			{
				throw new FormatException();
			}
			// A first continue boolean of false ends the read with no field changed.
			while (reader.ReadNativeBoolean() == true)
			{
				var fieldIndex = reader.ReadNativeInt32Packed();
				// The check allows 0 to 14, but only 2 to 13 assign a field; 0, 1 and 14 pass here
				// and throw InvalidOperationException below, so they fail with a different
				// exception type than an out-of-range index.
				if (fieldIndex < 0 || fieldIndex >= 15)
				{
					throw new FormatException("invalid field index");
				}
				switch (fieldIndex)
				{
					case 0:
					{
						throw new InvalidOperationException("cannot serialize MTGPlayerMovementFlags");
					}
					case 1:
					{
						throw new InvalidOperationException("cannot serialize {");
					}
					case 2:
					{
						// leadingFlag is always false at this point, so the state argument is always
						// true.
						this.inputDirIsCurrent = reader.ReadValueBit(65536, state: leadingFlag == false ? true : false);
						break;
					}
					case 3:
					{
						this.hasOverrideMaxSpeed = reader.ReadValueBit(65537, state: leadingFlag == false ? true : false);
						break;
					}
					case 4:
					{
						this.hasInput = reader.ReadValueBit(65538, state: leadingFlag == false ? true : false);
						break;
					}
					case 5:
					{
						this.isSettled = reader.ReadValueBit(65539, state: leadingFlag == false ? true : false);
						break;
					}
					case 6:
					{
						this.knockStart = reader.ReadValueBit(65540, state: leadingFlag == false ? true : false);
						break;
					}
					case 7:
					{
						this.knockActive = reader.ReadValueBit(65541, state: leadingFlag == false ? true : false);
						break;
					}
					case 8:
					{
						this.impact = reader.ReadValueBit(65542, state: leadingFlag == false ? true : false);
						break;
					}
					case 9:
					{
						this.prone = reader.ReadValueBit(65543, state: leadingFlag == false ? true : false);
						break;
					}
					case 10:
					{
						this.gettingUp = reader.ReadValueBit(65536, state: leadingFlag == false ? true : false);
						break;
					}
					case 11:
					{
						this.needsNavmeshPing = reader.ReadValueBit(65537, state: leadingFlag == false ? true : false);
						break;
					}
					case 12:
					{
						this.releaseAnimBit = reader.ReadValueBit(65538, state: leadingFlag == false ? true : false);
						break;
					}
					case 13:
					{
						this.hasStanceMask = reader.ReadValueBit(655360, state: leadingFlag == false ? true : false);
						break;
					}
					case 14:
					{
						throw new InvalidOperationException("cannot serialize }");
					}
					default:
					{
						// Not reached, since the range check already rejects every index that has
						// no case.
						throw new InvalidOperationException("cannot serialize unknown field");
					}
				}
			}
		}
	}
}
