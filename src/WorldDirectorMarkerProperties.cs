/*
 * Reads and writes the properties of a world director marker, which are a byte flag for special
 * spawn locations and a spawn-type string. The file path handles the byte and then the string, and
 * Deserialize must mirror Serialize's order. The packet path reads a field-index stream in which
 * only indices 1 and 2 carry data. Any other in-range index throws, and writing packets is not
 * supported.
 */
using System;
using Gibbed.Cryptic.FileFormats;
using Gibbed.Cryptic.FileFormats.Serialization;
using Gibbed.StarTrekOnline.Serialization.StaticDefineList;
using System.Runtime.Serialization;

namespace Gibbed.StarTrekOnline.Serialization
{
    [DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public class WorldDirectorMarkerProperties : IStructure
    {
        public byte IsSpecialSpawnLocation;
        public string WorldSpawnType;

        public override void Serialize(IFileWriter writer, object state)
        {
            if (writer == null) throw new ArgumentNullException("writer");

            {
                // The flag is held as a byte, not a bool, so values other than 0 and 1 are not
                // narrowed before they reach the writer.
                writer.WriteValueByte(this.IsSpecialSpawnLocation, null);
                writer.WriteValueString(this.WorldSpawnType, null);
            }
        }

        public override void Deserialize(IFileReader reader, object state)
        {
            if (reader == null) throw new ArgumentNullException("reader");
            
            this.IsSpecialSpawnLocation = reader.ReadValueByte(null);
            this.WorldSpawnType = reader.ReadValueString(null);
        }

        public override void Serialize(IPacketWriter writer, object state)
        {
            throw new NotSupportedException();
        }

        public override void Deserialize(IPacketReader reader, object state)
        {
            var leadingFlag = reader.ReadNativeBoolean();
            // The stream must open with false; a true flag throws FormatException before any field
            // is read.
            if (leadingFlag == true)
            {
                throw new FormatException();
            }

            while (reader.ReadNativeBoolean() == true)
            {
                var field = reader.ReadNativeInt32Packed();
                // Indices 0 to 4 pass this check, but 0, 3 and 4 then throw in the switch. So an
                // input such as true,3 fails even though 3 is in range, while true,2,false sets
                // only WorldSpawnType.
                if (field < 0 || field >= 5)
                {
                    throw new FormatException("invalid field index");
                }

                switch (field)
                {
                    case 0:
                    {
                        throw new InvalidOperationException("cannot serialize WorldDirectorMarkerProperties");
                    }
                    case 1:
                    {
                        this.IsSpecialSpawnLocation = reader.ReadValueByte(leadingFlag == false);
                        break;
                    }
                    case 2:
                    {
                        this.WorldSpawnType = reader.ReadValueString(leadingFlag == false);
                        break;
                    }
                    case 3:
                    {
                        throw new InvalidOperationException("cannot serialize SpawnType");
                    }
                    case 4:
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
