/*
 * Holds a restore state of two strings, hog_file and FileName, and a byte isSnap, with no enum
 * wrapper or list. Serialize and the file Deserialize handle them in one fixed order: hog_file,
 * then FileName, then isSnap. The packet Deserialize sets them from index-tagged fields 2 to 4 in
 * whatever order they come.
 */
namespace Gibbed.StarTrekOnline.Serialization
{
	using IFileWriter = Gibbed.Cryptic.FileFormats.Serialization.IFileWriter;
	using IFileReader = Gibbed.Cryptic.FileFormats.Serialization.IFileReader;
	using IPacketReader = Gibbed.Cryptic.FileFormats.Serialization.IPacketReader;

	[System.Runtime.Serialization.DataContract(Namespace = "http://datacontract.serialization.example/startrekonline")]
	public partial class ContainerRestoreState : Gibbed.Cryptic.FileFormats.Serialization.IStructure
	{
		/// <summary>
		/// With EmitDefaultValue false, a null string is left out of contract output, and reading
		/// such output leaves the field null.
		/// </summary>
		[System.Runtime.Serialization.DataMember(Name = "hog_file", Order = 2, EmitDefaultValue = false)]
		public System.String hog_file;

		[System.Runtime.Serialization.DataMember(Name = "FileName", Order = 3, EmitDefaultValue = false)]
		public System.String FileName;

		/// <summary>
		/// Stored as a Byte, not a bool, so the contract and both readers hold the raw byte and
		/// values other than 0 and 1 can be represented.
		/// </summary>
		[System.ComponentModel.DefaultValue(0), System.Runtime.Serialization.DataMember(Name = "isSnap", Order = 4, EmitDefaultValue = false)]
		public System.Byte isSnap;

		public ContainerRestoreState()
		{
		}

		public override void Serialize(IFileWriter writer, object state)
		{
			if (writer == null)
			{
				throw new System.ArgumentNullException("writer");
			}

			writer.WriteValueString(this.hog_file, null); // 2
			writer.WriteValueString(this.FileName, null); // 3
			writer.WriteValueByte(this.isSnap, null); // 4
		}

		public override void Deserialize(IFileReader reader, object state)
		{
			if (reader == null)
			{
				throw new System.ArgumentNullException("reader");
			}

			this.hog_file = reader.ReadValueString(null); // 2
			this.FileName = reader.ReadValueString(null); // 3
			this.isSnap = reader.ReadValueByte(null); // 4
		}

		public override void Deserialize(IPacketReader reader, object state)
		{
			// A true leading flag throws FormatException, so every read below is given true.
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
				// The bound 6 covers cases 0 through 5. Indices 2 to 4 set a field, and 0, 1 and 5
				// throw InvalidOperationException.
				if (fieldIndex < 0 || fieldIndex >= 6)
				{
					throw new System.FormatException("invalid field index");
				}

				switch (fieldIndex)
				{
					case 0: // [name]
					{
						throw new System.InvalidOperationException("cannot serialize ContainerRestoreState");
					}

					case 1: // {
					{
						throw new System.InvalidOperationException("cannot serialize {");
					}

					case 2: // hog_file
					{
						// If index 2 comes more than once, the later string overwrites the earlier
						// one, and the same holds for indices 3 and 4.
						this.hog_file = reader.ReadValueString(leadingFlag == false);
						break;
					}

					case 3: // FileName
					{
						this.FileName = reader.ReadValueString(leadingFlag == false);
						break;
					}

					case 4: // isSnap
					{
						this.isSnap = reader.ReadValueByte(leadingFlag == false);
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
