/*
 * Holds repository bookkeeping: sequence numbers, time stamps, container ID bounds, a list of
 * per-type entries and an offline key. The list stays non-null in memory, but the serialization
 * callbacks drop it while it is empty during data contract writing. Serialize and the IFileReader
 * Deserialize go through fields 2 to 10 in one fixed order and nest each
 * ContainerRepositoryTypeInfo and the UUID_t through their own structure routines. The packet
 * Deserialize reads the same fields by index, in whatever order they arrive.
 */
namespace Gibbed.StarTrekOnline.Serialization
{
	using IFileWriter = Gibbed.Cryptic.FileFormats.Serialization.IFileWriter;
	using IFileReader = Gibbed.Cryptic.FileFormats.Serialization.IFileReader;
	using IPacketReader = Gibbed.Cryptic.FileFormats.Serialization.IPacketReader;

	[System.Runtime.Serialization.DataContract(Namespace = "http://datacontract.serialization.example/startrekonline")]
	public partial class ContainerRepositoryInfo : Gibbed.Cryptic.FileFormats.Serialization.IStructure
	{
		[System.ComponentModel.DefaultValue(0), System.Runtime.Serialization.DataMember(Name = "LastSequenceNumber", Order = 2, EmitDefaultValue = false)]
		public System.Int64 LastSequenceNumber;

		[System.ComponentModel.DefaultValue(0), System.Runtime.Serialization.DataMember(Name = "FirstSequenceNumber", Order = 3, EmitDefaultValue = false)]
		public System.Int64 FirstSequenceNumber;

		[System.ComponentModel.DefaultValue(0), System.Runtime.Serialization.DataMember(Name = "LastTimeStamp", Order = 4, EmitDefaultValue = false)]
		public System.Int32 LastTimeStamp;

		[System.ComponentModel.DefaultValue(0), System.Runtime.Serialization.DataMember(Name = "CurrentSequenceNumber", Order = 5, EmitDefaultValue = false)]
		public System.Int64 CurrentSequenceNumber;

		[System.ComponentModel.DefaultValue(0), System.Runtime.Serialization.DataMember(Name = "CurrentTimeStamp", Order = 6, EmitDefaultValue = false)]
		public System.Int32 CurrentTimeStamp;

		[System.ComponentModel.DefaultValue(0), System.Runtime.Serialization.DataMember(Name = "BaseContainerID", Order = 7, EmitDefaultValue = false)]
		public System.Int32 BaseContainerID;

		[System.ComponentModel.DefaultValue(0), System.Runtime.Serialization.DataMember(Name = "MaxContainerID", Order = 8, EmitDefaultValue = false)]
		public System.Int32 MaxContainerID;

		/// <summary>
		/// IsRequired false together with EmitDefaultValue false lets a null list be left out of
		/// contract output without the reader rejecting its absence.
		/// </summary>
		[System.Runtime.Serialization.DataMember(Name = "RepositoryTypeInfo", Order = 9, EmitDefaultValue = false, IsRequired = false)]
		public System.Collections.Generic.List<ContainerRepositoryTypeInfo> RepositoryTypeInfo;

		[System.Runtime.Serialization.DataMember(Name = "OfflineKey", Order = 10, EmitDefaultValue = false)]
		public UUID_t OfflineKey;

		/// <summary>
		/// Starting with an empty list lets callers add entries right away without a null check.
		/// </summary>
		public ContainerRepositoryInfo()
		{
			this.ConstructLists();
		}

		/// <summary>
		/// Only an empty list is replaced by null. A list that has entries is left as it is, and a
		/// null list stays null.
		/// </summary>
		private void ClearLists()
		{
			if (this.RepositoryTypeInfo != null && this.RepositoryTypeInfo.Count == 0)
			{
				this.RepositoryTypeInfo = null;
			}
		}

		/// <summary>
		/// Runs before the data contract writer reads members, so an empty list becomes null and,
		/// because EmitDefaultValue is false, is left out of the output.
		/// </summary>
		[System.Runtime.Serialization.OnSerializing]
		private void OnSerializing(System.Runtime.Serialization.StreamingContext context)
		{
			this.ClearLists();
		}

		/// <summary>
		/// Never replaces an existing list, so calling it again keeps any entries already held.
		/// </summary>
		private void ConstructLists()
		{
			if (this.RepositoryTypeInfo == null)
			{
				this.RepositoryTypeInfo = new System.Collections.Generic.List<Gibbed.StarTrekOnline.Serialization.ContainerRepositoryTypeInfo>();
			}
		}

		/// <summary>
		/// The data contract serializer does not run the constructor, so the list is created here
		/// before members are read. If the input has no RepositoryTypeInfo, the list ends up empty
		/// rather than null.
		/// </summary>
		[System.Runtime.Serialization.OnDeserializing]
		private void OnDeserializing(System.Runtime.Serialization.StreamingContext context)
		{
			this.ConstructLists();
		}

		/// <summary>
		/// Reverses the nulling done in OnSerializing, so the object holds a list again once
		/// writing is finished.
		/// </summary>
		[System.Runtime.Serialization.OnSerialized]
		private void OnSerialized(System.Runtime.Serialization.StreamingContext context)
		{
			this.ConstructLists();
		}

