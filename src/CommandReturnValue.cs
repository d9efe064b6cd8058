/*
 * Holds five values (two Int32 IDs, a result string, an Int32 time and a CommandServingFlags enum)
 * and moves them between three forms. The first is a data contract for text serialization, and the
 * second is a fixed-order binary layout through Serialize and Deserialize(IFileReader). The third
 * is a tagged packet stream read by Deserialize(IPacketReader). The DataMember Order values 2 to 6
 * equal the packet field indices, and both binary methods walk the same five fields in that same
 * order.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using Gibbed.Cryptic.FileFormats;
using Gibbed.Cryptic.FileFormats.Serialization;
using Gibbed.StarTrekOnline.Serialization.StaticDefineList;

namespace Gibbed.StarTrekOnline.Serialization
{
    [DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public partial class CommandReturnValue : IStructure
    {
        /// <summary>
        /// With EmitDefaultValue false, a zero here is left out of the data contract output, and an
        /// absent element leaves the field at zero.
        /// </summary>
        [DefaultValue(0), DataMember(Name = "CommandRequestID", Order = 2, EmitDefaultValue = false)]
        public System.Int32 CommandRequestID;

        [DefaultValue(0), DataMember(Name = "ClientID", Order = 3, EmitDefaultValue = false)]
        public System.Int32 ClientID;

        [DataMember(Name = "ResultString", Order = 4, EmitDefaultValue = false)]
        public System.String ResultString;

        [DefaultValue(0), DataMember(Name = "ObsoletionTime", Order = 5, EmitDefaultValue = false)]
        public System.Int32 ObsoletionTime;

        /// <summary>
        /// This field has no DataMember attribute, so the data contract sees the flags only as the
        /// string exposed by __wrapper_Flags below.
        /// </summary>
        public StaticDefineList.CommandServingFlags Flags;

        [DataMember(Name = "Flags", Order = 6, EmitDefaultValue = false)]
        [DefaultValue(default(string))]
        public string __wrapper_Flags
        {
            // Both accessors go through EnumParser, so the text form converts back to the same
            // enum value; assigning the string overwrites Flags directly.
            get { return EnumParser<CommandServingFlags>.ToStringValue(this.Flags); }
            set { this.Flags = EnumParser<CommandServingFlags>.FromStringValue(value); }
        }

        /// <summary>
        /// Writes the fields in a fixed order with no tags, and Deserialize(IFileReader) must read
        /// them in exactly this order, so adding or reordering a field means changing both methods
        /// together.
        /// </summary>
        public override void Serialize(IFileWriter writer, object state)
        {
            if (writer == null)
            {
                throw new ArgumentNullException("writer");
            }

            writer.WriteValueInt32(this.CommandRequestID);
            writer.WriteValueInt32(this.ClientID);
            writer.WriteValueString(this.ResultString);
            writer.WriteValueInt32(this.ObsoletionTime);
            // In the binary layout the flags are written as an Int32 enum value, not as the string
            // used by the data contract.
            writer.WriteValueInt32Enum(this.Flags);
        }

        public override void Deserialize(IFileReader reader, object state)
        {
            if (reader == null)
            {
                throw new ArgumentNullException("reader");
            }

            this.CommandRequestID = reader.ReadValueInt32();
            this.ClientID = reader.ReadValueInt32();
            this.ResultString = reader.ReadValueString();
            this.ObsoletionTime = reader.ReadValueInt32();
            this.Flags = reader.ReadValueInt32Enum<CommandServingFlags>();
        }

        /// <summary>
        /// Reads records made of a presence bool, a packed field index and a value, until a false
        /// bool ends the loop. Fields that never appear keep whatever value the object already
        /// held, so a packet may set only some fields.
        /// </summary>
        public override void Deserialize(IPacketReader reader, object state)
        {
            // A leading true is rejected, so every read below receives true for
            // !leadingFlag.
            var leadingFlag = reader.ReadNativeBoolean();
            if (leadingFlag == true)
            {
                throw new FormatException();
            }

            while (reader.ReadNativeBoolean() == true)
            {
                var fieldIndex = reader.ReadNativeInt32Packed();
                // Indices 8 and above, and negative ones, fail here with FormatException before
                // the switch is reached.
                if (fieldIndex < 0 || fieldIndex >= 8)
                {
                    throw new FormatException("invalid field index");
                }

                switch (fieldIndex)
                {
                    // Indices 0, 1 and 7 name no readable field and abort the read with
                    // InvalidOperationException.
                    case 0:
                    {
                        throw new InvalidOperationException("cannot serialize CommandReturnValue");
                    }
                    case 1:
                    {
                        throw new InvalidOperationException("cannot serialize {");
                    }
                    // Each index from 2 to 6 fills the field whose DataMember Order equals that
                    // index; for example, index 4 reads ResultString.
                    case 2:
                    {
                        this.CommandRequestID = reader.ReadValueInt32(!leadingFlag);
                        break;
                    }
                    case 3:
                    {
                        this.ClientID = reader.ReadValueInt32(!leadingFlag);
                        break;
                    }
                    case 4:
                    {
                        this.ResultString = reader.ReadValueString(!leadingFlag);
                        break;
                    }
                    case 5:
                    {
                        this.ObsoletionTime = reader.ReadValueInt32(!leadingFlag);
                        break;
                    }
                    case 6:
                    {
                        this.Flags = reader.ReadValueInt32Enum<CommandServingFlags>(!leadingFlag);
                        break;
                    }
                    case 7:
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
