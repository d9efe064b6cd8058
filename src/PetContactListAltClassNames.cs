/*
 * Wraps a single list of NameNamePair entries and converts it for data-contract serialization, a
 * file format and a packet format that can only be read. The list hooks keep Names non-null in
 * memory yet absent from data-contract output when it is empty. ClearLists runs before
 * serializing, and ConstructLists runs in the constructor, before deserializing and after
 * serializing. The file read and write handle the list alone, with the same 2400000 argument on
 * both sides, and the packet reader stores only index 2.
 */
using System;
using System.Runtime.Serialization;
using Gibbed.Cryptic.FileFormats.Serialization;

namespace Gibbed.StarTrekOnline.Serialization
{
    [DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public partial class PetContactListAltClassNames : IStructure
    {
        [DataMember(Name = "Names", Order = 2, EmitDefaultValue = false, IsRequired = false)]
        public System.Collections.Generic.List<NameNamePair> Names;

        public PetContactListAltClassNames()
        {
            this.ConstructLists();
        }

        /// <summary>
        /// Sets Names to null only when it is empty, so that EmitDefaultValue false drops the
        /// member. The later call to ConstructLists puts it back.
        /// </summary>
        private void ClearLists()
        {
            if (this.Names != null && this.Names.Count == 0) this.Names = null;
        }

        [OnSerializing]
        private void OnSerializing(StreamingContext context)
        {
            this.ClearLists();
        }

        private void ConstructLists()
        {
            if (this.Names == null) this.Names = new System.Collections.Generic.List<NameNamePair>();
        }

        /// <summary>
        /// The data-contract serializer skips constructors, so without this hook Names would stay
        /// null whenever the input lacks it.
        /// </summary>
        [OnDeserializing]
        private void OnDeserializing(StreamingContext context)
        {
            this.ConstructLists();
        }

        /// <summary>
        /// Puts back the empty list that the serializing hook removed.
        /// </summary>
        [OnSerialized]
        private void OnSerialized(StreamingContext context)
        {
            this.ConstructLists();
        }
        
        public override void Serialize(IFileWriter writer, object state)
        {
            if (writer == null) throw new ArgumentNullException("writer");
            
            writer.WriteListStructure<NameNamePair>(this.Names, 2400000);
        }
        
        public override void Deserialize(IFileReader reader, object state)
        {
            if (reader == null) throw new ArgumentNullException("reader");
            
            // Assigns the returned list directly, replacing whatever Names held before.
            this.Names = reader.ReadListStructure<NameNamePair>(2400000);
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

                // Indices 0 to 3 are in range. Only 2 assigns Names, while 0, 1 and 3 throw
                // InvalidOperationException.
                if (fieldIndex < 0 || fieldIndex >= 4)
                {
                    throw new FormatException("invalid field index");
                }

                switch (fieldIndex)
                {
                    case 0:
                    {
                        throw new System.InvalidOperationException("cannot serialize PetContactListAltClassNames");
                    }
                    case 1:
                    {
                        throw new System.InvalidOperationException("cannot serialize {");
                    }
                    case 2:
                    {
                        this.Names = reader.ReadListStructure<NameNamePair>(2400000, !leadingFlag);
                        break;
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
}
