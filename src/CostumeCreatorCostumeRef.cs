/*
 * Names a costume and a second costume through two reference strings and carries them in data
 * contract, sequential file and tagged packet forms. Both strings go through the reference read
 * and write calls rather than the plain string calls, and the file methods handle Costume before
 * WLCostume.
 */
using Gibbed.StarTrekOnline.Serialization.StaticDefineList;
using REF = Gibbed.Cryptic.FileFormats.StaticDefineReference;

namespace Gibbed.StarTrekOnline.Serialization
{
    [System.Runtime.Serialization.DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public partial class CostumeCreatorCostumeRef : Gibbed.Cryptic.FileFormats.Serialization.IStructure
    {
        [System.Runtime.Serialization.DataMember(Name = "Costume", Order = 2, EmitDefaultValue = false)]
        public System.String Costume;

        [System.Runtime.Serialization.DataMember(Name = "WLCostume", Order = 3, EmitDefaultValue = false)]
        public System.String WLCostume;

        public CostumeCreatorCostumeRef()
        {
        }

        public override void Serialize(Gibbed.Cryptic.FileFormats.Serialization.IFileWriter writer, object state)
        {
            if (writer == null)
            {
                throw new System.ArgumentNullException("writer");
            }

            // The order Costume then WLCostume must match Deserialize(IFileReader); both values
            // have the same type, so a swap would not fail but would exchange them on reading.
            writer.WriteValueReference(this.Costume, null);
            writer.WriteValueReference(this.WLCostume, null);
        }

        public override void Deserialize(Gibbed.Cryptic.FileFormats.Serialization.IFileReader reader, object state)
        {
            if (reader == null)
            {
                throw new System.ArgumentNullException("reader");
            }

            this.Costume = reader.ReadValueReference(null);
            this.WLCostume = reader.ReadValueReference(null);
        }

        /// <summary>
        /// Accepts field numbers 0 to 4. Field 2 sets Costume and 3 sets WLCostume, matching their
        /// Order values, while 0, 1 and 4 are framing slots that throw. Example: false, true, 3,
        /// &lt;ref&gt;, false sets WLCostume only and leaves Costume as it was.
        /// </summary>
        public override void Deserialize(Gibbed.Cryptic.FileFormats.Serialization.IPacketReader reader, object state)
        {
            var leadingFlag = reader.ReadNativeBoolean();
            // A true leading flag is a FormatException, which makes every leadingFlag == false
            // argument below true.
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
                if (fieldIndex < 0 || fieldIndex >= 5)
                {
                    throw new System.FormatException("invalid field index");
                }

                switch (fieldIndex)
                {
                    case 0: throw new System.InvalidOperationException("cannot serialize CostumeCreatorCostumeRef");
                    case 1: throw new System.InvalidOperationException("cannot serialize {");
                    case 2: this.Costume = reader.ReadValueReference(leadingFlag == false); break;
                    case 3: this.WLCostume = reader.ReadValueReference(leadingFlag == false); break;
                    case 4: throw new System.InvalidOperationException("cannot serialize }");
                    default: throw new System.InvalidOperationException("cannot serialize unknown field");
                }
            }
        }
    }
}
