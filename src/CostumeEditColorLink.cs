/*
 * Holds one PCColorLink enum value. The file and packet forms store it as an Int32, and the data
 * contract form stores it as its string name. The public field is not a data member; the
 * __wrapper_ColorLink property is serialized in its place and converts through EnumParser on each
 * get and set.
 */
using Gibbed.StarTrekOnline.Serialization.StaticDefineList;
using REF = Gibbed.Cryptic.FileFormats.StaticDefineReference;

namespace Gibbed.StarTrekOnline.Serialization
{
    [System.Runtime.Serialization.DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public partial class CostumeEditColorLink : Gibbed.Cryptic.FileFormats.Serialization.IStructure
    {
        /// <summary>
        /// The file and packet methods read and write only this field, and the wrapper property
        /// below reads and writes it too.
        /// </summary>
        public StaticDefineList.PCColorLink ColorLink;

        /// <summary>
        /// The data contract Name is ColorLink, so the string form appears under the field's name.
        /// The getter runs on each serialization and the setter on each deserialization.
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name = "ColorLink", Order = 2, EmitDefaultValue = false)]
        [System.ComponentModel.DefaultValue("None")]
        public string __wrapper_ColorLink
        {
            get
            {
                return Gibbed.Cryptic.FileFormats.EnumParser<PCColorLink>.ToStringValue(this.ColorLink);
            }

            set
            {
                // Assigning the property rewrites ColorLink directly, so the field and the
                // property never disagree.
                this.ColorLink = Gibbed.Cryptic.FileFormats.EnumParser<PCColorLink>.FromStringValue(value);
            }
        }

        public CostumeEditColorLink()
        {
        }

        public override void Serialize(Gibbed.Cryptic.FileFormats.Serialization.IFileWriter writer, object state)
        {
            if (writer == null)
            {
                throw new System.ArgumentNullException("writer");
            }

            writer.WriteValueInt32Enum<PCColorLink>(this.ColorLink, null);
        }

        public override void Deserialize(Gibbed.Cryptic.FileFormats.Serialization.IFileReader reader, object state)
        {
            if (reader == null)
            {
                throw new System.ArgumentNullException("reader");
            }

            this.ColorLink = reader.ReadValueInt32Enum<PCColorLink>(null);
        }

        /// <summary>
        /// Field numbers 0 to 3 are allowed. Only 2 carries data, and 0, 1 and 3 throw, so a packet
        /// either sets ColorLink, repeats it with the last value winning, or leaves it unchanged.
        /// </summary>
        public override void Deserialize(Gibbed.Cryptic.FileFormats.Serialization.IPacketReader reader, object state)
        {
            var leadingFlag = reader.ReadNativeBoolean();
            if (leadingFlag == true)
            {
                throw new System.FormatException();
            }

            while (true)
            {
                if (reader.ReadNativeBoolean() == false)
                {
                    break;
                }

                var fieldIndex = reader.ReadNativeInt32Packed();
                if (fieldIndex < 0 || fieldIndex >= 4)
                {
                    throw new System.FormatException("invalid field index");
                }

                switch (fieldIndex)
                {
                    case 0: throw new System.InvalidOperationException("cannot serialize CostumeEditColorLink");
                    case 1: throw new System.InvalidOperationException("cannot serialize {");
                    case 2: this.ColorLink = reader.ReadValueInt32Enum<PCColorLink>(leadingFlag == false); break;
                    case 3: throw new System.InvalidOperationException("cannot serialize }");
                    default: throw new System.InvalidOperationException("cannot serialize unknown field");
                }
            }
        }
    }
}
