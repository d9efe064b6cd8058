/*
 * Pairs a nested PlayerCostume with a Name string and converts them among data contract,
 * sequential file and tagged packet forms. The file writer and reader handle the costume first and
 * the name second. The packet reader accepts fields 2 and 3 in any order and leaves absent ones
 * unchanged.
 */
using Gibbed.StarTrekOnline.Serialization.StaticDefineList;
using REF = Gibbed.Cryptic.FileFormats.StaticDefineReference;

namespace Gibbed.StarTrekOnline.Serialization
{
    [System.Runtime.Serialization.DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public partial class CostumeCloneForItemCat : Gibbed.Cryptic.FileFormats.Serialization.IStructure
    {
        [System.Runtime.Serialization.DataMember(Name = "CostumeData", Order = 2, EmitDefaultValue = false)]
        public PlayerCostume CostumeData;

        [System.Runtime.Serialization.DataMember(Name = "Name", Order = 3, EmitDefaultValue = false)]
        public System.String Name;

        public CostumeCloneForItemCat()
        {
        }

        public override void Serialize(Gibbed.Cryptic.FileFormats.Serialization.IFileWriter writer, object state)
        {
            if (writer == null)
            {
                throw new System.ArgumentNullException("writer");
            }

            // The true argument is passed in the same way to the structure read in both
            // Deserialize methods, so all three calls stay consistent.
            writer.WriteValueStructure<PlayerCostume>(this.CostumeData, true, null);
            writer.WriteValueString(this.Name, null);
        }

        public override void Deserialize(Gibbed.Cryptic.FileFormats.Serialization.IFileReader reader, object state)
        {
            if (reader == null)
            {
                throw new System.ArgumentNullException("reader");
            }

            this.CostumeData = reader.ReadValueStructure<PlayerCostume>(true, null);
            this.Name = reader.ReadValueString(null);
        }

        /// <summary>
        /// Field numbers run 0 to 4. Only 2 (CostumeData) and 3 (Name) hold data, matching their
        /// Order values, while 0, 1 and 4 throw.
        /// </summary>
        public override void Deserialize(Gibbed.Cryptic.FileFormats.Serialization.IPacketReader reader, object state)
        {
            // Execution continues only when leadingFlag is false, so each leadingFlag == false
            // argument below evaluates to true.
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
                if (fieldIndex < 0 || fieldIndex >= 5)
                {
                    throw new System.FormatException("invalid field index");
                }

                switch (fieldIndex)
                {
                    case 0: throw new System.InvalidOperationException("cannot serialize CostumeCloneForItemCat");
                    case 1: throw new System.InvalidOperationException("cannot serialize {");
                    // A repeated field 2 replaces the reference held from the earlier read instead
                    // of merging into it.
                    case 2: this.CostumeData = reader.ReadValueStructure<PlayerCostume>(true, leadingFlag == false); break;
                    case 3: this.Name = reader.ReadValueString(leadingFlag == false); break;
                    case 4: throw new System.InvalidOperationException("cannot serialize }");
                    default: throw new System.InvalidOperationException("cannot serialize unknown field");
                }
            }
        }
    }
}
