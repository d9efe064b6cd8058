/*
 * Carries a timer name and two float totals and converts them between DataContract XML, an
 * untagged file stream and a tagged packet stream. The file methods write and read the three
 * values in one fixed order, and that order is the whole format. The packet reader loops over
 * flagged (index, value) pairs. Indexes 2 to 4 match the DataMember Order values, while 0, 1 and 5
 * are structural markers that cannot be read.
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
    public partial class PerfTimerInfo
        : IStructure
    {
        /// <summary>
        /// With EmitDefaultValue false, a null name is left out of DataContract output, and so is
        /// either float when it is 0.
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name = "TimerName", Order = 2, EmitDefaultValue = false)]
        public System.String TimerName;

        [System.ComponentModel.DefaultValue(0), System.Runtime.Serialization.DataMember(Name = "TotalTime", Order = 3, EmitDefaultValue = false)]
        public System.Single TotalTime;

        [System.ComponentModel.DefaultValue(0), System.Runtime.Serialization.DataMember(Name = "TotalSelfTime", Order = 4, EmitDefaultValue = false)]
        public System.Single TotalSelfTime;

        public override void Serialize(IFileWriter writer, object state)
        {
            if (writer == null)
            {
                throw new ArgumentNullException("writer");
            }

            // TimerName, TotalTime, TotalSelfTime: this order must match Deserialize(IFileReader)
            // exactly, since nothing in the stream says which value is which. The two floats use
            // the same call, so swapping them would give no read error, only exchanged values.
            writer.WriteValueString(this.TimerName, null);
            writer.WriteValueFloat(this.TotalTime, null);
            writer.WriteValueFloat(this.TotalSelfTime, null);
        }

        public override void Deserialize(IFileReader reader, object state)
        {
            if (reader == null)
            {
                throw new ArgumentNullException("reader");
            }

            // Each call consumes the next value in sequence, so these three lines must stay in the
            // order Serialize writes them.
            this.TimerName = reader.ReadValueString(null);
            this.TotalTime = reader.ReadValueFloat(null);
            this.TotalSelfTime = reader.ReadValueFloat(null);
        }

        public override void Deserialize(IPacketReader reader, object state)
        {
            // A set leading flag rejects the packet outright, so the field reads below always see
            // leadingFlag as false.
            var leadingFlag = reader.ReadNativeBoolean();

            if (leadingFlag == true)
            {
                throw new FormatException();
            }

            // Example: true, index 3, a float, then false sets only TotalTime. TimerName and
            // TotalSelfTime keep their prior values, which on a new object are null and 0. A
            // repeated index overwrites the earlier value.
            while (reader.ReadNativeBoolean() == true)
            {
                var field = reader.ReadNativeInt32Packed();
                // The bound 6 is one past the closing marker at index 5. Anything outside 0 to 5
                // raises FormatException, while known indexes that hold no field raise
                // InvalidOperationException in the switch.
                if (field < 0 || field >= 6)
                {
                    throw new FormatException("invalid field index");
                }

                switch (field)
                {
                    case 0:
                    {
                        throw new InvalidOperationException("cannot serialize PerfTimerInfo");
                    }
                    case 1:
                    {
                        throw new InvalidOperationException("cannot serialize {");
                    }
                    case 2:
                    {

                        this.TimerName = reader.ReadValueString(leadingFlag == false);

                        break;
                    }
                    case 3:
                    {

                        this.TotalTime = reader.ReadValueFloat(leadingFlag == false);

                        break;
                    }
                    case 4:
                    {

                        this.TotalSelfTime = reader.ReadValueFloat(leadingFlag == false);

                        break;
                    }
                    case 5:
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
