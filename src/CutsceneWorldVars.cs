/*
 * Wraps a list of WorldVariable entries and lets data-contract output drop that list when it is
 * empty. The constructor and the deserializing hook create the list when it is null. ClearLists
 * nulls an empty one just before data-contract serialization, and the serialized hook puts an
 * empty list back afterwards. The file writer and reader move the list as one block, and the
 * packet reader sets it from field index 2.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using Gibbed.Cryptic.FileFormats;
using Gibbed.Cryptic.FileFormats.Serialization;

namespace Gibbed.StarTrekOnline.Serialization
{
    [DataContract(Namespace = "http://datacontract.toolmaker.example/startrekonline")]
    public partial class CutsceneWorldVars : IStructure
    {
        [DataMember(Name = "WorldVars", Order = 2, EmitDefaultValue = false, IsRequired = false)]
        public System.Collections.Generic.List<WorldVariable> WorldVars;

        /// <summary>
        /// Only an empty list becomes null, which lets EmitDefaultValue = false drop the member.
        /// With zero items nothing is written; a list of three items stays untouched and is
        /// emitted.
        /// </summary>
        private void ClearLists()
        {
            if (this.WorldVars != null && this.WorldVars.Count == 0)
            {
                this.WorldVars = null;
            }
        }

        [OnSerializing()]
        private void OnSerializing(StreamingContext context)
        {
            this.ClearLists();
        }

        public CutsceneWorldVars()
        {
            // DataContractSerializer builds instances without running this constructor, which is
            // why OnDeserializing also calls ConstructLists. Without that hook, a document with no
            // WorldVars element would leave the field null.
            this.ConstructLists();
        }

        private void ConstructLists()
        {
            if (this.WorldVars == null)
            {
                this.WorldVars = new List<WorldVariable>();
            }
        }

        [OnDeserializing()]
        private void OnDeserializing(StreamingContext context)
        {
            this.ConstructLists();
        }

        /// <summary>
        /// Restores the empty list that ClearLists nulled, so code using the object after
        /// serialization still finds a list rather than null.
        /// </summary>
        [OnSerialized()]
        private void OnSerialized(StreamingContext context)
        {
            this.ConstructLists();
        }

        public override void Serialize(IFileWriter writer, object state)
        {
            if (writer == null)
            {
                throw new ArgumentNullException("writer");
            }

            // The same limit, 2400000, is passed here, in Deserialize and in the packet reader;
            // keep all three in step.
            writer.WriteListStructure<WorldVariable>(this.WorldVars, 2400000);
        }

        public override void Deserialize(IFileReader reader, object state)
        {
            if (reader == null)
            {
                throw new ArgumentNullException("reader");
            }

            this.WorldVars = reader.ReadListStructure<WorldVariable>(2400000);
        }

        public override void Serialize(IPacketWriter writer, object state)
        {
            throw new NotSupportedException();
        }

        public override void Deserialize(IPacketReader reader, object state)
        {
            bool leadingFlag = reader.ReadNativeBoolean();
            if (leadingFlag == true)
            {
                throw new FormatException();
            }

            while (reader.ReadNativeBoolean() == true)
            {
                int fieldIndex = reader.ReadNativeInt32Packed();
                if (fieldIndex < 0 || fieldIndex >= 4)
                {
                    throw new FormatException("invalid field index");
                }

                switch (fieldIndex)
                {
                    case 0:
                    {
                        throw new InvalidOperationException("cannot serialize CutsceneWorldVars");
                    }
                    case 1:
                    {
                        throw new InvalidOperationException("cannot serialize {");
                    }
                    case 2:
                    {
                        this.WorldVars = reader.ReadListStructure<WorldVariable>(2400000, !leadingFlag);
                        break;
                    }
                    case 3:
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
