/*
 * Holds a texture library record (a name, a file name, a channel-config reference and a list of
 * C2TextureSet entries) and moves it between three forms: data-contract members, a positional file
 * stream through IFileWriter/IFileReader, and an index-tagged packet stream through IPacketReader.
 * The file methods write and read the four fields in one fixed order, so the two must change
 * together. The packet reader instead accepts fields in whatever order the stream tags them. The
 * serialization callbacks keep TextureSet non-null in memory while letting an empty list be left
 * out of data-contract output.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Gibbed.Cryptic.FileFormats.Serialization;

namespace Gibbed.StarTrekOnline.Serialization
{
    [DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public partial class C2TextureLib : IStructure
    {
        /// <summary>
        /// Each Order value equals the packet field index that fills the member in
        /// Deserialize(IPacketReader), so Name is index 2 there and TextureSet is index 5.
        /// </summary>
        [DataMember(Name = "Name", Order = 2, EmitDefaultValue = false)]
        public System.String Name;

        [DataMember(Name = "FileName", Order = 3, EmitDefaultValue = false)]
        public System.String FileName;

        [DataMember(Name = "C2TextureChannelConfig", Order = 4, EmitDefaultValue = false)]
        public System.String C2TextureChannelConfig;

        [DataMember(Name = "TextureSet", Order = 5, EmitDefaultValue = false, IsRequired = false)]
        public System.Collections.Generic.List<C2TextureSet> TextureSet;

        /// <summary>
        /// Swaps an empty list for null so that EmitDefaultValue = false drops TextureSet from the
        /// output; a list with at least one item is left as it is.
        /// </summary>
        private void ClearLists()
        {
            if (this.TextureSet != null && this.TextureSet.Count == 0)
            {
                this.TextureSet = null;
            }
        }

        /// <summary>
        /// Runs before data-contract writing; OnSerialized puts an empty list back once writing
        /// ends, so the null is only seen while serialization is in progress.
        /// </summary>
        [OnSerializing]
        private void OnSerializing(StreamingContext context)
        {
            this.ClearLists();
        }

        /// <summary>
        /// Starts every new instance with an empty TextureSet so callers can add to it without a
        /// null check.
        /// </summary>
        public C2TextureLib()
        {
            this.ConstructLists();
        }

        private void ConstructLists()
        {
            if (this.TextureSet == null)
            {
                this.TextureSet = new List<C2TextureSet>();
            }
        }

        /// <summary>
        /// Data-contract deserialization does not run the constructor, so the list is created here;
        /// if the input has no TextureSet element, the field stays an empty list instead of null.
        /// </summary>
        [OnDeserializing]
        private void OnDeserializing(StreamingContext context)
        {
            this.ConstructLists();
        }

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

            // The field order here must match Deserialize(IFileReader) exactly, because the file
            // stream is positional and a reordered read would assign values to the wrong fields.
            writer.WriteValueString(this.Name, null);
            writer.WriteValueCurrentFile(this.FileName, null);
            writer.WriteValueReference(this.C2TextureChannelConfig, null);
            // The value 2400000 is passed unchanged to the list writer, and
            // Deserialize(IFileReader) passes the same value when reading the list back.
            writer.WriteListStructure(this.TextureSet, 2400000, null);
        }

        public override void Deserialize(IFileReader reader, object state)
        {
            if (reader == null)
            {
                throw new ArgumentNullException("reader");
            }

            this.Name = reader.ReadValueString(null);
            this.FileName = reader.ReadValueCurrentFile(null);
            this.C2TextureChannelConfig = reader.ReadValueReference(null);
            // Replaces the list built by the constructor with whatever ReadListStructure returns.
            this.TextureSet = reader.ReadListStructure<C2TextureSet>(2400000, null);
        }

        public override void Deserialize(IPacketReader reader, object state)
        {
            // Only a false leading flag is accepted; true throws FormatException before any field
            // is read.
            var leadingFlag = reader.ReadNativeBoolean();
            if (leadingFlag == true)
            {
                throw new FormatException();
            }

            int index;
            // Each pass reads a presence flag and then a packed field index, and a false flag ends
            // the structure; a field that never appears keeps its current value, so TextureSet
            // stays the constructor's empty list.
            while (true)
            {
                bool exists = reader.ReadNativeBoolean();
                if (exists == false)
                {
                    break;
                }

                index = reader.ReadNativeInt32Packed();
                // Indices 0 through 6 pass this check; for example, 7 or -1 throws
                // FormatException.
                if (index < 0 || index >= 7)
                {
                    throw new FormatException("invalid field index");
                }

                switch (index)
                {
                // Indices 0, 1 and 6 have no field in this class and stop the read with
                // InvalidOperationException.
                case 0: throw new InvalidOperationException("cannot serialize C2TextureLib");
                case 1: throw new InvalidOperationException("cannot serialize {");
                // leadingFlag is known to be false at this point, so every field read receives
                // true.
                case 2: this.Name = reader.ReadValueString(leadingFlag == false); break;
                case 3: this.FileName = reader.ReadValueCurrentFile(leadingFlag == false); break;
                case 4: this.C2TextureChannelConfig = reader.ReadValueReference(leadingFlag == false); break;
                case 5: this.TextureSet = reader.ReadListStructure<C2TextureSet>(2400000, leadingFlag == false); break;
                case 6: throw new InvalidOperationException("cannot serialize }");
                default: throw new InvalidOperationException("cannot serialize unknown field");
                }
            }
        }
    }
}
