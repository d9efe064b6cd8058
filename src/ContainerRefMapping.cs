/*
 * Holds one remapping record, a GlobalType with an old and a new Int32 ID, and moves it between
 * three forms: the data contract, where the enum goes through a string wrapper; a fixed-order file
 * stream through Serialize and the IFileReader Deserialize; and a packet stream whose fields
 * arrive tagged by index. The file writer and file reader handle the same three fields in the same
 * order, so a change to one must be made to the other.
 */
namespace Gibbed.StarTrekOnline.Serialization
{
	using IFileWriter = Gibbed.Cryptic.FileFormats.Serialization.IFileWriter;
	using IFileReader = Gibbed.Cryptic.FileFormats.Serialization.IFileReader;
	using IPacketReader = Gibbed.Cryptic.FileFormats.Serialization.IPacketReader;

	[System.Runtime.Serialization.DataContract(Namespace = "http://datacontract.serialization.example/startrekonline")]
	public partial class ContainerRefMapping : Gibbed.Cryptic.FileFormats.Serialization.IStructure
	{
		/// <summary>
		/// Has no DataMember, so the data contract reads and writes this enum only through
		/// __wrapper_Type.
		/// </summary>
		public StaticDefineList.GlobalType Type;

		[System.ComponentModel.DefaultValue(0), System.Runtime.Serialization.DataMember(Name = "oldID", Order = 3, EmitDefaultValue = false)]
		public System.Int32 oldID;

		[System.ComponentModel.DefaultValue(0), System.Runtime.Serialization.DataMember(Name = "newID", Order = 4, EmitDefaultValue = false)]
		public System.Int32 newID;

		[System.Runtime.Serialization.DataMember(Name="Type", Order = 2, EmitDefaultValue = false)]
		[System.ComponentModel.DefaultValue("NONE")]
		public string __wrapper_Type
		{
			// EnumParser turns the enum into its text name and parses it back, so contract output
			// carries a name rather than a number.
			get { return Gibbed.Cryptic.FileFormats.EnumParser<Gibbed.StarTrekOnline.Serialization.StaticDefineList.GlobalType>.ToStringValue(this.Type); }
			set { this.Type = Gibbed.Cryptic.FileFormats.EnumParser<Gibbed.StarTrekOnline.Serialization.StaticDefineList.GlobalType>.FromStringValue(value); }
		}

		public ContainerRefMapping()
		{
		}

		public override void Serialize(IFileWriter writer, object state)
		{
			if (writer == null)
			{
				throw new System.ArgumentNullException("writer");
			}

			writer.WriteValueInt32Enum<Gibbed.StarTrekOnline.Serialization.StaticDefineList.GlobalType>(this.Type, null); // 2
			writer.WriteValueInt32(this.oldID, null); // 3
			writer.WriteValueInt32(this.newID, null); // 4
		}

		public override void Deserialize(IFileReader reader, object state)
		{
			if (reader == null)
			{
				throw new System.ArgumentNullException("reader");
			}

			this.Type = reader.ReadValueInt32Enum<Gibbed.StarTrekOnline.Serialization.StaticDefineList.GlobalType>(null); // 2
			this.oldID = reader.ReadValueInt32(null); // 3
			this.newID = reader.ReadValueInt32(null); // 4
		}

		public override void Deserialize(IPacketReader reader, object state)
		{
			// Only a false leading flag gets past this check, so every leadingFlag == false
			// argument below is true.
			var leadingFlag = reader.ReadNativeBoolean();
			if (leadingFlag == true)
			{
				throw new System.FormatException();
			}

			// Each field is a true boolean, then a packed index, then the value. A false boolean
			// ends the record. Fields may come in any order or more than once, the last read wins,
			// and a field that is never sent keeps its prior value.
			while (true)
			{
				var hasField = reader.ReadNativeBoolean();
				if (hasField == false)
				{
					break;
				}

				var fieldIndex = reader.ReadNativeInt32Packed();
				// The bound 6 matches cases 0 through 5. Index 6 or above gives a FormatException,
				// while indices 0, 1 and 5 pass this check but then throw
				// InvalidOperationException.
				if (fieldIndex < 0 || fieldIndex >= 6)
				{
					throw new System.FormatException("invalid field index");
				}

				switch (fieldIndex)
				{
					case 0: // [name]
					{
						throw new System.InvalidOperationException("cannot serialize ContainerRefMapping");
					}

					case 1: // {
					{
						throw new System.InvalidOperationException("cannot serialize {");
					}

					case 2: // Type
					{
						this.Type = reader.ReadValueInt32Enum<Gibbed.StarTrekOnline.Serialization.StaticDefineList.GlobalType>(leadingFlag == false);
						break;
					}

					case 3: // OldID
					{
						this.oldID = reader.ReadValueInt32(leadingFlag == false);
						break;
					}

					case 4: // NewID
					{
						this.newID = reader.ReadValueInt32(leadingFlag == false);
						break;
					}

					case 5: // }
					{
						throw new System.InvalidOperationException("cannot serialize }");
					}

					default: throw new System.InvalidOperationException("cannot serialize unknown field");
				}
			}
		}
	}
}
