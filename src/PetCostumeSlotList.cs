/*
 * Declares a structure with no fields. The file writer and reader only check their argument for
 * null and move no data, and the packet writer throws NotSupportedException. The packet reader
 * reads a leading flag and at most one field record without looping, and every index it can
 * receive throws. A call therefore succeeds only when the first presence flag is false.
 */
using System;
using System.Runtime.Serialization;
using Gibbed.Cryptic.FileFormats.Serialization;

namespace Gibbed.StarTrekOnline.Serialization
{
    [DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public class PetCostumeSlotList : IStructure
    {
        public PetCostumeSlotList()
        {
        }
        
        /// <summary>
        /// Writes nothing after the null check, so the file output for this structure is empty.
        /// </summary>
        public override void Serialize(IFileWriter writer, object state)
        {
            if (writer == null) throw new ArgumentNullException("writer");
        }
        
        public override void Deserialize(IFileReader reader, object state)
        {
            if (reader == null) throw new ArgumentNullException("reader");
        }
        
        public override void Serialize(IPacketWriter writer, object state)
        {
            throw new NotSupportedException();
        }
        
        public override void Deserialize(IPacketReader reader, object state)
        {
            bool leadingFlag = reader.ReadNativeBoolean();
            if (leadingFlag)
            {
                throw new FormatException();
            }

            // A false presence flag means there are no field records, and it is the only path that
            // returns normally.
            if (reader.ReadNativeBoolean() == false)
            {
                return;
            }

            int fieldIndex = reader.ReadNativeInt32Packed();

            // Indices 0 to 3 are in range, and each of them throws InvalidOperationException.
            // Index 2 names a member that this class does not hold.
            if (fieldIndex < 0 || fieldIndex >= 4)
            {
                throw new FormatException("invalid field index");
            }

            switch (fieldIndex)
            {
                case 0:
                {
                    throw new System.InvalidOperationException("cannot serialize PetCostumeSlotList");
                }
                case 1:
                {
                    throw new System.InvalidOperationException("cannot serialize {");
                }
                case 2:
                {
                    throw new System.InvalidOperationException("cannot serialize Slots");
                }
                case 3:
                {
                    throw new System.InvalidOperationException("cannot serialize }");
                }
                default:
                {
                    throw new System.InvalidOperationException("cannot serialize unknown field");
                }
            }
        }
    }
}
