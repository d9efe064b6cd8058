/*
 * Holds a list of RequesterSpeedAdjust entries, knock and prone state, an MTGPlayerMovementUpdate
 * and an MTGPlayerMovementFlags. Serialization hooks keep speedPenalties non-null in memory but
 * replace an empty list with null just before DataContract serialization and rebuild it right
 * after. The file writer and reader process fields in one fixed order, while the packet reader
 * takes them as indexed entries 2 to 9 in any order.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Gibbed.Cryptic.FileFormats.Serialization;

namespace Gibbed.StarTrekOnline.Serialization
{
	[DataContract(Namespace = "http://datacontract.example/startrekonline")]
	public partial class MTGPlayerMovementToBG : IStructure
	{
		/// <summary>
		/// With EmitDefaultValue false a null list is left out of DataContract output, which is
		/// what ClearLists relies on for an empty list.
		/// </summary>
		[DataMember(Name = "speedPenalties", Order = 2, EmitDefaultValue = false, IsRequired = false)]
		public System.Collections.Generic.List<RequesterSpeedAdjust> speedPenalties;

		[DataMember(Name = "knockTarget", Order = 3, EmitDefaultValue = false)]
		public System.Single[] knockTarget;

		[System.ComponentModel.DefaultValue(0), DataMember(Name = "StartTime", Order = 4, EmitDefaultValue = false)]
		public System.Int32 StartTime;

		[System.ComponentModel.DefaultValue(0), DataMember(Name = "InstantFacePlant", Order = 5, EmitDefaultValue = false)]
		public System.Byte InstantFacePlant;

		[System.ComponentModel.DefaultValue(0), DataMember(Name = "proneAtEnd", Order = 6, EmitDefaultValue = false)]
		public System.Byte proneAtEnd;

		[System.ComponentModel.DefaultValue(0), DataMember(Name = "proneTimer", Order = 7, EmitDefaultValue = false)]
		public System.Single proneTimer;

		[DataMember(Name = "Updated", Order = 8, EmitDefaultValue = false)]
		public MTGPlayerMovementUpdate Updated;

		[DataMember(Name = "flagsMutable", Order = 9, EmitDefaultValue = false)]
		public MTGPlayerMovementFlags flagsMutable;

		/// <summary>
		/// Only an empty list becomes null; a list with entries is left as is.
		/// </summary>
		private void ClearLists()
		{
			if (this.speedPenalties != null && this.speedPenalties.Count == 0) this.speedPenalties = null;
		}

		[OnSerializing]
		private void OnSerializing(StreamingContext context)
		{
			this.ClearLists();
		}

		/// <summary>
		/// Creating the list here lets callers add to speedPenalties on a new instance without a
		/// null check.
		/// </summary>
		public MTGPlayerMovementToBG()
		{
			this.ConstructLists();
		}

		private void ConstructLists()
		{
			if (this.speedPenalties == null) this.speedPenalties = new List<RequesterSpeedAdjust>();
		}

		/// <summary>
		/// DataContractSerializer does not run constructors when it creates the object, so this
		/// hook builds the list first; if the data has no speedPenalties the list is then empty
		/// rather than null.
		/// </summary>
		[OnDeserializing]
		private void OnDeserializing(StreamingContext context)
		{
			this.ConstructLists();
		}

		/// <summary>
		/// Puts back the empty list that ClearLists replaced with null, so the object stays usable
		/// after serialization.
		/// </summary>
		[OnSerialized]
		private void OnSerialized(StreamingContext context)
		{
			this.ConstructLists();
		}

		public override void Serialize(IFileWriter writer, object state)
		{
			if (writer == null) throw new ArgumentNullException("writer");
			// The 2400000 argument is passed identically to WriteListStructure and both
			// ReadListStructure calls and must stay equal in all three.
			writer.WriteListStructure<RequesterSpeedAdjust>(this.speedPenalties, 2400000);
			writer.WriteArrayFloat(this.knockTarget, 3);
			writer.WriteValueInt32(this.StartTime);
			writer.WriteValueByte(this.InstantFacePlant);
			writer.WriteValueByte(this.proneAtEnd);
			writer.WriteValueFloat(this.proneTimer);
			writer.WriteValueStructure<MTGPlayerMovementUpdate>(this.Updated, false);
			writer.WriteValueStructure<MTGPlayerMovementFlags>(this.flagsMutable, false);
		}

		public override void Deserialize(IFileReader reader, object state)
		{
			if (reader == null) throw new ArgumentNullException("reader");
			// Replaces the list with whatever ReadListStructure returns, without going through
			// ConstructLists.
			this.speedPenalties = reader.ReadListStructure<RequesterSpeedAdjust>(2400000);
			this.knockTarget = reader.ReadArrayFloat(3);
			this.StartTime = reader.ReadValueInt32();
			this.InstantFacePlant = reader.ReadValueByte();
			this.proneAtEnd = reader.ReadValueByte();
			this.proneTimer = reader.ReadValueFloat();
			this.Updated = reader.ReadValueStructure<MTGPlayerMovementUpdate>(false);
			this.flagsMutable = reader.ReadValueStructure<MTGPlayerMovementFlags>(false);
		}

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
				// Indexes 0, 1 and 10 pass this check but throw InvalidOperationException below;
				// only 2 through 9 assign a field, and fields not sent keep their prior values.
				if (fieldIndex < 0 || fieldIndex >= 11)
				{
					throw new FormatException("invalid field index");
				}
				switch (fieldIndex)
				{
					case 0:
					{
						throw new InvalidOperationException("cannot serialize MTGPlayerMovementToBG");
					}
					case 1:
					{
						throw new InvalidOperationException("cannot serialize {");
					}
					case 2:
					{
						this.speedPenalties = reader.ReadListStructure<RequesterSpeedAdjust>(2400000, state: leadingFlag == false ? true : false);
						break;
					}
					case 3:
					{
						this.knockTarget = reader.ReadArrayFloat(3, state: leadingFlag == false ? true : false);
						break;
					}
					case 4:
					{
						this.StartTime = reader.ReadValueInt32(state: leadingFlag == false ? true : false);
						break;
					}
					case 5:
					{
						this.InstantFacePlant = reader.ReadValueByte(state: leadingFlag == false ? true : false);
						break;
					}
					case 6:
					{
						this.proneAtEnd = reader.ReadValueByte(state: leadingFlag == false ? true : false);
						break;
					}
					case 7:
					{
						this.proneTimer = reader.ReadValueFloat(state: leadingFlag == false ? true : false);
						break;
					}
					case 8:
					{
						this.Updated = reader.ReadValueStructure<MTGPlayerMovementUpdate>(false, leadingFlag == false ? true : false);
						break;
					}
					case 9:
					{
						this.flagsMutable = reader.ReadValueStructure<MTGPlayerMovementFlags>(false, leadingFlag == false ? true : false);
						break;
					}
					case 10:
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
