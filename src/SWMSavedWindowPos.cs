/*
 * Holds one saved window placement (seven Int32 values and a list of NameValuePair entries) and
 * carries it through three encodings: DataContract serialization, a fixed-order binary file via
 * IFileWriter and IFileReader, and a tagged packet stream via IPacketReader. The file path writes
 * and reads the same fields in the same order with no tags, so its two methods must change
 * together. The packet path identifies each field by an index that equals the member's DataMember
 * Order. The constructor and the DataContract hooks share ConstructLists and ClearLists so that
 * the extra-data list is non-null except while DataContract output is being written.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Gibbed.Cryptic.FileFormats;
using Gibbed.Cryptic.FileFormats.Serialization;

namespace Gibbed.StarTrekOnline.Serialization
{
    [DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public partial class SWMSavedWindowPos : IStructure
    {
        /// <summary>
        /// Order 2 also serves as packet field index 2; each data member's Order equals the case
        /// number that fills it in the packet Deserialize.
        /// </summary>
        [System.ComponentModel.DefaultValue(0), DataMember(Name = "WindowType", Order = 2, EmitDefaultValue = false)]
        public System.Int32 WindowType;

        [System.ComponentModel.DefaultValue(0), DataMember(Name = "UserIndex", Order = 3, EmitDefaultValue = false)]
        public System.Int32 UserIndex;

        [System.ComponentModel.DefaultValue(0), DataMember(Name = "DlgResourceID", Order = 4, EmitDefaultValue = false)]
        public System.Int32 DlgResourceID;

        [System.ComponentModel.DefaultValue(0), DataMember(Name = "X", Order = 5, EmitDefaultValue = false)]
        public System.Int32 X;

        [System.ComponentModel.DefaultValue(0), DataMember(Name = "Y", Order = 6, EmitDefaultValue = false)]
        public System.Int32 Y;

        [System.ComponentModel.DefaultValue(0), DataMember(Name = "Width", Order = 7, EmitDefaultValue = false)]
        public System.Int32 Width;

        [System.ComponentModel.DefaultValue(0), DataMember(Name = "Height", Order = 8, EmitDefaultValue = false)]
        public System.Int32 Height;

        /// <summary>
        /// Non-null at all times except between OnSerializing and OnSerialized, when an empty list
        /// is set to null so EmitDefaultValue=false leaves it out of DataContract output.
        /// </summary>
        [DataMember(Name = "sppExtraSaveData", Order = 9, EmitDefaultValue = false, IsRequired = false)]
        public System.Collections.Generic.List<NameValuePair> sppExtraSaveData;

        private void ClearLists()
        {
            if (this.sppExtraSaveData != null && this.sppExtraSaveData.Count == 0)
            {
                this.sppExtraSaveData = null;
            }
        }

        [OnSerializing]
        private void OnSerializing(StreamingContext context)
        {
            this.ClearLists();
        }

        /// <summary>
        /// Starts with an empty list so callers can add entries without a null check.
        /// </summary>
        public SWMSavedWindowPos()
        {
            this.ConstructLists();
        }

        private void ConstructLists()
        {
            if (this.sppExtraSaveData == null)
            {
                this.sppExtraSaveData = new List<NameValuePair>();
            }
        }

        /// <summary>
        /// DataContract deserialization does not run the constructor, so the list is created here;
        /// a payload without sppExtraSaveData then still yields an empty list, not null.
        /// </summary>
        [OnDeserializing]
        private void OnDeserializing(StreamingContext context)
        {
            this.ConstructLists();
        }

        [OnSerialized]
        private void OnSerialized(StreamingContext context)
        {
            // Restores the empty list that ClearLists nulled, so the object is usable again after
            // being serialized.
            this.ConstructLists();
        }

        public override void Serialize(IFileWriter writer, object state)
        {
            if (writer == null)
            {
                throw new ArgumentNullException("writer");
            }

            // Untagged fixed order: seven Int32 values, then the list. Deserialize(IFileReader)
            // reads in exactly this order, so moving, adding or removing a write here needs the
            // same change there, or every later value is misread.
            writer.WriteValueInt32(this.WindowType);
            writer.WriteValueInt32(this.UserIndex);
            writer.WriteValueInt32(this.DlgResourceID);
            writer.WriteValueInt32(this.X);
            writer.WriteValueInt32(this.Y);
            writer.WriteValueInt32(this.Width);
            writer.WriteValueInt32(this.Height);
            // ReadListStructure on the read side is passed the same 2400000 argument; keep the two
            // in step.
            writer.WriteListStructure(this.sppExtraSaveData, 2400000);
        }

        public override void Deserialize(IFileReader reader, object state)
        {
            if (reader == null)
            {
                throw new ArgumentNullException("reader");
            }

            this.WindowType = reader.ReadValueInt32();
            this.UserIndex = reader.ReadValueInt32();
            this.DlgResourceID = reader.ReadValueInt32();
            this.X = reader.ReadValueInt32();
            this.Y = reader.ReadValueInt32();
            this.Width = reader.ReadValueInt32();
            this.Height = reader.ReadValueInt32();
            // Assigns the list returned by the reader, replacing the existing instance instead of
            // filling it.
            this.sppExtraSaveData = reader.ReadListStructure<NameValuePair>(2400000);
        }

        public override void Deserialize(IPacketReader reader, object state)
        {
            bool leadingFlag = reader.ReadNativeBoolean();
            if (leadingFlag == true)
            {
                throw new FormatException();
            }

            // Each pass reads a presence flag and, while it is true, a packed field index; fields
            // never named keep their current values, and an index seen twice takes its later
            // value.
            while (reader.ReadNativeBoolean() == true)
            {
                var index = reader.ReadNativeInt32Packed();
                // Indices outside 0 to 10 are a FormatException; inside the range, 0, 1 and 10
                // throw InvalidOperationException, so only 2 through 9 carry data. For example,
                // index 5 reads one Int32 into X.
                if (index < 0 || index >= 11)
                {
                    throw new FormatException("invalid field index");
                }

                switch (index)
                {
                    case 0:
                    {
                        throw new InvalidOperationException("cannot serialize SWMSavedWindowPos");
                    }

                    case 1:
                    {
                        throw new InvalidOperationException("cannot serialize {");
                    }

                    case 2:
                    {
                        // leadingFlag is always false by this point, so !leadingFlag passes true
                        // to every read.
                        this.WindowType = reader.ReadValueInt32(!leadingFlag);
                        break;
                    }

                    case 3:
                    {
                        this.UserIndex = reader.ReadValueInt32(!leadingFlag);
                        break;
                    }

                    case 4:
                    {
                        this.DlgResourceID = reader.ReadValueInt32(!leadingFlag);
                        break;
                    }

                    case 5:
                    {
                        this.X = reader.ReadValueInt32(!leadingFlag);
                        break;
                    }

                    case 6:
                    {
                        this.Y = reader.ReadValueInt32(!leadingFlag);
                        break;
                    }

                    case 7:
                    {
                        this.Width = reader.ReadValueInt32(!leadingFlag);
                        break;
                    }

                    case 8:
                    {
                        this.Height = reader.ReadValueInt32(!leadingFlag);
                        break;
                    }

                    case 9:
                    {
                        this.sppExtraSaveData = reader.ReadListStructure<NameValuePair>(2400000, !leadingFlag);
                        break;
                    }

                    case 10:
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
