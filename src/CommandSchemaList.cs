/*
 * Wraps a list of CommandSchema entries so that the whole list can be carried in three forms: a
 * data contract, a binary file and a packet stream. Its data contract hooks apply the same rule as
 * CommandSchema: the list is null only while it is being written, so an empty list is omitted, and
 * it is non-null at every other time. The binary and packet readers replace the list as a whole
 * with what the reader returns.
 */
using System;
using System.Runtime.Serialization;
using System.Collections.Generic;
using Gibbed.Cryptic.FileFormats;
using Gibbed.Cryptic.FileFormats.Serialization;

namespace Gibbed.StarTrekOnline.Serialization
{
    [DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public partial class CommandSchemaList : IStructure
    {
        /// <summary>
        /// The single field, whose DataMember Order 2 is also its packet field index.
        /// </summary>
        [DataMember(Name = "Command", Order = 2, EmitDefaultValue = false, IsRequired = false)]
        public System.Collections.Generic.List<CommandSchema> Command;

        /// <summary>
        /// Setting an empty list to null lets EmitDefaultValue false drop the Command element from
        /// the data contract output.
        /// </summary>
        private void ClearLists()
        {
            if (this.Command != null && this.Command.Count == 0)
            {
                this.Command = null;
            }
        }

        [OnSerializing]
        private void OnSerializing(StreamingContext context)
        {
            this.ClearLists();
        }

        public CommandSchemaList()
        {
            this.ConstructLists();
        }

        private void ConstructLists()
        {
            if (this.Command == null)
            {
                this.Command = new List<CommandSchema>();
            }
        }

        /// <summary>
        /// Needed because data contract deserialization skips the constructor; without it, input
        /// lacking a Command element would leave the field null.
        /// </summary>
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

        public override void Serialize(IFileWriter writer, object state)
        {
            if (writer == null)
            {
                throw new ArgumentNullException("writer");
            }

            // The argument 2400000 must match the value passed by both readers below.
            writer.WriteListStructure(this.Command, 2400000);
        }

        public override void Deserialize(IFileReader reader, object state)
        {
            if (reader == null)
            {
                throw new ArgumentNullException("reader");
            }

            this.Command = reader.ReadListStructure<CommandSchema>(2400000);
        }

        /// <summary>
        /// Index 2 is the only field here: indices 0, 1 and 3 throw InvalidOperationException, and
        /// 4 or above fails the range check with FormatException. A packet with no records leaves
        /// the list unchanged, which after construction means empty.
        /// </summary>
        public override void Deserialize(IPacketReader reader, object state)
        {
            var leadingFlag = reader.ReadNativeBoolean();
            if (leadingFlag == true)
            {
                throw new FormatException();
            }

            while (reader.ReadNativeBoolean() == true)
            {
                var fieldIndex = reader.ReadNativeInt32Packed();
                if (fieldIndex < 0 || fieldIndex >= 4)
                {
                    throw new FormatException("invalid field index");
                }

                switch (fieldIndex)
                {
                    case 0:
                    {
                        throw new InvalidOperationException("cannot serialize CommandSchemaList");
                    }
                    case 1:
                    {
                        throw new InvalidOperationException("cannot serialize {");
                    }
                    case 2:
                    {
                        this.Command = reader.ReadListStructure<CommandSchema>(2400000, !leadingFlag);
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
