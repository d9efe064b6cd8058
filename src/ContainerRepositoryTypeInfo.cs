/*
 * Holds one per-type entry, a GlobalType and its MaxContainerID. ContainerRepositoryInfo keeps a
 * list of these and writes and reads each one through the methods here. The data contract carries
 * the enum as text through a string wrapper, Serialize and the file Deserialize share a fixed
 * two-field order, and the packet Deserialize takes index-tagged fields in any order.
 */
namespace Gibbed.StarTrekOnline.Serialization
{
	using IFileWriter = Gibbed.Cryptic.FileFormats.Serialization.IFileWriter;
	using IFileReader = Gibbed.Cryptic.FileFormats.Serialization.IFileReader;
	using IPacketReader = Gibbed.Cryptic.FileFormats.Serialization.IPacketReader;

	[System.Runtime.Serialization.DataContract(Namespace = "http://datacontract.serialization.example/startrekonline")]
	public partial class ContainerRepositoryTypeInfo : Gibbed.Cryptic.FileFormats.Serialization.IStructure
	{
		/// <summary>
		/// Left out of the data contract; __wrapper_GlobalType carries it as text.
		/// </summary>
		public StaticDefineList.GlobalType GlobalType;

		[System.ComponentModel.DefaultValue(0), System.Runtime.Serialization.DataMember(Name = "MaxContainerID", Order = 3, EmitDefaultValue = false)]
		public System.Int32 MaxContainerID;

		[System.Runtime.Serialization.DataMember(Name="GlobalType", Order = 2, EmitDefaultValue = false)]
		[System.ComponentModel.DefaultValue("NONE")]
		public string __wrapper_GlobalType
		{
			get { return Gibbed.Cryptic.FileFormats.EnumParser<Gibbed.StarTrekOnline.Serialization.StaticDefineList.GlobalType>.ToStringValue(this.GlobalType); }
			// A string from contract input is parsed back to the enum here, so an incoming name
			// sets GlobalType.
			set { this.GlobalType = Gibbed.Cryptic.FileFormats.EnumParser<Gibbed.StarTrekOnline.Serialization.StaticDefineList.GlobalType>.FromStringValue(value); }
		}

		public ContainerRepositoryTypeInfo()
		{
		}

		public override void Serialize(IFileWriter writer, object state)
		{
			if (writer == null)
			{
				throw new System.ArgumentNullException("writer");
			}

			// GlobalType goes first and MaxContainerID second, and the file Deserialize must read
			// them in this same order.
			writer.WriteValueInt32Enum<Gibbed.StarTrekOnline.Serialization.StaticDefineList.GlobalType>(this.GlobalType, null); // 2
			writer.WriteValueInt32(this.MaxContainerID, null); // 3
		}

		public override void Deserialize(IFileReader reader, object state)
		{
			if (reader == null)
			{
				throw new System.ArgumentNullException("reader");
			}

			this.GlobalType = reader.ReadValueInt32Enum<Gibbed.StarTrekOnline.Serialization.StaticDefineList.GlobalType>(null); // 2
			this.MaxContainerID = reader.ReadValueInt32(null); // 3
		}

		public override void Deserialize(IPacketReader reader, object state)
		{
			// A true leading flag throws FormatException, so leadingFlag == false is true at every
			// read below.
			var leadingFlag = reader.ReadNativeBoolean();
			if (leadingFlag == true)
			{
				throw new System.FormatException();
			}

			while (true)
			{
				// The loop stops at the first false presence boolean, and a field missing from the
				// packet keeps its current value.
				var hasField = reader.ReadNativeBoolean();
				if (hasField == false)
				{
					break;
				}

				var fieldIndex = reader.ReadNativeInt32Packed();
				// The bound 5 matches cases 0 through 4. Only indices 2 and 3 set a field, and 0,
				// 1 and 4 throw InvalidOperationException.
				if (fieldIndex < 0 || fieldIndex >= 5)
				{
					throw new System.FormatException("invalid field index");
				}

				switch (fieldIndex)
				{
					case 0: // [name]
					{
						throw new System.InvalidOperationException("cannot serialize ContainerRepositoryTypeInfo");
					}

					case 1: // {
					{
						throw new System.InvalidOperationException("cannot serialize {");
					}

					case 2: // GlobalType
					{
						this.GlobalType = reader.ReadValueInt32Enum<Gibbed.StarTrekOnline.Serialization.StaticDefineList.GlobalType>(leadingFlag == false);
						break;
					}

					case 3: // MaxContainerID
					{
						this.MaxContainerID = reader.ReadValueInt32(leadingFlag == false);
						break;
					}

					case 4: // }
					{
						throw new System.InvalidOperationException("cannot serialize }");
					}

					default: throw new System.InvalidOperationException("cannot serialize unknown field");
				}
			}
		}
	}
}
