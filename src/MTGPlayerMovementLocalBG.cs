/*
 * Holds local movement state: two three-element float arrays, a speed override, a start time, two
 * byte values, a prone timer and two nested structures, a RequesterSpeedAdjustLocalBG and an
 * MTGPlayerMovementFlags. The file writer and reader handle the fields in one fixed order, handing
 * the nested structures to WriteValueStructure and ReadValueStructure. The IPacketReader
 * Deserialize accepts the same fields as indexed entries in any order, with index 2 for inputDir
 * up to index 10 for flagsMutable.
 */
using System;
using System.Runtime.Serialization;
using Gibbed.Cryptic.FileFormats.Serialization;

namespace Gibbed.StarTrekOnline.Serialization
{
	[DataContract(Namespace = "http://datacontract.example/startrekonline")]
	public partial class MTGPlayerMovementLocalBG : IStructure
	{
		[DataMember(Name = "inputDir", Order = 2, EmitDefaultValue = false)]
		public System.Single[] inputDir;

		[System.ComponentModel.DefaultValue(0), DataMember(Name = "maxSpeedOverride", Order = 3, EmitDefaultValue = false)]
		public System.Single maxSpeedOverride;

		[DataMember(Name = "knockTarget", Order = 4, EmitDefaultValue = false)]
		public System.Single[] knockTarget;

		[System.ComponentModel.DefaultValue(0), DataMember(Name = "StartTime", Order = 5, EmitDefaultValue = false)]
		public System.Int32 StartTime;

		[System.ComponentModel.DefaultValue(0), DataMember(Name = "InstantFacePlant", Order = 6, EmitDefaultValue = false)]
		public System.Byte InstantFacePlant;

		[System.ComponentModel.DefaultValue(0), DataMember(Name = "proneAtEnd", Order = 7, EmitDefaultValue = false)]
		public System.Byte proneAtEnd;

		[System.ComponentModel.DefaultValue(0), DataMember(Name = "proneTimer", Order = 8, EmitDefaultValue = false)]
		public System.Single proneTimer;

		[DataMember(Name = "speedAdjust", Order = 9, EmitDefaultValue = false)]
		public RequesterSpeedAdjustLocalBG speedAdjust;

		[DataMember(Name = "flagsMutable", Order = 10, EmitDefaultValue = false)]
		public MTGPlayerMovementFlags flagsMutable;

		public override void Serialize(IFileWriter writer, object state)
		{
			if (writer == null) throw new ArgumentNullException("writer");
			// Both arrays use a fixed count of 3, matching ReadArrayFloat(3) in both Deserialize
			// methods.
			writer.WriteArrayFloat(this.inputDir, 3);
			writer.WriteValueFloat(this.maxSpeedOverride);
			writer.WriteArrayFloat(this.knockTarget, 3);
			writer.WriteValueInt32(this.StartTime);
			writer.WriteValueByte(this.InstantFacePlant);
			writer.WriteValueByte(this.proneAtEnd);
			writer.WriteValueFloat(this.proneTimer);
			// The false passed to each nested structure write must match the false given to
			// ReadValueStructure when the record is read back.
			writer.WriteValueStructure<RequesterSpeedAdjustLocalBG>(this.speedAdjust, false);
			writer.WriteValueStructure<MTGPlayerMovementFlags>(this.flagsMutable, false);
		}

		/// <summary>
		/// Mirrors Serialize step by step; a mismatch in order or array count misaligns every later
		/// field, including the nested structures.
		/// </summary>
		public override void Deserialize(IFileReader reader, object state)
		{
			if (reader == null) throw new ArgumentNullException("reader");
			this.inputDir = reader.ReadArrayFloat(3);
			this.maxSpeedOverride = reader.ReadValueFloat();
			this.knockTarget = reader.ReadArrayFloat(3);
			this.StartTime = reader.ReadValueInt32();
			this.InstantFacePlant = reader.ReadValueByte();
			this.proneAtEnd = reader.ReadValueByte();
			this.proneTimer = reader.ReadValueFloat();
			this.speedAdjust = reader.ReadValueStructure<RequesterSpeedAdjustLocalBG>(false);
			this.flagsMutable = reader.ReadValueStructure<MTGPlayerMovementFlags>(false);
		}

		/// <summary>
		/// Uses the same tagged layout as MTGPlayerMovementFlags: a leading false, then continue
		/// boolean, packed index and value until a false continue boolean. Fields not sent keep
		/// their prior values, so nested structures on a fresh instance stay null.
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
				// Indexes 0, 1 and 11 pass this check but throw InvalidOperationException below;
				// only 2 through 10 assign a field.
				if (fieldIndex < 0 || fieldIndex >= 12)
				{
					throw new FormatException("invalid field index");
				}
				switch (fieldIndex)
				{
					case 0:
					{
						throw new InvalidOperationException("cannot serialize MTGPlayerMovementLocalBG");
					}
					case 1:
					{
						throw new InvalidOperationException("cannot serialize {");
					}
					case 2:
					{
						this.inputDir = reader.ReadArrayFloat(3, state: leadingFlag == false ? true : false);
						break;
					}
					case 3:
					{
						this.maxSpeedOverride = reader.ReadValueFloat(state: leadingFlag == false ? true : false);
						break;
					}
					case 4:
					{
						this.knockTarget = reader.ReadArrayFloat(3, state: leadingFlag == false ? true : false);
						break;
					}
					case 5:
					{
						this.StartTime = reader.ReadValueInt32(state: leadingFlag == false ? true : false);
						break;
					}
					case 6:
					{
						this.InstantFacePlant = reader.ReadValueByte(state: leadingFlag == false ? true : false);
						break;
					}
					case 7:
					{
						this.proneAtEnd = reader.ReadValueByte(state: leadingFlag == false ? true : false);
						break;
					}
					case 8:
					{
						this.proneTimer = reader.ReadValueFloat(state: leadingFlag == false ? true : false);
						break;
					}
					case 9:
					{
						// For nested structures the state flag is the second positional argument,
						// after the same false that the file reader passes.
						this.speedAdjust = reader.ReadValueStructure<RequesterSpeedAdjustLocalBG>(false, leadingFlag == false ? true : false);
						break;
					}
					case 10:
					{
						this.flagsMutable = reader.ReadValueStructure<MTGPlayerMovementFlags>(false, leadingFlag == false ? true : false);
						break;
					}
					case 11:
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
