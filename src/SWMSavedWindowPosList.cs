/*
 * Wraps a list of SWMSavedWindowPos records and carries it through DataContract serialization, the
 * binary file writer and reader, and the packet reader. The list is kept non-null by the
 * constructor and the DataContract hooks, and is set to null only while DataContract output is
 * written and only when it is empty.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Gibbed.Cryptic.FileFormats;
using Gibbed.Cryptic.FileFormats.Serialization;

namespace Gibbed.StarTrekOnline.Serialization
{
    [DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public partial class SWMSavedWindowPosList : IStructure
    {
        /// <summary>
        /// Order 2 matches packet field index 2, the one case that fills this list.
        /// </summary>
        [DataMember(Name = "List", Order = 2, EmitDefaultValue = false, IsRequired = false)]
        public System.Collections.Generic.List<SWMSavedWindowPos> List;

        private void ClearLists()
        {
            if (this.List != null && this.List.Count == 0)
            {
                this.List = null;
            }
        }

        /// <summary>
        /// Nulls an empty list so EmitDefaultValue=false omits it; OnSerialized then puts an empty
        /// list back.
        /// </summary>
        [OnSerializing]
        private void OnSerializing(StreamingContext context)
        {
            this.ClearLists();
        }

        public SWMSavedWindowPosList()
        {
            this.ConstructLists();
        }

        private void ConstructLists()
        {
            if (this.List == null)
            {
                this.List = new List<SWMSavedWindowPos>();
            }
        }

        /// <summary>
        /// Needed because DataContract deserialization skips the constructor; without it, a missing
        /// List member would leave the field null.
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

            // The whole file form is this one list; the 2400000 argument must match the read in
            // Deserialize(IFileReader).
            writer.WriteListStructure(this.List, 2400000);
        }

        public override void Deserialize(IFileReader reader, object state)
        {
            if (reader == null)
            {
                throw new ArgumentNullException("reader");
            }

            this.List = reader.ReadListStructure<SWMSavedWindowPos>(2400000);
        }

        /// <summary>
        /// A true leading flag is rejected, and field 2 is the only data field.
        /// </summary>
        public override void Deserialize(IPacketReader reader, object state)
        {
            bool leadingFlag = reader.ReadNativeBoolean();
            if (leadingFlag == true)
            {
                throw new FormatException();
            }

            // Loops over presence flags and packed indices until a flag is false; when no field is
            // present, List keeps whatever it held, such as the constructor's empty list.
            while (reader.ReadNativeBoolean() == true)
            {
                var index = reader.ReadNativeInt32Packed();
                // The accepted range is 0 to 3, but only index 2 reads data; 0, 1 and 3 throw
                // InvalidOperationException.
                if (index < 0 || index >= 4)
                {
                    throw new FormatException("invalid field index");
                }

                switch (index)
                {
                    case 0:
                    {
                        throw new InvalidOperationException("cannot serialize SWMSavedWindowPosList");
                    }

                    case 1:
                    {
                        throw new InvalidOperationException("cannot serialize {");
                    }

                    case 2:
                    {
                        this.List = reader.ReadListStructure<SWMSavedWindowPos>(2400000, !leadingFlag);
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
