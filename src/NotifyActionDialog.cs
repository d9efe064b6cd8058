/*
 * Holds a dialog notify action, made of a title, a list of notify types under Close, an OnlyInUGC
 * byte and an OK label, and converts it between a data contract form, a file stream and a packet
 * stream. The constructor and the deserializing and serialized callbacks keep Close non-null. Just
 * before data contract serialization, Close is set to null when it is empty, so an empty list is
 * left out of the output. The file writer and reader share one field order, and the packet reader
 * fills fields by index until a false boolean ends the loop.
 */
using System.Collections.Generic;
using Gibbed.Cryptic.FileFormats;
using Gibbed.Cryptic.FileFormats.Serialization;
using StaticDefine = Gibbed.StarTrekOnline.Serialization.StaticDefineList;

namespace Gibbed.StarTrekOnline.Serialization
{
    [System.Runtime.Serialization.DataContract(
        Namespace = "http://datacontract.example/startrekonline")]
    public partial class NotifyActionDialog : IStructure
    {
        [System.Runtime.Serialization.DataMember(Name = "Title", Order = 2, EmitDefaultValue = false)]
        public System.String Title;

        /// <summary>
        /// Has no DataMember attribute; the data contract form uses __wrapper_Close, which maps
        /// each enum value to its name string and back.
        /// </summary>
        public System.Collections.Generic.List<StaticDefineList.NotifyType> Close;

        [System.ComponentModel.DefaultValue(0), System.Runtime.Serialization.DataMember(Name = "OnlyInUGC", Order = 4, EmitDefaultValue = false)]
        public System.Byte OnlyInUGC;

        [System.Runtime.Serialization.DataMember(Name = "OKLabel", Order = 5, EmitDefaultValue = false)]
        public System.String OKLabel;

        /// <summary>
        /// Converts through EnumParser on every access; Order 3 equals the packet field index that
        /// reads Close.
        /// </summary>
        [System.Runtime.Serialization.DataMember(
            Name = "Close",
            Order = 3,
            EmitDefaultValue = false)]
        public List<string> __wrapper_Close
        {
            get { return EnumParser<StaticDefine.NotifyType>.ToStringList(this.Close); }
            set { this.Close = EnumParser<StaticDefine.NotifyType>.FromStringList(value); }
        }

        public NotifyActionDialog()
        {
            this.ConstructLists();
        }

        /// <summary>
        /// Only an empty list is nulled. Because EmitDefaultValue is false, a null Close is omitted
        /// from data contract output, and OnSerialized rebuilds it afterwards.
        /// </summary>
        private void ClearLists()
        {
            if (this.Close != null && this.Close.Count == 0) { this.Close = null; }
        }

        [System.Runtime.Serialization.OnSerializing]
        private void OnSerializing(System.Runtime.Serialization.StreamingContext context)
        {
            this.ClearLists();
        }

        /// <summary>
        /// Keeps any existing list; only a null Close gets a new empty one.
        /// </summary>
        private void ConstructLists()
        {
            if (this.Close == null) { this.Close = new List<StaticDefine.NotifyType>(); }
        }

        /// <summary>
        /// The data contract serializer does not run constructors, so this hook supplies the empty
        /// list the constructor would otherwise create.
        /// </summary>
        [System.Runtime.Serialization.OnDeserializing]
        private void OnDeserializing(System.Runtime.Serialization.StreamingContext context)
        {
            this.ConstructLists();
        }

        /// <summary>
        /// Restores the list that ClearLists may have nulled, so the object still has a non-null
        /// Close after serialization.
        /// </summary>
        [System.Runtime.Serialization.OnSerialized]
        private void OnSerialized(System.Runtime.Serialization.StreamingContext context)
        {
            this.ConstructLists();
        }

        /// <summary>
        /// The field order here must equal the one in Deserialize(IFileReader). The same 2400000
        /// argument appears in the list write and in both list reads.
        /// </summary>
        public override void Serialize(IFileWriter writer, object state)
        {
            if (writer == null) { throw new System.ArgumentNullException("writer"); }
            writer.WriteValueReference(this.Title, null);
            writer.WriteListInt32Enum(this.Close, 2400000, null);
            writer.WriteValueByte(this.OnlyInUGC, null);
            writer.WriteValueReference(this.OKLabel, null);
        }

        public override void Deserialize(IFileReader reader, object state)
        {
            if (reader == null) { throw new System.ArgumentNullException("reader"); }
            this.Title = reader.ReadValueReference(null);
            this.Close = reader.ReadListInt32Enum<StaticDefine.NotifyType>(2400000, null);
            this.OnlyInUGC = reader.ReadValueByte(null);
            this.OKLabel = reader.ReadValueReference(null);
        }

        public override void Deserialize(IPacketReader reader, object state)
        {
            // A true leading flag is rejected, so !leadingFlag is always true in the reads below.
            bool leadingFlag = reader.ReadNativeBoolean();
            if (leadingFlag == true)
            {
                throw new System.FormatException();
            }

            // The loop continues while each leading boolean is true. Fields that are not listed
            // keep their values, so Close stays the constructor's empty list when index 3 never
            // appears.
            while (reader.ReadNativeBoolean() == true)
            {
                int fieldIndex = reader.ReadNativeInt32Packed();
                // Any index outside 0 to 6 fails here, so the default case cannot be reached.
                if (fieldIndex < 0 || fieldIndex >= 7)
                {
                    throw new System.FormatException("invalid field index");
                }

                switch (fieldIndex)
                {
                // Only indices 2 to 5 assign fields. Indices 0, 1 and 6 throw, which leaves any
                // fields read before them already set.
                case 0:
                    {
                        throw new System.InvalidOperationException("cannot serialize NotifyActionDialog");
                    }

                case 1:
                    {
                        throw new System.InvalidOperationException("cannot serialize {");
                    }

                case 2:
                    {
                        this.Title = reader.ReadValueReference(!leadingFlag);
                        break;
                    }

                case 3:
                    {
                        // Replaces Close with the list that was read instead of appending to the
                        // existing one.
                        this.Close = reader.ReadListInt32Enum<StaticDefine.NotifyType>(2400000, !leadingFlag);
                        break;
                    }

                case 4:
                    {
                        this.OnlyInUGC = reader.ReadValueByte(!leadingFlag);
                        break;
                    }

                case 5:
                    {
                        this.OKLabel = reader.ReadValueReference(!leadingFlag);
                        break;
                    }

                case 6:
                    {
                        throw new System.InvalidOperationException("cannot serialize }");
                    }

                default:
                    {
                        throw new System.InvalidOperationException("cannot serialize unknown field");
                    }
                }
            }
        }
    }
}
