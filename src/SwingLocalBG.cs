/*
 * Holds a Single array and an Int32 timestamp and carries them through the binary file writer and
 * reader and the packet reader. The array goes through WriteArrayQUATPYR and ReadArrayQUATPYR with
 * the same argument 4 on both sides, followed by the Int32, and the file read must keep that same
 * order. The packet reader maps index 2 to rotTarget and index 3 to lastAnchorTimeStamp.
 */
using System;
using System.Runtime.Serialization;
using Gibbed.Cryptic.FileFormats;
using Gibbed.Cryptic.FileFormats.Serialization;

namespace Gibbed.StarTrekOnline.Serialization
{
    [DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public partial class SwingLocalBG : IStructure
    {
        /// <summary>
        /// An array, not a list, so neither a constructor nor a hook creates it; it stays null
        /// until it is assigned or read.
        /// </summary>
        [DataMember(Name = "rotTarget", Order = 2, EmitDefaultValue = false)]
        public System.Single[] rotTarget;

        [System.ComponentModel.DefaultValue(0), DataMember(Name = "lastAnchorTimeStamp", Order = 3, EmitDefaultValue = false)]
        public System.Int32 lastAnchorTimeStamp;

        public override void Serialize(IFileWriter writer, object state)
        {
            if (writer == null)
            {
                throw new ArgumentNullException("writer");
            }

            writer.WriteArrayQUATPYR(this.rotTarget, 4);
            writer.WriteValueInt32(this.lastAnchorTimeStamp);
        }

        public override void Deserialize(IFileReader reader, object state)
        {
            if (reader == null)
            {
                throw new ArgumentNullException("reader");
            }

            // Assigns the array returned by the reader, replacing any existing one.
            this.rotTarget = reader.ReadArrayQUATPYR(4);
            this.lastAnchorTimeStamp = reader.ReadValueInt32();
        }

        public override void Deserialize(IPacketReader reader, object state)
        {
            bool leadingFlag = reader.ReadNativeBoolean();
            // A true leading flag is rejected outright, so every field read below is read as
            // required.
            if (leadingFlag == true)
            {
                throw new FormatException();
            }

            // Absent fields keep their values, so rotTarget can still be null after a packet read
            // that omits index 2.
            while (reader.ReadNativeBoolean() == true)
            {
                var index = reader.ReadNativeInt32Packed();
                // Indices 0 to 4 pass this check, but 0, 1 and 4 throw, which leaves only 2 and 3
                // as data fields.
                if (index < 0 || index >= 5)
                {
                    throw new FormatException("invalid field index");
                }

                switch (index)
                {
                    case 0:
                    {
                        throw new InvalidOperationException("cannot serialize SwingLocalBG");
                    }

                    case 1:
                    {
                        throw new InvalidOperationException("cannot serialize {");
                    }

                    case 2:
                    {
                        this.rotTarget = reader.ReadArrayQUATPYR(4, !leadingFlag);
                        break;
                    }

                    case 3:
                    {
                        this.lastAnchorTimeStamp = reader.ReadValueInt32(!leadingFlag);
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
