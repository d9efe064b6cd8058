/*
 * Holds a list of ConditionalPlayerHitFX structures and converts it between data-contract members,
 * a file layout and an indexed packet stream. The constructor and the OnDeserializing hook make
 * sure the list exists. OnSerializing swaps an empty list for null so the member is left out of
 * data-contract output, and OnSerialized puts an empty list back. The file and packet paths read
 * and write the list through list helpers that take the same numeric argument.
 */
using System;
using Gibbed.Cryptic.FileFormats;
using Gibbed.Cryptic.FileFormats.Serialization;
using Gibbed.StarTrekOnline.Serialization;
using System.Collections.Generic;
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
    public partial class PlayerHitFXConfig : IStructure
    {
        /// <summary>
        /// Non-null outside data-contract writing, unless null is assigned from outside. During
        /// that writing it is null when the list was empty.
        /// </summary>
        [DataMember(Name = "ConditionalPlayerHitFX", Order = 2, EmitDefaultValue = false, IsRequired = false)]
        public System.Collections.Generic.List<ConditionalPlayerHitFX> ConditionalPlayerHitFX;

        public PlayerHitFXConfig()
        {
            this.ConstructLists();
        }

        /// <summary>
        /// Only an empty list becomes null; a list with items is left as is, so its entries are
        /// still written.
        /// </summary>
        private void ClearLists()
        {
            if (this.ConditionalPlayerHitFX != null)
            {
                if (this.ConditionalPlayerHitFX.Count == 0)
                {
                    this.ConditionalPlayerHitFX = null;
                }
            }
        }

        /// <summary>
        /// Runs before data-contract writing. Because EmitDefaultValue is false, the null set by
        /// ClearLists keeps an empty list out of the output.
        /// </summary>
        [OnSerializing]
        private void OnSerializing(StreamingContext context)
        {
            this.ClearLists();
        }

        private void ConstructLists()
        {
            if (this.ConditionalPlayerHitFX == null)
            {
                this.ConditionalPlayerHitFX = new List<ConditionalPlayerHitFX>();
            }
        }

        /// <summary>
        /// Data-contract reading does not run the constructor, so this hook creates the list before
        /// members are filled in. If the input has no ConditionalPlayerHitFX element, the instance
        /// ends with an empty list rather than null.
        /// </summary>
        [OnDeserializing]
        private void OnDeserializing(StreamingContext context)
        {
            this.ConstructLists();
        }

        /// <summary>
        /// Restores the empty list that ClearLists removed, so the object can be used again after
        /// it is written.
        /// </summary>
        [OnSerialized]
        private void OnSerialized(StreamingContext context)
        {
            this.ConstructLists();
        }

        public override void Serialize(IFileWriter writer, object state)
        {
            if (writer == null)
            {
                throw new ArgumentNullException("writer");
            }

            // The same 2400000 value is passed to the file reader and the packet reader, so all
            // three calls are kept identical.
            writer.WriteListStructure(this.ConditionalPlayerHitFX, 2400000, null);
        }

        public override void Deserialize(IFileReader reader, object state)
        {
            if (reader == null)
            {
                throw new ArgumentNullException("reader");
            }

            this.ConditionalPlayerHitFX = reader.ReadListStructure<ConditionalPlayerHitFX>(2400000, null);
        }

        public override void Serialize(IPacketWriter writer, object state)
        {
            throw new NotSupportedException();
        }

        public override void Deserialize(IPacketReader reader, object state)
        {
            var leadingFlag = reader.ReadNativeBoolean() == true;
            if (leadingFlag == true)
            {
                throw new FormatException();
            }

            while (true)
            {
                var has = reader.ReadNativeBoolean() == true;
                if (has == false)
                {
                    break;
                }

                var index = reader.ReadNativeInt32Packed();
                // Only index 2 is a data field; indices 0, 1 and 3 are reserved and throw.
                if (index < 0 || index >= 4)
                {
                    throw new FormatException("invalid field index");
                }

                switch (index)
                {
                    case 0:
                    {
                        throw new InvalidOperationException("cannot serialize PlayerHitFXConfig");
                    }
                    case 1:
                    {
                        throw new InvalidOperationException("cannot serialize {");
                    }
                    case 2:
                    {
                        // Replaces the whole list with the one just read rather than appending to
                        // it.
                        this.ConditionalPlayerHitFX = reader.ReadListStructure<ConditionalPlayerHitFX>(2400000, leadingFlag == false);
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
