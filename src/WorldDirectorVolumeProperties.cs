/*
 * Reads and writes world director volume properties: a group number, three byte flags, a mode
 * reference and a list of spawn filters. The DataContract callbacks keep spawnfilters non-null in
 * memory but set it to null while an empty list is being written. The file and packet paths read
 * and write the members in a fixed order. The packet path reads a field-index stream where indices
 * 1 to 6 each fill one member, and writing packets is not supported.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Gibbed.Cryptic.FileFormats;
using Gibbed.Cryptic.FileFormats.Serialization;
using Gibbed.StarTrekOnline.Serialization.StaticDefineList;

namespace Gibbed.StarTrekOnline.Serialization
{
    [DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public class WorldDirectorVolumeProperties : IStructure
    {
        public int GroupName;
        public byte SafeArea;
        public string ChangeModeTo;
        public byte AllowSpawnsInVisibleRange;
        public byte EnableSpawnFilter;
        /// <summary>
        /// Normally non-null, because the constructor and the deserializing and serialized
        /// callbacks each create an empty list when it is null.
        /// </summary>
        public List<WorldDirectorVolumeSpawnFilter> spawnfilters;

        private void ClearLists()
        {
            // Only an empty list is dropped; a list with entries is left for serialization as it
            // is.
            if (this.spawnfilters != null &&
                this.spawnfilters.Count == 0)
            {
                this.spawnfilters = null;
            }
        }

        /// <summary>
        /// Runs before a DataContract write, so an empty spawnfilters is emitted as null, and
        /// OnSerialized rebuilds it afterwards. For example, an empty list becomes null during the
        /// write and a fresh empty list after it, while a list of two filters is not touched.
        /// </summary>
        [OnSerializing]
        private void OnSerializing(StreamingContext context)
        {
            this.ClearLists();
        }

        public WorldDirectorVolumeProperties()
        {
            this.ConstructLists();
        }

        private void ConstructLists()
        {
            if (this.spawnfilters == null)
            {
                this.spawnfilters = new List<WorldDirectorVolumeSpawnFilter>();
            }
        }

        /// <summary>
        /// DataContractSerializer does not run the constructor, so this callback gives spawnfilters
        /// a list before the members are filled.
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
            if (writer == null) throw new ArgumentNullException("writer");

            {
                writer.WriteValueInt32(this.GroupName, null);
                writer.WriteValueByte(this.SafeArea, null);
                // ChangeModeTo goes through the reference calls, not the string ones, and
                // Deserialize and packet case 3 use the matching reference reader.
                writer.WriteValueReference(this.ChangeModeTo, null);
                writer.WriteValueByte(this.AllowSpawnsInVisibleRange, null);
                writer.WriteValueByte(this.EnableSpawnFilter, null);
                // The same 2400000 argument is passed to the list calls in Serialize, in
                // Deserialize and in packet case 6.
                writer.WriteListStructure<WorldDirectorVolumeSpawnFilter>(this.spawnfilters, 2400000, null);
            }
        }

        public override void Deserialize(IFileReader reader, object state)
        {
            if (reader == null) throw new ArgumentNullException("reader");
            
            this.GroupName = reader.ReadValueInt32(null);
            this.SafeArea = reader.ReadValueByte(null);
            this.ChangeModeTo = reader.ReadValueReference(null);
            this.AllowSpawnsInVisibleRange = reader.ReadValueByte(null);
            this.EnableSpawnFilter = reader.ReadValueByte(null);
            this.spawnfilters = reader.ReadListStructure<WorldDirectorVolumeSpawnFilter>(2400000, null);
        }

        public override void Serialize(IPacketWriter writer, object state)
        {
            throw new NotSupportedException();
        }

        public override void Deserialize(IPacketReader reader, object state)
        {
            // The leading flag must be false, so the leadingFlag == false argument below is always
            // true.
            var leadingFlag = reader.ReadNativeBoolean();
            if (leadingFlag == true)
            {
                throw new FormatException();
            }

            while (reader.ReadNativeBoolean() == true)
            {
                var field = reader.ReadNativeInt32Packed();
                // Indices 0 to 7 pass this check, but 0 and 7 then throw. A stream such as
                // true,6,false replaces spawnfilters with the list that was read and leaves the
                // other members as they were.
                if (field < 0 || field >= 8)
                {
                    throw new FormatException("invalid field index");
                }

                switch (field)
                {
                    case 0:
                    {
                        throw new InvalidOperationException("cannot serialize WorldDirectorVolumeProperties");
                    }
                    case 1:
                    {
                        this.GroupName = reader.ReadValueInt32(leadingFlag == false);
                        break;
                    }
                    case 2:
                    {
                        this.SafeArea = reader.ReadValueByte(leadingFlag == false);
                        break;
                    }
                    case 3:
                    {
                        this.ChangeModeTo = reader.ReadValueReference(leadingFlag == false);
                        break;
                    }
                    case 4:
                    {
                        this.AllowSpawnsInVisibleRange = reader.ReadValueByte(leadingFlag == false);
                        break;
                    }
                    case 5:
                    {
                        this.EnableSpawnFilter = reader.ReadValueByte(leadingFlag == false);
                        break;
                    }
                    case 6:
                    {
                        this.spawnfilters = reader.ReadListStructure<WorldDirectorVolumeSpawnFilter>(2400000, leadingFlag == false);
                        break;
                    }
                    case 7:
                    {
                        throw new InvalidOperationException("cannot serialize End");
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
