/*
 * Holds a list of PlayerMatchInfo records and moves it between three forms: DataContract XML
 * through the hook methods, an untagged file stream through IFileWriter and IFileReader, and a
 * tagged packet stream through IPacketReader. Before writing, the DataContract hooks swap an empty
 * list for null. After writing and before reading, they put a fresh empty list back, so the
 * element is omitted when empty but the field is otherwise never left null. The file path carries
 * the single list with no tag. The packet path reads flagged (index, value) pairs and accepts data
 * only at index 2.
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
    public partial class PerMatchPlayerStatList
        : IStructure
    {
        /// <summary>
        /// Order 2 is also the packet field index that Deserialize(IPacketReader) assigns to this
        /// list.
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name = "PlayerMatchStats", Order = 2, EmitDefaultValue = false, IsRequired = false)]
        public System.Collections.Generic.List<PlayerMatchInfo> PlayerMatchStats;

        /// <summary>
        /// Runs only from OnSerializing. Turning an empty list into null lets EmitDefaultValue =
        /// false drop the element from the output. A list that holds items is left as it is.
        /// </summary>
        private void ClearLists()
        {

            if (this.PlayerMatchStats != null && this.PlayerMatchStats.Count == 0)
            {
                this.PlayerMatchStats = null;
            }

        }

        [System.Runtime.Serialization.OnSerializing]
        private void OnSerializing(System.Runtime.Serialization.StreamingContext context)
        {
            this.ClearLists();
        }

        /// <summary>
        /// Starting with an empty list lets callers add items without a null check. The
        /// DataContract serializer does not run constructors, so OnDeserializing repeats the
        /// ConstructLists call.
        /// </summary>
        public PerMatchPlayerStatList()
        {
            this.ConstructLists();
        }

        private void ConstructLists()
        {

            if (this.PlayerMatchStats == null)
            {
                this.PlayerMatchStats = new List<PlayerMatchInfo>();
            }

        }

        [System.Runtime.Serialization.OnDeserializing]
        private void OnDeserializing(System.Runtime.Serialization.StreamingContext context)
        {
            this.ConstructLists();
        }

        /// <summary>
        /// Undoes ClearLists after writing. A list that was nulled is replaced by a new empty
        /// object rather than restored, so a reference held to the old empty list no longer matches
        /// the field.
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

            // The file form has no field tags, so this list is the whole payload and
            // Deserialize(IFileReader) must read it back the same way.
            writer.WriteListStructure<PlayerMatchInfo>(this.PlayerMatchStats, 2400000, null);
        }

        public override void Deserialize(IFileReader reader, object state)
        {
            if (reader == null)
            {
                throw new ArgumentNullException("reader");
            }

            // Replaces the field with the list returned by the reader rather than adding to the
            // one built in the constructor.
            this.PlayerMatchStats = reader.ReadListStructure<PlayerMatchInfo>(2400000, null);
        }

        /// <summary>
        /// Leading flag set means the packet is rejected before any field, so leadingFlag is false for
        /// the list read.
        /// </summary>
        public override void Deserialize(IPacketReader reader, object state)
        {
            var leadingFlag = reader.ReadNativeBoolean();

            if (leadingFlag == true)
            {
                throw new FormatException();
            }

            // Each pass reads a continuation flag, then a packed index and its value, and a false
            // flag ends the record. Fields may come in any order or repeat, and the last value
            // wins. A field that is absent keeps its current value, which for a new object is an
            // empty list.
            while (reader.ReadNativeBoolean() == true)
            {
                var field = reader.ReadNativeInt32Packed();
                // Indexes outside 0 to 3 are malformed input and raise FormatException. Indexes 0,
                // 1 and 3 pass this check but mark the type name and its braces, which hold no
                // value, so the switch raises InvalidOperationException for them.
                if (field < 0 || field >= 4)
                {
                    throw new FormatException("invalid field index");
                }

                switch (field)
                {
                    case 0:
                    {
                        throw new InvalidOperationException("cannot serialize PerMatchPlayerStatList");
                    }
                    case 1:
                    {
                        throw new InvalidOperationException("cannot serialize {");
                    }
                    case 2:
                    {

                        this.PlayerMatchStats = reader.ReadListStructure<PlayerMatchInfo>(2400000, leadingFlag == false);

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
