/*
 * Holds one guild log record made of strings, 32-bit integers and an inventory-bag enum, and
 * converts it between three forms: data-contract members, a fixed-order binary file layout, and an
 * indexed packet stream. The file Serialize and Deserialize write and read the nine values in one
 * shared order, so the two must change together. Packet input can only be read; each entry carries
 * a field index equal to the member's DataMember Order, and any field absent from the packet keeps
 * its earlier value. Writing packets always throws.
 */
using System;
using System.ComponentModel;
using Gibbed.Cryptic.FileFormats;
using Gibbed.Cryptic.FileFormats.Serialization;
using Gibbed.StarTrekOnline.Serialization;
using System.Runtime.Serialization;
using IBaseReader = Gibbed.Cryptic.FileFormats.Serialization.IBaseReader;
using IBaseWriter = Gibbed.Cryptic.FileFormats.Serialization.IBaseWriter;
using IFileReader = Gibbed.Cryptic.FileFormats.Serialization.IFileReader;
using IFileWriter = Gibbed.Cryptic.FileFormats.Serialization.IFileWriter;
using IPacketReader = Gibbed.Cryptic.FileFormats.Serialization.IPacketReader;
using IPacketWriter = Gibbed.Cryptic.FileFormats.Serialization.IPacketWriter;
using IStructure = Gibbed.Cryptic.FileFormats.Serialization.IStructure;
using StructInfo = Gibbed.Cryptic.FileFormats.Serialization.StructInfo;
using StructInfoFieldFlags = Gibbed.Cryptic.FileFormats.Serialization.StructInfoFieldFlags;
using StructInfoMemberFlags = Gibbed.Cryptic.FileFormats.Serialization.StructInfoMemberFlags;

