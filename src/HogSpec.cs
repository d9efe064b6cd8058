/*
 * Converts a record of a file name, a strip string, a list of Spec entries and a mirror_stripped
 * byte between data-contract serialization, a positional binary file form and a tagged packet
 * form. Serialize and the IFileReader Deserialize handle the four fields in one fixed order, so
 * the two must change together. The packet Deserialize instead reads field numbers equal to each
 * member's DataMember Order. The constructor and the serialization callbacks keep FileSpecs
 * non-null except while data-contract output is being written.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Gibbed.Cryptic.FileFormats;
using Gibbed.Cryptic.FileFormats.Serialization;

namespace Gibbed.StarTrekOnline.Serialization
{
    [DataContract(Namespace = "http://datacontract.serialization.example/startrekonline")]
    public partial class HogSpec : IStructure
    {
        /// <summary>
        /// The Order values 2 to 5 are also the packet field numbers in the switch below, so
        /// renumbering one side breaks the other.
        /// </summary>
        [DataMember(Name = "FileName", Order = 2, EmitDefaultValue = false)]
        public System.String FileName;

        [DataMember(Name = "strip", Order = 3, EmitDefaultValue = false)]
        public System.String strip;

        [DataMember(Name = "FileSpecs", Order = 4, EmitDefaultValue = false, IsRequired = false)]
        public System.Collections.Generic.List<Spec> FileSpecs;

        [System.ComponentModel.DefaultValue(0), DataMember(Name = "mirror_stripped", Order = 5, EmitDefaultValue = false)]
        public System.Byte mirror_stripped;

        public HogSpec()
        {
            // FileSpecs starts as an empty list, so callers can add entries without a null check.
            this.ConstructLists();
        }

        private void ClearLists()
        {
            // An empty list becomes null so that, with EmitDefaultValue false, the member is left
            // out of the output rather than written as an empty element.
            if (this.FileSpecs != null && this.FileSpecs.Count == 0) this.FileSpecs = null;
        }

        [OnSerializing()]
        private void OnSerializing(StreamingContext context)
        {
            this.ClearLists();
        }

        private void ConstructLists()
        {
            if (this.FileSpecs == null) this.FileSpecs = new List<Spec>();
        }

        [OnDeserializing()]
        private void OnDeserializing(StreamingContext context)
        {
            // Data-contract deserialization skips the constructor, so the list is made here; if
            // the input has no FileSpecs element, the member stays an empty list instead of null.
            this.ConstructLists();
        }

        [OnSerialized()]
        private void OnSerialized(StreamingContext context)
        {
            // Puts back the empty list that ClearLists replaced with null, so the object can be
            // used again after it is written.
            this.ConstructLists();
        }

        public override void Serialize(IFileWriter writer, object state)
        {
            if (writer == null) throw new ArgumentNullException("writer");

            writer.WriteValueString(this.FileName, null);
            writer.WriteValueString(this.strip, null);
            // The readers pass the same 2400000 argument, and writer and readers must agree on it.
            writer.WriteListStructure(this.FileSpecs, 2400000, null);
            writer.WriteValueByte(this.mirror_stripped, null);
        }

        public override void Deserialize(IFileReader reader, object state)
        {
            if (reader == null) throw new ArgumentNullException("reader");

            this.FileName = reader.ReadValueString(null);
            this.strip = reader.ReadValueString(null);
            this.FileSpecs = reader.ReadListStructure<Spec>(2400000, null);
            this.mirror_stripped = reader.ReadValueByte(null);
        }

        public override void Deserialize(IPacketReader reader, object state)
        {
            // The packet form starts with a flag; a set flag is rejected, so leadingFlag is always
            // false below and every read gets true.
            var leadingFlag = reader.ReadNativeBoolean();
            if (leadingFlag == true)
            {
                throw new FormatException();
            }

            // Each field is preceded by a true flag, and a false flag ends the record. Fields can
            // arrive in any order or repeat, and the last one read wins; fields that are not sent
            // keep their old values. For example, true, 3, a string, false sets only strip.
            while (reader.ReadNativeBoolean() == true)
            {
                int fieldIndex = reader.ReadNativeInt32Packed();
                if (fieldIndex < 0 || fieldIndex >= 7)
                {
                    throw new FormatException("invalid field index");
                }

                switch (fieldIndex)
                {
                    // Indexes 0, 1 and 6 pass the range check but throw here, so only 2 to 5 carry
                    // data.
                    case 0: throw new InvalidOperationException("cannot serialize HogSpec");
                    case 1: throw new InvalidOperationException("cannot serialize {");
                    case 2:
                    {
                        this.FileName = reader.ReadValueString(!leadingFlag);
                        break;
                    }
                    case 3:
                    {
                        this.strip = reader.ReadValueString(!leadingFlag);
                        break;
                    }
                    case 4:
                    {
                        this.FileSpecs = reader.ReadListStructure<Spec>(2400000, !leadingFlag);
                        break;
                    }
                    case 5:
                    {
                        this.mirror_stripped = reader.ReadValueByte(!leadingFlag);
                        break;
                    }
                    case 6: throw new InvalidOperationException("cannot serialize }");
                    default: throw new InvalidOperationException("cannot serialize unknown field");
                }
            }
        }
    }
}
