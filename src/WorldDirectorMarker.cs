/*
 * Reads and writes a world director marker, which holds a shared encounter-object block, a
 * properties block, a position and a rotation. The file path writes and reads the four members in
 * one fixed order, so Serialize and Deserialize must change together. The packet path only reads.
 * It expects a false leading flag, then a run of flagged field indices that each fill one member.
 * Indices with no member behind them throw, and writing to a packet is not supported.
 */
using System;
using Gibbed.Cryptic.FileFormats;
using Gibbed.Cryptic.FileFormats.Serialization;
using Gibbed.StarTrekOnline.Serialization.StaticDefineList;
using System.Runtime.Serialization;

namespace Gibbed.StarTrekOnline.Serialization
{
    [DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public class WorldDirectorMarker : IStructure
    {
        public WorldEncounterObject common_data;
        public WorldDirectorMarkerProperties Properties;
        public float[] marker_pos;
        public float[] marker_rot;

        public override void Serialize(IFileWriter writer, object state)
        {
            if (writer == null) throw new ArgumentNullException("writer");
            
            {
                // The second argument is false for common_data and true for Properties.
                // Deserialize passes the same values, and the two methods must keep them paired.
                writer.WriteValueStructure<WorldEncounterObject>(this.common_data, false, null);
                writer.WriteValueStructure<WorldDirectorMarkerProperties>(this.Properties, true, null);
                // The counts are fixed on both read and write: marker_pos is handled as 3 floats,
                // and marker_rot as 4 elements through the QUATPYR calls.
                writer.WriteArrayFloat(this.marker_pos, 3, null);
                writer.WriteArrayQUATPYR(this.marker_rot, 4, null);
            }
        }

        public override void Deserialize(IFileReader reader, object state)
        {
            if (reader == null) throw new ArgumentNullException("reader");
            
            this.common_data = reader.ReadValueStructure<WorldEncounterObject>(false, null);
            this.Properties = reader.ReadValueStructure<WorldDirectorMarkerProperties>(true, null);
            this.marker_pos = reader.ReadArrayFloat(3, null);
            this.marker_rot = reader.ReadArrayQUATPYR(4, null);
        }

        public override void Serialize(IPacketWriter writer, object state)
        {
            throw new NotSupportedException();
        }

        public override void Deserialize(IPacketReader reader, object state)
        {
            // A true leading flag is rejected, so past this check leadingFlag is always false and
            // every read below gets true as its last argument.
            var leadingFlag = reader.ReadNativeBoolean();
            if (leadingFlag == true)
            {
                throw new FormatException();
            }

            // Each pass reads a continuation flag and then a packed field index, and a false flag
            // ends the loop, so members never named in the stream keep their current values. For
            // example, the sequence true,4,true,5,false sets marker_pos and then marker_rot, and
            // leaves common_data and Properties untouched.
            while (reader.ReadNativeBoolean() == true)
            {
                var field = reader.ReadNativeInt32Packed();
                if (field < 0 || field >= 7)
                {
                    throw new FormatException("invalid field index");
                }

                switch (field)
                {
                    case 0:
                    {
                        throw new InvalidOperationException("cannot serialize WorldDirectorMarker");
                    }
                    case 1:
                    {
                        throw new InvalidOperationException("cannot serialize {");
                    }
                    case 2:
                    {
                        this.common_data = reader.ReadValueStructure<WorldEncounterObject>(false, leadingFlag == false);
                        break;
                    }
                    case 3:
                    {
                        this.Properties = reader.ReadValueStructure<WorldDirectorMarkerProperties>(true, leadingFlag == false);
                        break;
                    }
                    case 4:
                    {
                        this.marker_pos = reader.ReadArrayFloat(3, leadingFlag == false);
                        break;
                    }
                    case 5:
                    {
                        this.marker_rot = reader.ReadArrayQUATPYR(4, leadingFlag == false);
                        break;
                    }
                    case 6:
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
