/*
 * Reads and writes a single byte flag for generating a distance field. The file path writes and
 * reads that one byte. The packet path only reads: it expects a false leading flag, then a
 * field-index stream in which index 2 is the only one that carries data. Writing packets is not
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
    public class WorldDistanceFieldProperties : IStructure
    {
        public byte GenerateDistanceField;

        public override void Serialize(IFileWriter writer, object state)
        {
            if (writer == null) throw new ArgumentNullException("writer");

            {
                // The flag is held as a byte, so any value, not just 0 or 1, is handed to the
                // writer unchanged.
                writer.WriteValueByte(this.GenerateDistanceField, null);
            }
        }

        public override void Deserialize(IFileReader reader, object state)
        {
            if (reader == null) throw new ArgumentNullException("reader");
            
            this.GenerateDistanceField = reader.ReadValueByte(null);
        }

        public override void Serialize(IPacketWriter writer, object state)
        {
            throw new NotSupportedException();
        }

        public override void Deserialize(IPacketReader reader, object state)
        {
            // A true leading flag is rejected, so the read in case 2 always gets true as its last
            // argument.
            var leadingFlag = reader.ReadNativeBoolean();
            if (leadingFlag == true)
            {
                throw new FormatException();
            }

            // A false continuation flag ends the loop, so a stream that opens with false,false
            // leaves GenerateDistanceField unchanged.
            while (reader.ReadNativeBoolean() == true)
            {
                var field = reader.ReadNativeInt32Packed();
                // Indices 0 to 3 pass this check, but 0, 1 and 3 throw. So the stream true,2,false
                // sets GenerateDistanceField, while true,1 fails.
                if (field < 0 || field >= 4)
                {
                    throw new FormatException("invalid field index");
                }

                switch (field)
                {
                    case 0:
                    {
                        throw new InvalidOperationException("cannot serialize WorldDistanceFieldProperties");
                    }
                    case 1:
                    {
                        throw new InvalidOperationException("cannot serialize {");
                    }
                    case 2:
                    {
                        this.GenerateDistanceField = reader.ReadValueByte(leadingFlag == false);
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
