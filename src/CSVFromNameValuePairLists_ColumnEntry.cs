/*
 * Pairs an integer row index with a string value and carries the pair in data contract, binary
 * file and indexed packet forms. It has no lists, so it needs no serialization hooks and its
 * constructor does nothing. The file write and read handle RowIndex and then Value, and a packet
 * can update either field alone.
 */
using System;
using System.Runtime.Serialization;
using Gibbed.Cryptic.FileFormats;
using Gibbed.Cryptic.FileFormats.Serialization;

namespace Gibbed.StarTrekOnline.Serialization
{
    [DataContract(Namespace = "http://datacontract.toolsmith.example/startrekonline", Name = "CSVFromNameValuePairLists_ColumnEntry")]
    public partial class CSVFromNameValuePairLists_ColumnEntry : IStructure
    {
        /// <summary>
        /// Orders 2 and 3 double as packet indices; a zero RowIndex is left out of the data
        /// contract output.
        /// </summary>
        [System.ComponentModel.DefaultValue(0), DataMember(Name = "RowIndex", Order = 2, EmitDefaultValue = false)]
        public System.Int32 RowIndex;

        [DataMember(Name = "Value", Order = 3, EmitDefaultValue = false)]
        public System.String Value;

        public CSVFromNameValuePairLists_ColumnEntry()
        {
        }

        #region IStructure
        /// <summary>
        /// RowIndex is written before Value, and the file Deserialize must read them in that same
        /// order.
        /// </summary>
        public override void Serialize(IFileWriter writer, object state)
        {
            if (writer == null) throw new ArgumentNullException("writer");

            writer.WriteValueInt32(this.RowIndex, null);
            writer.WriteValueString(this.Value, null);
        }

        public override void Deserialize(IFileReader reader, object state)
        {
            if (reader == null) throw new ArgumentNullException("reader");

            // Both fields are overwritten, so any earlier values are lost.
            this.RowIndex = reader.ReadValueInt32(null);
            this.Value = reader.ReadValueString(null);
        }

        /// <summary>
        /// Packet field updates. A true leading flag is rejected before anything is read.
        /// </summary>
        public override void Deserialize(IPacketReader reader, object state)
        {
            bool leadingFlag = reader.ReadNativeBoolean();
            if (leadingFlag == true)
            {
                throw new FormatException();
            }

            // Example: true, 3, a string, false replaces Value and keeps RowIndex.
            while (true)
            {
                if (reader.ReadNativeBoolean() == false)
                {
                    break;
                }

                int index = reader.ReadNativeInt32Packed();
                // The limit 0x05 permits 0 to 4; only 2 and 3 store a field, while 0, 1 and 4
                // throw in the switch.
                if (index < 0 || index >= 0x05)
                {
                    throw new FormatException("invalid field index");
                }

                switch (index)
                {
                    case 0:
                    {
                        throw new InvalidOperationException("cannot serialize CSVFromNameValuePairLists_ColumnEntry");
                    }
                    case 1:
                    {
                        throw new InvalidOperationException("cannot serialize {");
                    }
                    case 2:
                    {
                        this.RowIndex = reader.ReadValueInt32(!leadingFlag);
                        break;
                    }
                    case 3:
                    {
                        this.Value = reader.ReadValueString(!leadingFlag);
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
        #endregion
    }
}
