/*
 * Groups a list of PerfTimingEntry samples with a list of PerfTimerInfo records and moves both
 * between DataContract XML, an untagged file stream and a tagged packet stream. For XML,
 * OnSerializing nulls any empty list so it is omitted. OnSerialized and OnDeserializing rebuild
 * any missing list, so outside a write both fields are non-null. The file form writes
 * CollectedTimes then Timers with no tags, and the packet form accepts them as fields 2 and 3 in
 * any order.
 */
using System;
using System.Collections.Generic;
using Gibbed.Cryptic.FileFormats;
using Gibbed.Cryptic.FileFormats.Serialization;
using Gibbed.Cryptic.FileFormats.Serialization.Serializers;
using Gibbed.StarTrekOnline.FileFormats;
using Gibbed.StarTrekOnline.FileFormats.Serialization.Polymorphics;
using Gibbed.StarTrekOnline.Serialization;
using Gibbed.StarTrekOnline.Serialization.Polymorphics;


namespace Gibbed.StarTrekOnline.Serialization
{
    [System.Runtime.Serialization.DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public partial class PerfTimingReport
        : IStructure
    {
        /// <summary>
        /// Order 2 here and Order 3 on Timers are also the packet indexes read in
        /// Deserialize(IPacketReader).
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name = "CollectedTimes", Order = 2, EmitDefaultValue = false, IsRequired = false)]
        public System.Collections.Generic.List<PerfTimingEntry> CollectedTimes;

        [System.Runtime.Serialization.DataMember(Name = "Timers", Order = 3, EmitDefaultValue = false, IsRequired = false)]
        public System.Collections.Generic.List<PerfTimerInfo> Timers;

        /// <summary>
        /// Each list is checked on its own, so one can be nulled and omitted while the other, which
        /// holds items, is still written.
        /// </summary>
        private void ClearLists()
        {

            if (this.CollectedTimes != null && this.CollectedTimes.Count == 0)
            {
                this.CollectedTimes = null;
            }
            if (this.Timers != null && this.Timers.Count == 0)
            {
                this.Timers = null;
            }

        }

        [System.Runtime.Serialization.OnSerializing]
        private void OnSerializing(System.Runtime.Serialization.StreamingContext context)
        {
            this.ClearLists();
        }

        /// <summary>
        /// Sets up both lists so a new report can be filled without null checks. The DataContract
        /// serializer bypasses constructors, which is why OnDeserializing calls ConstructLists as
        /// well.
        /// </summary>
        public PerfTimingReport()
        {
            this.ConstructLists();
        }

        private void ConstructLists()
        {

            if (this.CollectedTimes == null)
            {
                this.CollectedTimes = new List<PerfTimingEntry>();
            }
            if (this.Timers == null)
            {
                this.Timers = new List<PerfTimerInfo>();
            }

        }

        [System.Runtime.Serialization.OnDeserializing]
        private void OnDeserializing(System.Runtime.Serialization.StreamingContext context)
        {
            this.ConstructLists();
        }

        /// <summary>
        /// Puts back a new empty list for any field that ClearLists set to null. A list that held
        /// items keeps the same object.
        /// </summary>
        [System.Runtime.Serialization.OnSerialized]
        private void OnSerialized(System.Runtime.Serialization.StreamingContext context)
        {
            this.ConstructLists();
        }

        public override void Serialize(IFileWriter writer, object state)
        {
            if (writer == null)
            {
                throw new ArgumentNullException("writer");
            }

            // CollectedTimes must come first, because Deserialize(IFileReader) reads the two lists
            // in this order and has no tag to tell them apart.
            writer.WriteListStructure<PerfTimingEntry>(this.CollectedTimes, 2400000, null);
            writer.WriteListStructure<PerfTimerInfo>(this.Timers, 2400000, null);
        }

        public override void Deserialize(IFileReader reader, object state)
        {
            if (reader == null)
            {
                throw new ArgumentNullException("reader");
            }

            // Each read replaces the field with the reader's list, discarding the list made by the
            // constructor.
            this.CollectedTimes = reader.ReadListStructure<PerfTimingEntry>(2400000, null);
            this.Timers = reader.ReadListStructure<PerfTimerInfo>(2400000, null);
        }

        public override void Deserialize(IPacketReader reader, object state)
        {
            var leadingFlag = reader.ReadNativeBoolean();

            // The packet is rejected outright when its leading flag is set, so every list read
            // below gets leadingFlag as false.
            if (leadingFlag == true)
            {
                throw new FormatException();
            }

            // Loops until a false continuation flag. A list missing from the packet keeps whatever
            // it held, which for a new object is an empty list. A list sent twice keeps only the
            // second.
            while (reader.ReadNativeBoolean() == true)
            {
                var field = reader.ReadNativeInt32Packed();
                // Valid indexes run from 0 to 4. Only 2 and 3 carry data, and the others throw in
                // the switch.
                if (field < 0 || field >= 5)
                {
                    throw new FormatException("invalid field index");
                }

                switch (field)
                {
                    case 0:
                    {
                        throw new InvalidOperationException("cannot serialize PerfTimingReport");
                    }
                    case 1:
                    {
                        throw new InvalidOperationException("cannot serialize {");
                    }
                    case 2:
                    {

                        this.CollectedTimes = reader.ReadListStructure<PerfTimingEntry>(2400000, leadingFlag == false);

                        break;
                    }
                    case 3:
                    {

                        this.Timers = reader.ReadListStructure<PerfTimerInfo>(2400000, leadingFlag == false);

                        break;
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
