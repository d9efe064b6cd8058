/*
 * Holds animation and effect settings (lists of strings, one keyword string and lists of
 * PowerFXParam) and moves them through three paths: data-contract serialization, a file
 * reader/writer pair and a packet reader. For data contracts, the lifecycle hooks turn empty lists
 * into null before writing, then recreate missing lists after writing and before reading, so
 * outside a write every list is non-null. The file paths touch fields only when the reader or
 * writer reports IsServer, and they read in the same order they write. The packet path reads
 * tagged fields whose indexes equal the DataMember Order numbers.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Gibbed.Cryptic.FileFormats.Serialization;

namespace Gibbed.StarTrekOnline.Serialization
{
    [DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public partial class AttribModAnimFX : IStructure
    {
        /// <summary>
        /// Order values run 2 to 10 but skip 7, and they are the same indexes the packet reader
        /// switches on, so changing one means changing the matching case. EmitDefaultValue = false
        /// drops a list member only when it is null, which is why ClearLists turns empty lists into
        /// null before writing.
        /// </summary>
        [DataMember(Name = "ContinuingBits", Order = 2, EmitDefaultValue = false, IsRequired = false)]
        public System.Collections.Generic.List<System.String> ContinuingBits;

        [DataMember(Name = "ContinuingFX", Order = 3, EmitDefaultValue = false, IsRequired = false)]
        public System.Collections.Generic.List<System.String> ContinuingFX;

        [DataMember(Name = "StanceWord", Order = 4, EmitDefaultValue = false, IsRequired = false)]
        public System.Collections.Generic.List<System.String> StanceWord;

        /// <summary>
        /// AnimKeyword is the only member that is not a list, so ClearLists and ConstructLists
        /// leave it alone. A null keyword is left out of the contract output.
        /// </summary>
        [DataMember(Name = "AnimKeyword", Order = 5, EmitDefaultValue = false)]
        public System.String AnimKeyword;

        [DataMember(Name = "ContinuingFXParamBlock", Order = 6, EmitDefaultValue = false, IsRequired = false)]
        public System.Collections.Generic.List<PowerFXParam> ContinuingFXParamBlock;

        [DataMember(Name = "ConditionalBits", Order = 8, EmitDefaultValue = false, IsRequired = false)]
        public System.Collections.Generic.List<System.String> ConditionalBits;

        [DataMember(Name = "ConditionalFX", Order = 9, EmitDefaultValue = false, IsRequired = false)]
        public System.Collections.Generic.List<System.String> ConditionalFX;

        [DataMember(Name = "ConditionalFXParamBlock", Order = 10, EmitDefaultValue = false, IsRequired = false)]
        public System.Collections.Generic.List<PowerFXParam> ConditionalFXParamBlock;

        /// <summary>
        /// Starts with every list non-null and empty, so callers can add items without a null
        /// check, while AnimKeyword stays null.
        /// </summary>
        public AttribModAnimFX()
        {
            this.ConstructLists();
        }

        /// <summary>
        /// Sets each list that exists but has no items to null and leaves null and non-empty lists
        /// untouched. For example, an empty ConditionalFX becomes null while a ContinuingFX holding
        /// one entry is kept. Until OnSerialized runs, code reading the object must expect these
        /// nulls.
        /// </summary>
        private void ClearLists()
        {
            if (this.ContinuingBits != null &&
                this.ContinuingBits.Count == 0)
            {
                this.ContinuingBits = null;
            }

            if (this.ContinuingFX != null &&
                this.ContinuingFX.Count == 0)
            {
                this.ContinuingFX = null;
            }

            if (this.StanceWord != null &&
                this.StanceWord.Count == 0)
            {
                this.StanceWord = null;
            }

            if (this.ContinuingFXParamBlock != null &&
                this.ContinuingFXParamBlock.Count == 0)
            {
                this.ContinuingFXParamBlock = null;
            }

            if (this.ConditionalBits != null &&
                this.ConditionalBits.Count == 0)
            {
                this.ConditionalBits = null;
            }

            if (this.ConditionalFX != null &&
                this.ConditionalFX.Count == 0)
            {
                this.ConditionalFX = null;
            }

            if (this.ConditionalFXParamBlock != null &&
                this.ConditionalFXParamBlock.Count == 0)
            {
                this.ConditionalFXParamBlock = null;
            }
        }

        /// <summary>
        /// Runs before the data-contract serializer writes the object, so empty lists are left out
        /// of the output rather than written as empty collections.
        /// </summary>
        [OnSerializing]
        private void OnSerializing(StreamingContext context)
        {
            this.ClearLists();
        }

        /// <summary>
        /// Creates an empty list only for each list field that is null and keeps any list already
        /// present, so repeat calls change nothing.
        /// </summary>
        private void ConstructLists()
        {
            if (this.ContinuingBits == null)
            {
                this.ContinuingBits = new List<string>();
            }

            if (this.ContinuingFX == null)
            {
                this.ContinuingFX = new List<string>();
            }

            if (this.StanceWord == null)
            {
                this.StanceWord = new List<string>();
            }

            if (this.ContinuingFXParamBlock == null)
            {
                this.ContinuingFXParamBlock = new List<PowerFXParam>();
            }

            if (this.ConditionalBits == null)
            {
                this.ConditionalBits = new List<string>();
            }

            if (this.ConditionalFX == null)
            {
                this.ConditionalFX = new List<string>();
            }

            if (this.ConditionalFXParamBlock == null)
            {
                this.ConditionalFXParamBlock = new List<PowerFXParam>();
            }
        }

        /// <summary>
        /// The data-contract serializer does not run the constructor when it creates the object, so
        /// this hook supplies the empty lists; members present in the input then replace them.
        /// </summary>
        [OnDeserializing]
        private void OnDeserializing(StreamingContext context)
        {
            this.ConstructLists();
        }

        /// <summary>
        /// Undoes ClearLists once writing is done, so the live object again has non-null lists.
        /// </summary>
        [OnSerialized]
        private void OnSerialized(StreamingContext context)
        {
            this.ConstructLists();
        }

        /// <summary>
        /// Writes nothing unless the writer is in server mode. Otherwise the eight fields go out in
        /// a fixed order that Deserialize(IFileReader) reads back in the same order, so reordering
        /// only one side would misalign every later field.
        /// </summary>
        public override void Serialize(Cryptic.FileFormats.Serialization.IFileWriter writer, object state)
        {
            if (writer == null)
            {
                throw new ArgumentNullException("writer");
            }

            if (writer.IsServer == true)
            {
                // Lists go to the writer as they are, and the same 2400000 argument is passed on
                // every list call here and on the matching reads.
                writer.WriteListString(this.ContinuingBits, 2400000, null);
                writer.WriteListString(this.ContinuingFX, 2400000, null);
                writer.WriteListString(this.StanceWord, 2400000, null);
                writer.WriteValueString(this.AnimKeyword, null);
                writer.WriteListStructure(this.ContinuingFXParamBlock, 2400000, null);
                writer.WriteListString(this.ConditionalBits, 2400000, null);
                writer.WriteListString(this.ConditionalFX, 2400000, null);
                writer.WriteListStructure(this.ConditionalFXParamBlock, 2400000, null);
            }
        }

        /// <summary>
        /// Mirrors Serialize field for field. When the reader is not in server mode, no field is
        /// assigned, so the object keeps whatever lists and keyword it already had.
        /// </summary>
        public override void Deserialize(Cryptic.FileFormats.Serialization.IFileReader reader, object state)
        {
            if (reader == null)
            {
                throw new ArgumentNullException("reader");
            }

            if (reader.IsServer == true)
            {
                // Each read replaces the whole field with the reader's result instead of adding to
                // the existing list.
                this.ContinuingBits = reader.ReadListString(2400000, null);
                this.ContinuingFX = reader.ReadListString(2400000, null);
                this.StanceWord = reader.ReadListString(2400000, null);
                this.AnimKeyword = reader.ReadValueString(null);
                this.ContinuingFXParamBlock = reader.ReadListStructure<PowerFXParam>(2400000, null);
                this.ConditionalBits = reader.ReadListString(2400000, null);
                this.ConditionalFX = reader.ReadListString(2400000, null);
                this.ConditionalFXParamBlock = reader.ReadListStructure<PowerFXParam>(2400000, null);
            }
        }

        /// <summary>
        /// Reads a stream of tagged fields: a leading boolean that must be false, then pairs of a
        /// continue flag and a packed field index, stopping at the first false flag. Fields that
        /// never appear keep their current values. An index that appears twice is assigned twice,
        /// so the last value wins.
        /// </summary>
        public override void Deserialize(Cryptic.FileFormats.Serialization.IPacketReader reader, object state)
        {
            bool leadingFlag = reader.ReadNativeBoolean();

            // Only a false leading flag is accepted, so every later read passes (leadingFlag ==
            // false), which is always true here.
            if (leadingFlag == true)
            {
                throw new FormatException();
            }

            while (true)
            {
                if (reader.ReadNativeBoolean() == false)
                {
                    break;
                }

                var field = reader.ReadNativeInt32Packed();
                // Accepts indexes 0 through 12; a value such as 13 or -1 fails here before the
                // switch.
                if (field < 0 ||
                    field >= 13)
                {
                    throw new FormatException("invalid field index");
                }

                switch (field)
                {
                    // Indexes 0, 1, 7, 11 and 12 have no field to fill and throw. Indexes 7 and 11
                    // check server mode first, so a reader that is not in server mode gets a
                    // FormatException for them instead.
                    case 0:
                    {
                        throw new InvalidOperationException("cannot serialize AttribModAnimFX");
                    }

                    case 1:
                    {
                        throw new InvalidOperationException("cannot serialize {");
                    }

                    case 2:
                    {
                        // Every data field needs a reader in server mode. A reader that is not in
                        // server mode stops with a FormatException at the first such field rather
                        // than skipping it.
                        if (reader.IsServer == false)
                        {
                            throw new FormatException("got field ContinuingBits, but reader is not a server");
                        }

                        this.ContinuingBits = reader.ReadListString(2400000, (leadingFlag == false));
                        break;
                    }

                    case 3:
                    {
                        if (reader.IsServer == false)
                        {
                            throw new FormatException("got field ContinuingFX, but reader is not a server");
                        }

                        this.ContinuingFX = reader.ReadListString(2400000, (leadingFlag == false));
                        break;
                    }

                    case 4:
                    {
                        if (reader.IsServer == false)
                        {
                            throw new FormatException("got field StanceWord, but reader is not a server");
                        }

                        this.StanceWord = reader.ReadListString(2400000, (leadingFlag == false));
                        break;
                    }

                    case 5:
                    {
                        if (reader.IsServer == false)
                        {
                            throw new FormatException("got field AnimKeyword, but reader is not a server");
                        }

                        this.AnimKeyword = reader.ReadValueString((leadingFlag == false));
                        break;
                    }

                    case 6:
                    {
                        if (reader.IsServer == false)
                        {
                            throw new FormatException("got field ContinuingFXParamBlock, but reader is not a server");
                        }

                        this.ContinuingFXParamBlock = reader.ReadListStructure<PowerFXParam>(2400000, (leadingFlag == false));
                        break;
                    }

                    case 7:
                    {
                        if (reader.IsServer == false)
                        {
                            throw new FormatException("got field ContinuingFxParam, but reader is not a server");
                        }

                        throw new InvalidOperationException("cannot serialize ContinuingFxParam");
                    }

                    case 8:
                    {
                        if (reader.IsServer == false)
                        {
                            throw new FormatException("got field ConditionalBits, but reader is not a server");
                        }

                        this.ConditionalBits = reader.ReadListString(2400000, (leadingFlag == false));
                        break;
                    }

                    case 9:
                    {
                        if (reader.IsServer == false)
                        {
                            throw new FormatException("got field ConditionalFX, but reader is not a server");
                        }

                        this.ConditionalFX = reader.ReadListString(2400000, (leadingFlag == false));
                        break;
                    }

                    case 10:
                    {
                        if (reader.IsServer == false)
                        {
                            throw new FormatException("got field ConditionalFXParamBlock, but reader is not a server");
                        }

                        this.ConditionalFXParamBlock = reader.ReadListStructure<PowerFXParam>(2400000, (leadingFlag == false));
                        break;
                    }

                    case 11:
                    {
                        if (reader.IsServer == false)
                        {
                            throw new FormatException("got field ConditionalFxParam, but reader is not a server");
                        }

                        throw new InvalidOperationException("cannot serialize ConditionalFxParam");
                    }

                    case 12:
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
