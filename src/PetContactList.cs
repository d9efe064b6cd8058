/*
 * Holds a name, a list of PetContact entries, a DefaultCritter string and a FileName, and converts
 * them for data-contract serialization, a positional file format and a packet format that can only
 * be read. Lifecycle hooks keep PetContact non-null in memory but absent from data-contract output
 * when it is empty. The constructor and the deserializing and serialized hooks create an empty
 * list, and the serializing hook sets an empty list to null so that EmitDefaultValue false omits
 * it. The file path writes and reads Name, the list, DefaultCritter and FileName in that order,
 * and the packet reader accepts indices 2 to 5.
 */
using System;
using System.Runtime.Serialization;
using Gibbed.Cryptic.FileFormats.Serialization;

namespace Gibbed.StarTrekOnline.Serialization
{
    [DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public partial class PetContactList : IStructure
    {
        [DataMember(Name = "Name", Order = 2, EmitDefaultValue = false)]
        public System.String Name;

        [DataMember(Name = "PetContact", Order = 3, EmitDefaultValue = false, IsRequired = false)]
        public System.Collections.Generic.List<PetContact> PetContact;

        [DataMember(Name = "DefaultCritter", Order = 4, EmitDefaultValue = false)]
        public System.String DefaultCritter;

        [DataMember(Name = "FileName", Order = 5, EmitDefaultValue = false)]
        public System.String FileName;

        public PetContactList()
        {
            // Lets code add to PetContact right after construction without checking for null.
            this.ConstructLists();
        }

        /// <summary>
        /// Only an empty list is set to null; a list with entries is left in place so that it is
        /// emitted.
        /// </summary>
        private void ClearLists()
        {
            if (this.PetContact != null && this.PetContact.Count == 0) this.PetContact = null;
        }

        [OnSerializing]
        private void OnSerializing(StreamingContext context)
        {
            this.ClearLists();
        }

        private void ConstructLists()
        {
            if (this.PetContact == null) this.PetContact = new System.Collections.Generic.List<PetContact>();
        }

        /// <summary>
        /// DataContractSerializer does not run constructors, so this hook gives the list a non-null
        /// starting value when the input has no PetContact element.
        /// </summary>
        [OnDeserializing]
        private void OnDeserializing(StreamingContext context)
        {
            this.ConstructLists();
        }

        /// <summary>
        /// Restores the empty list that ClearLists set to null, so the object is usable again once
        /// serialization finishes.
        /// </summary>
        [OnSerialized]
        private void OnSerialized(StreamingContext context)
        {
            this.ConstructLists();
        }
        
        public override void Serialize(IFileWriter writer, object state)
        {
            if (writer == null) throw new ArgumentNullException("writer");
            
            writer.WriteValueString(this.Name);
            // The same 2400000 argument is passed to ReadListStructure on both read paths, and the
            // three calls should be kept in agreement.
            writer.WriteListStructure<PetContact>(this.PetContact, 2400000);
            // DefaultCritter uses the Reference call kind on every path, unlike Name.
            writer.WriteValueReference(this.DefaultCritter);
            // FileName goes through the CurrentFile write and read calls rather than the plain
            // string calls.
            writer.WriteValueCurrentFile(this.FileName);
        }
        
        public override void Deserialize(IFileReader reader, object state)
        {
            if (reader == null) throw new ArgumentNullException("reader");
            
            this.Name = reader.ReadValueString();
            // Replaces the list outright with whatever ReadListStructure returns, discarding any
            // earlier entries.
            this.PetContact = reader.ReadListStructure<PetContact>(2400000);
            this.DefaultCritter = reader.ReadValueReference();
            this.FileName = reader.ReadValueCurrentFile();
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

            while (true)
            {
                if (reader.ReadNativeBoolean() == false)
                {
                    break;
                }

                int fieldIndex = reader.ReadNativeInt32Packed();

                // Indices 0 to 8 are in range. Indices 0, 1, 6, 7 and 8 throw
                // InvalidOperationException, which leaves 2 to 5 as the readable fields.
                if (fieldIndex < 0 || fieldIndex >= 9)
                {
                    throw new FormatException("invalid field index");
                }

                switch (fieldIndex)
                {
                    case 0:
                    {
                        throw new System.InvalidOperationException("cannot serialize PetContactList");
                    }
                    case 1:
                    {
                        throw new System.InvalidOperationException("cannot serialize {");
                    }
                    case 2:
                    {
                        this.Name = reader.ReadValueString(!leadingFlag);
                        break;
                    }
                    case 3:
                    {
                        this.PetContact = reader.ReadListStructure<PetContact>(2400000, !leadingFlag);
                        break;
                    }
                    case 4:
                    {
                        this.DefaultCritter = reader.ReadValueReference(!leadingFlag);
                        break;
                    }
                    case 5:
                    {
                        this.FileName = reader.ReadValueCurrentFile(!leadingFlag);
                        break;
                    }
                    case 6:
                    {
                        throw new System.InvalidOperationException("cannot serialize Tags");
                    }
                    case 7:
                    {
                        throw new System.InvalidOperationException("cannot serialize UGCProperties");
                    }
                    case 8:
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
}
