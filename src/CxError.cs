/*
 * Holds one record of integers, strings, three enums and two NameValuePair lists, and converts it
 * between data-contract, fixed-order binary file and tagged packet forms. The three enums reach
 * data-contract output only as strings, through wrapper properties whose Order values slot them
 * between the plain fields. The two lists are created in the constructor and before data-contract
 * deserialization, nulled when empty just before data-contract serialization, and recreated after
 * it. Binary file reading and writing must visit the fields in one shared order, while the packet
 * reader picks fields by index.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using Gibbed.Cryptic.FileFormats;
using Gibbed.Cryptic.FileFormats.Serialization;

namespace Gibbed.StarTrekOnline.Serialization
{
    [DataContract(Namespace = "http://datacontract.toolmaker.example/startrekonline")]
    public partial class CxError : IStructure
    {
        /// <summary>
        /// Order 2 is also the packet index that sets Key. Indices 2 through 16 match DataMember
        /// Order values one-for-one, with the three enum orders supplied by the wrapper properties.
        /// </summary>
        [DefaultValue(0), DataMember(Name = "Key", Order = 2, EmitDefaultValue = false)]
        public System.Int32 Key;

        /// <summary>
        /// No DataMember: data-contract output carries this enum as text through __wrapper_Category
        /// at Order 3. Flags (Order 6) and BlameStatus (Order 12) work the same way.
        /// </summary>
        public StaticDefineList.CxErrorCategory Category;

        [DefaultValue(0), DataMember(Name = "TimeStamp", Order = 4, EmitDefaultValue = false)]
        public System.Int32 TimeStamp;

        [DataMember(Name = "ErrorString", Order = 5, EmitDefaultValue = false)]
        public System.String ErrorString;

        public StaticDefineList.CxErrorFlags Flags;

        [DataMember(Name = "SourceFileName", Order = 7, EmitDefaultValue = false)]
        public System.String SourceFileName;

        [DefaultValue(0), DataMember(Name = "SourceLineNum", Order = 8, EmitDefaultValue = false)]
        public System.Int32 SourceLineNum;

        [DataMember(Name = "DataFileName", Order = 9, EmitDefaultValue = false)]
        public System.String DataFileName;

        [DefaultValue(0), DataMember(Name = "DataLineNum", Order = 10, EmitDefaultValue = false)]
        public System.Int32 DataLineNum;

        [DataMember(Name = "DataFileName_FullPath", Order = 11, EmitDefaultValue = false)]
        public System.String DataFileName_FullPath;

        public StaticDefineList.CxErrorBlameStatus BlameStatus;

        [DataMember(Name = "Blamee", Order = 13, EmitDefaultValue = false)]
        public System.String Blamee;

        [DefaultValue(0), DataMember(Name = "CRC", Order = 14, EmitDefaultValue = false)]
        public System.Int32 CRC;

        /// <summary>
        /// Both lists exist after construction and before data-contract members are read in.
        /// Deserialize(IFileReader) and the packet reader, however, replace them with whatever
        /// ReadListStructure returns.
        /// </summary>
        [DataMember(Name = "ErrorArgs", Order = 15, EmitDefaultValue = false, IsRequired = false)]
        public System.Collections.Generic.List<NameValuePair> ErrorArgs;

        [DataMember(Name = "Trivia", Order = 16, EmitDefaultValue = false, IsRequired = false)]
        public System.Collections.Generic.List<NameValuePair> Trivia;

        /// <summary>
        /// Each list is checked on its own. With ErrorArgs empty and Trivia holding two pairs, only
        /// ErrorArgs becomes null and only Trivia is emitted.
        /// </summary>
        private void ClearLists()
        {
            if (this.ErrorArgs != null && this.ErrorArgs.Count == 0)
            {
                this.ErrorArgs = null;
            }

            if (this.Trivia != null && this.Trivia.Count == 0)
            {
                this.Trivia = null;
            }
        }

        [OnSerializing()]
        private void OnSerializing(StreamingContext context)
        {
            this.ClearLists();
        }

        /// <summary>
        /// DataContractSerializer doesn't call this constructor, so OnDeserializing repeats
        /// ConstructLists. Both paths leave the two lists non-null before any members are read in.
        /// </summary>
        public CxError()
        {
            this.ConstructLists();
        }

        private void ConstructLists()
        {
            if (this.ErrorArgs == null)
            {
                this.ErrorArgs = new List<NameValuePair>();
            }

            if (this.Trivia == null)
            {
                this.Trivia = new List<NameValuePair>();
            }
        }

        [OnDeserializing()]
        private void OnDeserializing(StreamingContext context)
        {
            this.ConstructLists();
        }

        /// <summary>
        /// Recreates any list that ClearLists set to null, so after serialization the object again
        /// holds an empty list rather than null.
        /// </summary>
        [OnSerialized()]
        private void OnSerialized(StreamingContext context)
        {
            this.ConstructLists();
        }

        /// <summary>
        /// Getter and setter both go through EnumParser, so setting this string during
        /// data-contract deserialization updates Category directly. DefaultValue("NONE") is
        /// metadata only and doesn't stop the text from being written.
        /// </summary>
        [DataMember(Name = "Category", Order = 3, EmitDefaultValue = false)]
        [DefaultValue("NONE")]
        public string __wrapper_Category { get { return EnumParser<StaticDefineList.CxErrorCategory>.ToStringValue(this.Category); } set { this.Category = EnumParser<StaticDefineList.CxErrorCategory>.FromStringValue(value); } }

        /// <summary>
        /// DefaultValue(null) is only metadata. Because EmitDefaultValue compares a string against
        /// null, the Flags text is left out exactly when ToStringValue returns null.
        /// </summary>
        [DataMember(Name = "Flags", Order = 6, EmitDefaultValue = false)]
        [DefaultValue(null)]
        public string __wrapper_Flags { get { return EnumParser<StaticDefineList.CxErrorFlags>.ToStringValue(this.Flags); } set { this.Flags = EnumParser<StaticDefineList.CxErrorFlags>.FromStringValue(value); } }

        [DataMember(Name = "BlameStatus", Order = 12, EmitDefaultValue = false)]
        [DefaultValue("NOT_BLAMED")]
        public string __wrapper_BlameStatus { get { return EnumParser<StaticDefineList.CxErrorBlameStatus>.ToStringValue(this.BlameStatus); } set { this.BlameStatus = EnumParser<StaticDefineList.CxErrorBlameStatus>.FromStringValue(value); } }

        public override void Serialize(IFileWriter writer, object state)
        {
            if (writer == null)
            {
                throw new ArgumentNullException("writer");
            }

            // Key through Trivia are written in the same order Deserialize(IFileReader) reads
            // them. The layout carries no tags, so a mismatch shifts every later field. Enums go
            // out as 32-bit integers.
            writer.WriteValueInt32(this.Key);
            writer.WriteValueInt32Enum<StaticDefineList.CxErrorCategory>(this.Category);
            writer.WriteValueInt32(this.TimeStamp);
            writer.WriteValueString(this.ErrorString);
            writer.WriteValueInt32Enum<StaticDefineList.CxErrorFlags>(this.Flags);
            writer.WriteValueString(this.SourceFileName);
            writer.WriteValueInt32(this.SourceLineNum);
            writer.WriteValueString(this.DataFileName);
            writer.WriteValueInt32(this.DataLineNum);
            writer.WriteValueString(this.DataFileName_FullPath);
            writer.WriteValueInt32Enum<StaticDefineList.CxErrorBlameStatus>(this.BlameStatus);
            writer.WriteValueString(this.Blamee);
            writer.WriteValueInt32(this.CRC);
            // Both lists use the same 2400000 limit as their reads in Deserialize and in the
            // packet reader.
            writer.WriteListStructure<NameValuePair>(this.ErrorArgs, 2400000);
            writer.WriteListStructure<NameValuePair>(this.Trivia, 2400000);
        }

        public override void Deserialize(IFileReader reader, object state)
        {
            if (reader == null)
            {
                throw new ArgumentNullException("reader");
            }

            // Reads mirror the writes above exactly. Each assignment overwrites its field,
            // including the two lists, which replace the instances made by the constructor.
            this.Key = reader.ReadValueInt32();
            this.Category = reader.ReadValueInt32Enum<StaticDefineList.CxErrorCategory>();
            this.TimeStamp = reader.ReadValueInt32();
            this.ErrorString = reader.ReadValueString();
            this.Flags = reader.ReadValueInt32Enum<StaticDefineList.CxErrorFlags>();
            this.SourceFileName = reader.ReadValueString();
            this.SourceLineNum = reader.ReadValueInt32();
            this.DataFileName = reader.ReadValueString();
            this.DataLineNum = reader.ReadValueInt32();
            this.DataFileName_FullPath = reader.ReadValueString();
            this.BlameStatus = reader.ReadValueInt32Enum<StaticDefineList.CxErrorBlameStatus>();
            this.Blamee = reader.ReadValueString();
            this.CRC = reader.ReadValueInt32();
            this.ErrorArgs = reader.ReadListStructure<NameValuePair>(2400000);
            this.Trivia = reader.ReadListStructure<NameValuePair>(2400000);
        }

        public override void Serialize(IPacketWriter writer, object state)
        {
            // Packet output is not implemented; this throws NotSupportedException on every call.
            throw new NotSupportedException();
        }

        /// <summary>
        /// A leading true flag is rejected, so for every
        /// value read below leadingFlag is false and !leadingFlag is true.
        /// </summary>
        public override void Deserialize(IPacketReader reader, object state)
        {
            bool leadingFlag = reader.ReadNativeBoolean();
            if (leadingFlag == true)
            {
                throw new FormatException();
            }

            // Loops while the stream's flag is true, reading a packed field index and then that
            // field's value. A false flag ends the record, and fields never named keep their
            // current values, such as the constructor's empty lists.
            while (reader.ReadNativeBoolean() == true)
            {
                int fieldIndex = reader.ReadNativeInt32Packed();
                // Valid indices are 0 to 17; 18 or -1, for example, raises FormatException.
                // Indices 0, 1 and 17 pass this check but then throw InvalidOperationException in
                // the switch because they map to no field.
                if (fieldIndex < 0 || fieldIndex >= 18)
                {
                    throw new FormatException("invalid field index");
                }

                switch (fieldIndex)
                {
                    case 0:
                    {
                        throw new InvalidOperationException("cannot serialize CxError");
                    }
                    case 1:
                    {
                        throw new InvalidOperationException("cannot serialize {");
                    }
                    case 2:
                    {
                        this.Key = reader.ReadValueInt32(!leadingFlag);
                        break;
                    }
                    case 3:
                    {
                        this.Category = reader.ReadValueInt32Enum<StaticDefineList.CxErrorCategory>(!leadingFlag);
                        break;
                    }
                    case 4:
                    {
                        this.TimeStamp = reader.ReadValueInt32(!leadingFlag);
                        break;
                    }
                    case 5:
                    {
                        this.ErrorString = reader.ReadValueString(!leadingFlag);
                        break;
                    }
                    case 6:
                    {
                        this.Flags = reader.ReadValueInt32Enum<StaticDefineList.CxErrorFlags>(!leadingFlag);
                        break;
                    }
                    case 7:
                    {
                        this.SourceFileName = reader.ReadValueString(!leadingFlag);
                        break;
                    }
                    case 8:
                    {
                        this.SourceLineNum = reader.ReadValueInt32(!leadingFlag);
                        break;
                    }
                    case 9:
                    {
                        this.DataFileName = reader.ReadValueString(!leadingFlag);
                        break;
                    }
                    case 10:
                    {
                        this.DataLineNum = reader.ReadValueInt32(!leadingFlag);
                        break;
                    }
                    case 11:
                    {
                        this.DataFileName_FullPath = reader.ReadValueString(!leadingFlag);
                        break;
                    }
                    case 12:
                    {
                        this.BlameStatus = reader.ReadValueInt32Enum<StaticDefineList.CxErrorBlameStatus>(!leadingFlag);
                        break;
                    }
                    case 13:
                    {
                        this.Blamee = reader.ReadValueString(!leadingFlag);
                        break;
                    }
                    case 14:
                    {
                        this.CRC = reader.ReadValueInt32(!leadingFlag);
                        break;
                    }
                    case 15:
                    {
                        // A list field replaces the whole list rather than appending to it, so if
                        // index 15 appears twice only the second list survives.
                        this.ErrorArgs = reader.ReadListStructure<NameValuePair>(2400000, !leadingFlag);
                        break;
                    }
                    case 16:
                    {
                        this.Trivia = reader.ReadListStructure<NameValuePair>(2400000, !leadingFlag);
                        break;
                    }
                    case 17:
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
