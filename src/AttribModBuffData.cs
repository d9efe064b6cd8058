/*
 * Carries one list of Int32 values, ModNetIdx, through data-contract serialization, a file
 * reader/writer pair and a packet reader. The contract hooks null an empty list before writing and
 * recreate it after writing and before reading. No path here checks IsServer.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Gibbed.Cryptic.FileFormats.Serialization;

namespace Gibbed.StarTrekOnline.Serialization
{
    [DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public partial class AttribModBuffData : IStructure
    {
        /// <summary>
        /// Order 2 equals packet field index 2, the only index the packet reader stores.
        /// </summary>
        [DataMember(Name = "ModNetIdx", Order = 2, EmitDefaultValue = false, IsRequired = false)]
        public System.Collections.Generic.List<System.Int32> ModNetIdx;

        public AttribModBuffData()
        {
            this.ConstructLists();
        }

        /// <summary>
        /// An empty ModNetIdx becomes null so that EmitDefaultValue = false leaves it out, while a
        /// list such as [5] is written as it is.
        /// </summary>
        private void ClearLists()
        {
            if (this.ModNetIdx != null &&
                this.ModNetIdx.Count == 0)
            {
                this.ModNetIdx = null;
            }
        }

        [OnSerializing]
        private void OnSerializing(StreamingContext context)
        {
            this.ClearLists();
        }

        private void ConstructLists()
        {
            if (this.ModNetIdx == null)
            {
                this.ModNetIdx = new List<int>();
            }
        }

        [OnDeserializing]
        private void OnDeserializing(StreamingContext context)
        {
            this.ConstructLists();
        }

        [OnSerialized]
        private void OnSerialized(StreamingContext context)
        {
            this.ConstructLists();
        }

        /// <summary>
        /// Writes the list for every writer, and Deserialize(IFileReader) reads it back in the same
        /// single step, replacing the whole list.
        /// </summary>
        public override void Serialize(Cryptic.FileFormats.Serialization.IFileWriter writer, object state)
        {
            if (writer == null)
            {
                throw new ArgumentNullException("writer");
            }

            writer.WriteListInt32(this.ModNetIdx, 2400000, null);
        }

        public override void Deserialize(Cryptic.FileFormats.Serialization.IFileReader reader, object state)
        {
            if (reader == null)
            {
                throw new ArgumentNullException("reader");
            }

            this.ModNetIdx = reader.ReadListInt32(2400000, null);
        }

        /// <summary>
        /// After a false leading flag, accepts indexes 0 through 4, and only index 2 sets a field.
        /// Indexes 0, 1, 3 and 4 throw InvalidOperationException, so a stream carrying index 3
        /// passes the range check but still cannot be read.
        /// </summary>
        public override void Deserialize(Cryptic.FileFormats.Serialization.IPacketReader reader, object state)
        {
            bool leadingFlag = reader.ReadNativeBoolean();

            if (leadingFlag == true)
            {
                throw new FormatException();
            }

            while (true)
            {
                if (reader.ReadNativeBoolean() == false)
                {
                    break;
                }

                var field = reader.ReadNativeInt32Packed();
                if (field < 0 ||
                    field >= 5)
                {
                    throw new FormatException("invalid field index");
                }

                switch (field)
                {
                    case 0:
                    {
                        throw new InvalidOperationException("cannot serialize AttribModBuffData");
                    }

                    case 1:
                    {
                        throw new InvalidOperationException("cannot serialize {");
                    }

                    case 2:
                    {
                        this.ModNetIdx = reader.ReadListInt32(2400000, (leadingFlag == false));
                        break;
                    }

                    case 3:
                    {
                        throw new InvalidOperationException("cannot serialize StackGroup");
                    }

                    case 4:
                    {
                        throw new InvalidOperationException("cannot serialize }");
                    }

                    default:
                    {
                        throw new InvalidOperationException("cannot serialize unknown field");
                    }
                }
            }
        }
    }
}