namespace Gibbed.StarTrekOnline.Serialization
{
    [DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public partial class PlayerGuildLog : IStructure
    {
        /// <summary>
        /// Order values start at 2 to match the packet field indices, where 0 and 1 are reserved
        /// slots that the packet reader rejects.
        /// </summary>
        [DataMember(Name = "LogEntry", Order = 2, EmitDefaultValue = false)]
        public System.String LogEntry;

        [DefaultValue(0), DataMember(Name = "Time", Order = 3, EmitDefaultValue = false)]
        public System.Int32 Time;

        [DefaultValue(0), DataMember(Name = "NumberMoved", Order = 4, EmitDefaultValue = false)]
        public System.Int32 NumberMoved;

        [DefaultValue(0), DataMember(Name = "EntID", Order = 5, EmitDefaultValue = false)]
        public System.Int32 EntID;

        [DataMember(Name = "EntName", Order = 6, EmitDefaultValue = false)]
        public System.String EntName;

        [DataMember(Name = "EntAccount", Order = 7, EmitDefaultValue = false)]
        public System.String EntAccount;

        [DataMember(Name = "ItemName", Order = 8, EmitDefaultValue = false)]
        public System.String ItemName;

        [DataMember(Name = "TabName", Order = 9, EmitDefaultValue = false)]
        public System.String TabName;

        /// <summary>
        /// This enum carries no DataMember, so data-contract output goes through __wrapper_bag as a
        /// string. The file and packet paths read and write it as a 32-bit enum.
        /// </summary>
        public StaticDefineList.InvBagIDs bag;

        [DataMember(Name = "bag", Order = 10, EmitDefaultValue = false)]
        [DefaultValue("None")]
        public string __wrapper_bag
        {
            // Both accessors convert through EnumParser, so the string form and the enum field
            // always hold one value. Setting the wrapper during data-contract reading updates bag
            // directly.
            get { return EnumParser<StaticDefineList.InvBagIDs>.ToStringValue(this.bag); }
            set { this.bag = EnumParser<StaticDefineList.InvBagIDs>.FromStringValue(value); }
        }

        public PlayerGuildLog()
        {
        }

        /// <summary>
        /// Writes every field back to back with no names or indices, so the file Deserialize must
        /// consume them in exactly this order. Adding, removing or reordering a line here without
        /// the same change there shifts every later value.
        /// </summary>
        public override void Serialize(IFileWriter writer, object state)
        {
            if (writer == null)
            {
                throw new ArgumentNullException("writer");
            }

            writer.WriteValueString(this.LogEntry, null);
            writer.WriteValueInt32(this.Time, null);
            writer.WriteValueInt32(this.NumberMoved, null);
            writer.WriteValueInt32(this.EntID, null);
            writer.WriteValueString(this.EntName, null);
            writer.WriteValueString(this.EntAccount, null);
            writer.WriteValueString(this.ItemName, null);
            writer.WriteValueString(this.TabName, null);
            writer.WriteValueInt32Enum<StaticDefineList.InvBagIDs>(this.bag, null);
        }

        /// <summary>
        /// Mirrors the Serialize order one-for-one and overwrites all nine fields. A null reader is
        /// rejected before anything is read.
        /// </summary>
        public override void Deserialize(IFileReader reader, object state)
        {
            if (reader == null)
            {
                throw new ArgumentNullException("reader");
            }

            this.LogEntry = reader.ReadValueString(null);
            this.Time = reader.ReadValueInt32(null);
            this.NumberMoved = reader.ReadValueInt32(null);
            this.EntID = reader.ReadValueInt32(null);
            this.EntName = reader.ReadValueString(null);
            this.EntAccount = reader.ReadValueString(null);
            this.ItemName = reader.ReadValueString(null);
            this.TabName = reader.ReadValueString(null);
            this.bag = reader.ReadValueInt32Enum<StaticDefineList.InvBagIDs>(null);
        }

        /// <summary>
        /// Always throws, so for this type only the packet reading direction exists.
        /// </summary>
        public override void Serialize(IPacketWriter writer, object state)
        {
            throw new NotSupportedException();
        }

        public override void Deserialize(IPacketReader reader, object state)
        {
            // Unlike the file path, there is no null check here, so a null reader fails on this
            // first call with a NullReferenceException.
            var leadingFlag = reader.ReadNativeBoolean() == true;
            if (leadingFlag == true)
            {
                // A true leading flag is rejected; only a false one is handled, which is why
                // every read below passes true.
                throw new FormatException();
            }

            // Each pass reads a presence flag, then a packed field index, then that field's value,
            // and a false presence flag ends the record. For example, the sequence false, true, 3,
            // value, false sets only Time and leaves the other eight fields as they were.
            while (true)
            {
                var has = reader.ReadNativeBoolean() == true;
                if (has == false)
                {
                    break;
                }

                var index = reader.ReadNativeInt32Packed();
                // Valid indices are 0 through 11: the nine data fields at 2 to 10 plus three
                // reserved slots. Anything outside that range throws FormatException before the
                // switch.
                if (index < 0 || index >= 12)
                {
                    throw new FormatException("invalid field index");
                }

                switch (index)
                {
                    // Indices 0, 1 and 11 pass the range check but are not data fields, so they
                    // raise InvalidOperationException rather than FormatException.
                    case 0:
                    {
                        throw new InvalidOperationException("cannot serialize PlayerGuildLog");
                    }
                    case 1:
                    {
                        throw new InvalidOperationException("cannot serialize {");
                    }
                    case 2:
                    {
                        this.LogEntry = reader.ReadValueString(leadingFlag == false);
                        break;
                    }
                    case 3:
                    {
                        this.Time = reader.ReadValueInt32(leadingFlag == false);
                        break;
                    }
                    case 4:
                    {
                        this.NumberMoved = reader.ReadValueInt32(leadingFlag == false);
                        break;
                    }
                    case 5:
                    {
                        this.EntID = reader.ReadValueInt32(leadingFlag == false);
                        break;
                    }
                    case 6:
                    {
                        this.EntName = reader.ReadValueString(leadingFlag == false);
                        break;
                    }
                    case 7:
                    {
                        this.EntAccount = reader.ReadValueString(leadingFlag == false);
                        break;
                    }
                    case 8:
                    {
                        this.ItemName = reader.ReadValueString(leadingFlag == false);
                        break;
                    }
                    case 9:
                    {
                        this.TabName = reader.ReadValueString(leadingFlag == false);
                        break;
                    }
                    case 10:
                    {
                        // The bag value arrives as a 32-bit enum, the same encoding the file path
                        // uses.
                        this.bag = reader.ReadValueInt32Enum<StaticDefineList.InvBagIDs>(leadingFlag == false);
                        break;
                    }
                    case 11:
                    {
                        throw new InvalidOperationException("cannot serialize }");
                    }
                    // This branch cannot be reached while the range check above rejects every
                    // index outside 0 to 11.
                    default:
                    {
                        throw new InvalidOperationException("cannot serialize unknown field");
                    }
                }
            }
        }
    }
}
