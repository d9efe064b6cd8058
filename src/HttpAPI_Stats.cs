/*
 * Converts a named statistics record between data-contract serialization, a positional binary file
 * form and a tagged packet form. The record holds two WrappedEventCounter structures, a list of
 * EventCountsByCode entries and a PacketTimeCounters structure. The file writer and reader handle
 * the five fields in Order 2 to 6, and the packet reader uses those Order values as field indexes.
 * The constructor and the serialization callbacks keep CountsByResponse non-null except while
 * data-contract output is being written.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Gibbed.Cryptic.FileFormats;
using Gibbed.Cryptic.FileFormats.Serialization;

namespace Gibbed.StarTrekOnline.Serialization
{
    [DataContract(Namespace = "http://datacontract.serialization.example/startrekonline")]
    public partial class HttpAPI_Stats : IStructure
    {
        [DataMember(Name = "Name", Order = 2, EmitDefaultValue = false)]
        public System.String Name;

        [DataMember(Name = "All", Order = 3, EmitDefaultValue = false)]
        public WrappedEventCounter All;

        [DataMember(Name = "failed", Order = 4, EmitDefaultValue = false)]
        public WrappedEventCounter failed;

        /// <summary>
        /// IsRequired false lets data-contract input omit the list. In that case the member stays
        /// the empty list created before the members are read.
        /// </summary>
        [DataMember(Name = "CountsByResponse", Order = 5, EmitDefaultValue = false, IsRequired = false)]
        public System.Collections.Generic.List<EventCountsByCode> CountsByResponse;

        [DataMember(Name = "timeCounter", Order = 6, EmitDefaultValue = false)]
        public PacketTimeCounters timeCounter;

        public HttpAPI_Stats()
        {
            this.ConstructLists();
        }

        private void ClearLists()
        {
            // Turning an empty list into null lets EmitDefaultValue false drop the element. A list
            // with one or more entries is written unchanged.
            if (this.CountsByResponse != null && this.CountsByResponse.Count == 0) this.CountsByResponse = null;
        }

        [OnSerializing()]
        private void OnSerializing(StreamingContext context)
        {
            this.ClearLists();
        }

        private void ConstructLists()
        {
            if (this.CountsByResponse == null) this.CountsByResponse = new List<EventCountsByCode>();
        }

        [OnDeserializing()]
        private void OnDeserializing(StreamingContext context)
        {
            // This runs before any member is read, because data-contract deserialization does not
            // run the constructor.
            this.ConstructLists();
        }

        [OnSerialized()]
        private void OnSerialized(StreamingContext context)
        {
            // Brings back the empty list after writing, so code that adds counts does not meet a
            // null.
            this.ConstructLists();
        }

        public override void Serialize(IFileWriter writer, object state)
        {
            if (writer == null) throw new ArgumentNullException("writer");

            writer.WriteValueString(this.Name, null);
            // The false argument here, and for failed and timeCounter, is repeated in both
            // Deserialize methods. Writer and readers must agree on it for each field.
            writer.WriteValueStructure(this.All, false, null);
            writer.WriteValueStructure(this.failed, false, null);
            writer.WriteListStructure(this.CountsByResponse, 2400000, null);
            writer.WriteValueStructure(this.timeCounter, false, null);
        }

        public override void Deserialize(IFileReader reader, object state)
        {
            if (reader == null) throw new ArgumentNullException("reader");

            this.Name = reader.ReadValueString(null);
            this.All = reader.ReadValueStructure<WrappedEventCounter>(false, null);
            this.failed = reader.ReadValueStructure<WrappedEventCounter>(false, null);
            // This replaces the list the constructor built with whatever the reader returns, so no
            // earlier entries are kept.
            this.CountsByResponse = reader.ReadListStructure<EventCountsByCode>(2400000, null);
            this.timeCounter = reader.ReadValueStructure<PacketTimeCounters>(false, null);
        }

        public override void Deserialize(IPacketReader reader, object state)
        {
            var leadingFlag = reader.ReadNativeBoolean();
            if (leadingFlag == true)
            {
                throw new FormatException();
            }

            while (reader.ReadNativeBoolean() == true)
            {
                int fieldIndex = reader.ReadNativeInt32Packed();
                // Indexes 2 to 6 match the DataMember Order values. Indexes 0, 1 and 7 throw in
                // the switch.
                if (fieldIndex < 0 || fieldIndex >= 8)
                {
                    throw new FormatException("invalid field index");
                }

                switch (fieldIndex)
                {
                    case 0: throw new InvalidOperationException("cannot serialize HttpAPI_Stats");
                    case 1: throw new InvalidOperationException("cannot serialize {");
                    case 2:
                    {
                        this.Name = reader.ReadValueString(!leadingFlag);
                        break;
                    }
                    case 3:
                    {
                        // A repeated index 3 replaces All with the later structure; the two are
                        // not merged.
                        this.All = reader.ReadValueStructure<WrappedEventCounter>(false, !leadingFlag);
                        break;
                    }
                    case 4:
                    {
                        this.failed = reader.ReadValueStructure<WrappedEventCounter>(false, !leadingFlag);
                        break;
                    }
                    case 5:
                    {
                        this.CountsByResponse = reader.ReadListStructure<EventCountsByCode>(2400000, !leadingFlag);
                        break;
                    }
                    case 6:
                    {
                        // timeCounter is the last field read in every form, so it must stay last
                        // in Serialize as well.
                        this.timeCounter = reader.ReadValueStructure<PacketTimeCounters>(false, !leadingFlag);
                        break;
                    }
                    case 7: throw new InvalidOperationException("cannot serialize }");
                    default: throw new InvalidOperationException("cannot serialize unknown field");
                }
            }
        }
    }
}