		public override void Serialize(IFileWriter writer, object state)
		{
			if (writer == null)
			{
				throw new System.ArgumentNullException("writer");
			}

			writer.WriteValueInt64(this.LastSequenceNumber, null); // 2
			writer.WriteValueInt64(this.FirstSequenceNumber, null); // 3
			writer.WriteValueInt32(this.LastTimeStamp, null); // 4
			writer.WriteValueInt64(this.CurrentSequenceNumber, null); // 5
			writer.WriteValueInt32(this.CurrentTimeStamp, null); // 6
			writer.WriteValueInt32(this.BaseContainerID, null); // 7
			writer.WriteValueInt32(this.MaxContainerID, null); // 8
			// Each entry is written by its own ContainerRepositoryTypeInfo.Serialize, in list
			// order.
			writer.WriteListStructure<Gibbed.StarTrekOnline.Serialization.ContainerRepositoryTypeInfo>(this.RepositoryTypeInfo, 2400000, null); // 9
			writer.WriteValueStructure<Gibbed.StarTrekOnline.Serialization.UUID_t>(this.OfflineKey, true, null); // 10
		}

		public override void Deserialize(IFileReader reader, object state)
		{
			if (reader == null)
			{
				throw new System.ArgumentNullException("reader");
			}

			this.LastSequenceNumber = reader.ReadValueInt64(null); // 2
			this.FirstSequenceNumber = reader.ReadValueInt64(null); // 3
			this.LastTimeStamp = reader.ReadValueInt32(null); // 4
			this.CurrentSequenceNumber = reader.ReadValueInt64(null); // 5
			this.CurrentTimeStamp = reader.ReadValueInt32(null); // 6
			this.BaseContainerID = reader.ReadValueInt32(null); // 7
			this.MaxContainerID = reader.ReadValueInt32(null); // 8
			// The list that is read replaces whatever list the object held, including the empty
			// one made by the constructor.
			this.RepositoryTypeInfo = reader.ReadListStructure<Gibbed.StarTrekOnline.Serialization.ContainerRepositoryTypeInfo>(2400000, null); // 9
			this.OfflineKey = reader.ReadValueStructure<Gibbed.StarTrekOnline.Serialization.UUID_t>(true, null); // 10
		}

		public override void Deserialize(IPacketReader reader, object state)
		{
			// A true flag throws, so every leadingFlag == false passed to the reads below is true.
			var leadingFlag = reader.ReadNativeBoolean();
			if (leadingFlag == true)
			{
				throw new System.FormatException();
			}

			while (true)
			{
				var hasField = reader.ReadNativeBoolean();
				if (hasField == false)
				{
					break;
				}

				var fieldIndex = reader.ReadNativeInt32Packed();
				// The bound 13 covers cases 0 through 12. Only indices 2 to 10 set a member, and
				// the rest throw InvalidOperationException.
				if (fieldIndex < 0 || fieldIndex >= 13)
				{
					throw new System.FormatException("invalid field index");
				}

				switch (fieldIndex)
				{
					case 0: // [name]
					{
						throw new System.InvalidOperationException("cannot serialize ContainerRepositoryInfo");
					}

					case 1: // {
					{
						throw new System.InvalidOperationException("cannot serialize {");
					}

					case 2: // LastSequenceNumber
					{
						this.LastSequenceNumber = reader.ReadValueInt64(leadingFlag == false);
						break;
					}

					case 3: // FirstSequenceNumber
					{
						this.FirstSequenceNumber = reader.ReadValueInt64(leadingFlag == false);
						break;
					}

					case 4: // LastTimeStamp
					{
						this.LastTimeStamp = reader.ReadValueInt32(leadingFlag == false);
						break;
					}

					case 5: // CurrentSequenceNumber
					{
						this.CurrentSequenceNumber = reader.ReadValueInt64(leadingFlag == false);
						break;
					}

					case 6: // CurrentTimeStamp
					{
						this.CurrentTimeStamp = reader.ReadValueInt32(leadingFlag == false);
						break;
					}

					case 7: // BaseContainerID
					{
						this.BaseContainerID = reader.ReadValueInt32(leadingFlag == false);
						break;
					}

					case 8: // MaxContainerID
					{
						this.MaxContainerID = reader.ReadValueInt32(leadingFlag == false);
						break;
					}

					case 9: // RepositoryTypeInfo
					{
						// Assigns the whole list instead of adding to it, so if index 9 repeats,
						// only the last list read is kept.
						this.RepositoryTypeInfo = reader.ReadListStructure<Gibbed.StarTrekOnline.Serialization.ContainerRepositoryTypeInfo>(2400000, leadingFlag == false);
						break;
					}

					case 10: // OfflineKey
					{
						this.OfflineKey = reader.ReadValueStructure<Gibbed.StarTrekOnline.Serialization.UUID_t>(true, leadingFlag == false);
						break;
					}

					// DeletedContainers has an index in the packet layout but no member here, so a
					// packet carrying it stops with InvalidOperationException instead of being
					// skipped.
					case 11: // DeletedContainers
					{
						throw new System.InvalidOperationException("cannot serialize DeletedContainers");
					}

					case 12: // }
					{
						throw new System.InvalidOperationException("cannot serialize }");
					}

					default: throw new System.InvalidOperationException("cannot serialize unknown field");
				}
			}
		}
	}
}
