/*
 * Holds an officer comment tied to an entity ID, together with an author string and a 32-bit time
 * value. It converts these between data-contract members, a fixed-order file layout and an indexed
 * packet stream. The file Serialize and Deserialize use the same four-value order, and packet
 * reading assigns only the fields whose indices appear. Packet writing always throws.
 */
using System;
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
    public partial class PlayerGuildOfficerComments : IStructure
    {
        /// <summary>
        /// Order values 2 through 5 are also the packet field indices handled in the packet
        /// Deserialize switch.
        /// </summary>
        [System.ComponentModel.DefaultValue(0), DataMember(Name = "EntID", Order = 2, EmitDefaultValue = false)]
        public System.Int32 EntID;

        [DataMember(Name = "OfficerComment", Order = 3, EmitDefaultValue = false)]
        public System.String OfficerComment;

        [DataMember(Name = "WhoOfficerComment", Order = 4, EmitDefaultValue = false)]
        public System.String WhoOfficerComment;

        [System.ComponentModel.DefaultValue(0), DataMember(Name = "OfficerCommentTime", Order = 5, EmitDefaultValue = false)]
        public System.Int32 OfficerCommentTime;

        public PlayerGuildOfficerComments()
        {
        }

        /// <summary>
        /// Values are written back to back without names, so this order (ID, comment, author, time)
        /// must match the file Deserialize exactly.
        /// </summary>
        public override void Serialize(IFileWriter writer, object state)
        {
            if (writer == null)
            {
                throw new ArgumentNullException("writer");
            }

            writer.WriteValueInt32(this.EntID, null);
            writer.WriteValueString(this.OfficerComment, null);
            writer.WriteValueString(this.WhoOfficerComment, null);
            writer.WriteValueInt32(this.OfficerCommentTime, null);
        }

        /// <summary>
        /// Reads the four values in the Serialize order and replaces every field.
        /// </summary>
        public override void Deserialize(IFileReader reader, object state)
        {
            if (reader == null)
            {
                throw new ArgumentNullException("reader");
            }

            this.EntID = reader.ReadValueInt32(null);
            this.OfficerComment = reader.ReadValueString(null);
            this.WhoOfficerComment = reader.ReadValueString(null);
            this.OfficerCommentTime = reader.ReadValueInt32(null);
        }

        public override void Serialize(IPacketWriter writer, object state)
        {
            throw new NotSupportedException();
        }

        public override void Deserialize(IPacketReader reader, object state)
        {
            // A true leading flag is rejected, so by the loop leadingFlag is false and each field
            // read receives true.
            var leadingFlag = reader.ReadNativeBoolean() == true;
            if (leadingFlag == true)
            {
                throw new FormatException();
            }

            // Fields may arrive in any order and any number of times, and a repeated index
            // overwrites the earlier value. For example, true, 3, "a", true, 3, "b", false leaves
            // OfficerComment as "b".
            while (true)
            {
                var has = reader.ReadNativeBoolean() == true;
                if (has == false)
                {
                    break;
                }

                var index = reader.ReadNativeInt32Packed();
                // Indices 0 to 6 are accepted: the data fields are 2 to 5, and the reserved slots
                // 0, 1 and 6 throw InvalidOperationException below.
                if (index < 0 || index >= 7)
                {
                    throw new FormatException("invalid field index");
                }

                switch (index)
                {
                    case 0:
                    {
                        throw new InvalidOperationException("cannot serialize PlayerGuildOfficerComments");
                    }
                    case 1:
                    {
                        throw new InvalidOperationException("cannot serialize {");
                    }
                    case 2:
                    {
                        this.EntID = reader.ReadValueInt32(leadingFlag == false);
                        break;
                    }
                    case 3:
                    {
                        this.OfficerComment = reader.ReadValueString(leadingFlag == false);
                        break;
                    }
                    case 4:
                    {
                        this.WhoOfficerComment = reader.ReadValueString(leadingFlag == false);
                        break;
                    }
                    case 5:
                    {
                        this.OfficerCommentTime = reader.ReadValueInt32(leadingFlag == false);
                        break;
                    }
                    case 6:
                    {
                        throw new InvalidOperationException("cannot serialize }");
                    }
                    // This branch cannot be reached while the range check above limits indices to
                    // 0 through 6.
                    default:
                    {
                        throw new InvalidOperationException("cannot serialize unknown field");
                    }
                }
            }
        }
    }
}
