/*
 * Represents one timing sample as two Int32 fields (Timer, Parent) and two floats (Time,
 * SelfTime), converted between DataContract XML, an untagged file stream and a tagged packet
 * stream. The file methods handle the four values in one fixed order with no tags, so Serialize
 * and Deserialize(IFileReader) must stay in step. The packet reader takes flagged (index, value)
 * pairs until the flag is false. Indexes 2 to 5 line up with the DataMember Order values, and 0, 1
 * and 6 are markers that throw.
 */
using System;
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
    public partial class PerfTimingEntry
        : IStructure
    {
        /// <summary>
        /// Zero is the CLR default, so with EmitDefaultValue false a zero Timer is omitted from
        /// DataContract output and reads back as 0. The same holds for the other fields at zero.
        /// </summary>
        [System.ComponentModel.DefaultValue(0), System.Runtime.Serialization.DataMember(Name = "Timer", Order = 2, EmitDefaultValue = false)]
        public System.Int32 Timer;

        [System.ComponentModel.DefaultValue(0), System.Runtime.Serialization.DataMember(Name = "Parent", Order = 3, EmitDefaultValue = false)]
        public System.Int32 Parent;

        [System.ComponentModel.DefaultValue(0), System.Runtime.Serialization.DataMember(Name = "Time", Order = 4, EmitDefaultValue = false)]
        public System.Single Time;

        [System.ComponentModel.DefaultValue(0), System.Runtime.Serialization.DataMember(Name = "SelfTime", Order = 5, EmitDefaultValue = false)]
        public System.Single SelfTime;

        public override void Serialize(IFileWriter writer, object state)
        {
            if (writer == null)
            {
                throw new ArgumentNullException("writer");
            }

            // Timer and Parent are written by the same call, so swapping these two lines would
            // cause no read error on the other side, only exchanged values. The order shown is
            // what Deserialize(IFileReader) expects.
            writer.WriteValueInt32(this.Timer, null);
            writer.WriteValueInt32(this.Parent, null);
            writer.WriteValueFloat(this.Time, null);
            writer.WriteValueFloat(this.SelfTime, null);
        }

        public override void Deserialize(IFileReader reader, object state)
        {
            if (reader == null)
            {
                throw new ArgumentNullException("reader");
            }

            // Reads back in the exact order Serialize wrote: two Int32 values, then two floats.
            this.Timer = reader.ReadValueInt32(null);
            this.Parent = reader.ReadValueInt32(null);
            this.Time = reader.ReadValueFloat(null);
            this.SelfTime = reader.ReadValueFloat(null);
        }

        public override void Deserialize(IPacketReader reader, object state)
        {
            // A set leading flag aborts the read, so leadingFlag is false for every field call below.
            var leadingFlag = reader.ReadNativeBoolean();

            if (leadingFlag == true)
            {
                throw new FormatException();
            }

            // Example: true, index 2, 7, true, index 5, 0.5, then false sets Timer to 7 and
            // SelfTime to 0.5. Parent and Time are left untouched.
            while (reader.ReadNativeBoolean() == true)
            {
                var field = reader.ReadNativeInt32Packed();
                // 7 is one past the closing marker at index 6. Out-of-range indexes raise
                // FormatException, while 0, 1 and 6 pass this check and raise
                // InvalidOperationException below.
                if (field < 0 || field >= 7)
                {
                    throw new FormatException("invalid field index");
                }

                switch (field)
                {
                    case 0:
                    {
                        throw new InvalidOperationException("cannot serialize PerfTimingEntry");
                    }
                    case 1:
                    {
                        throw new InvalidOperationException("cannot serialize {");
                    }
                    case 2:
                    {

                        this.Timer = reader.ReadValueInt32(leadingFlag == false);

                        break;
                    }
                    case 3:
                    {

                        this.Parent = reader.ReadValueInt32(leadingFlag == false);

                        break;
                    }
                    case 4:
                    {

                        this.Time = reader.ReadValueFloat(leadingFlag == false);

                        break;
                    }
                    case 5:
                    {

                        this.SelfTime = reader.ReadValueFloat(leadingFlag == false);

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
