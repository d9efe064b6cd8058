/*
 * Holds one emitter event (a name, lists of module and property structures, an int id and three
 * byte values) and moves it along three paths: data contract serialization, a fixed-order file
 * writer and reader, and a packet reader that takes fields by index. For the data contract path,
 * empty lists become null just before writing so they are left out, and they are rebuilt as empty
 * lists after writing and before reading. Serialize and the file Deserialize must keep the same
 * field order. The packet Deserialize sets only the fields whose indices appear and leaves the
 * others as they were.
 */
using System.Collections.Generic;

namespace Gibbed.StarTrekOnline.Serialization
{
    [System.Runtime.Serialization.DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public partial class FX2EmitterEvent : Gibbed.Cryptic.FileFormats.Serialization.IStructure
    {
        /// <summary>
        /// The Order values match the packet field indices in the packet Deserialize switch: Name
        /// 2, Module 3, TempProperty 5 and so on up to PreviewDirty 9. Index 4 has no member and
        /// only throws.
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name = "Name", Order = 2, EmitDefaultValue = false)]
        public System.String Name;

        [System.Runtime.Serialization.DataMember(Name = "Module", Order = 3, EmitDefaultValue = false, IsRequired = false)]
        public System.Collections.Generic.List<FX2Module> Module;

        [System.Runtime.Serialization.DataMember(Name = "TempProperty", Order = 5, EmitDefaultValue = false, IsRequired = false)]
        public System.Collections.Generic.List<FX2Property> TempProperty;

        /// <summary>
        /// DefaultValue(0) together with EmitDefaultValue = false means a zero id or flag byte is
        /// left out of data contract output.
        /// </summary>
        [System.ComponentModel.DefaultValue(0), System.Runtime.Serialization.DataMember(Name = "uUidInDoc", Order = 6, EmitDefaultValue = false)]
        public System.Int32 uUidInDoc;

        [System.ComponentModel.DefaultValue(0), System.Runtime.Serialization.DataMember(Name = "CustomEmitterEvent", Order = 7, EmitDefaultValue = false)]
        public System.Byte CustomEmitterEvent;

        [System.ComponentModel.DefaultValue(0), System.Runtime.Serialization.DataMember(Name = "CustomParticleEvent", Order = 8, EmitDefaultValue = false)]
        public System.Byte CustomParticleEvent;

        [System.ComponentModel.DefaultValue(0), System.Runtime.Serialization.DataMember(Name = "PreviewDirty", Order = 9, EmitDefaultValue = false)]
        public System.Byte PreviewDirty;

        #region Fields

        #endregion

        #region List Workarounds

        /// <summary>
        /// Only empty lists are nulled, because EmitDefaultValue = false skips only null members.
        /// Lists with items are left as they are.
        /// </summary>
        private void ClearLists()
        {
            if (this.Module != null && this.Module.Count == 0)
            {
                this.Module = null;
            }

            if (this.TempProperty != null && this.TempProperty.Count == 0)
            {
                this.TempProperty = null;
            }
        }

        /// <summary>
        /// The data contract serializer runs this before writing. OnSerialized undoes it, so the
        /// caller's object has its lists again afterwards.
        /// </summary>
        [System.Runtime.Serialization.OnSerializing]
        private void OnSerializing(System.Runtime.Serialization.StreamingContext context)
        {
            this.ClearLists();
        }

        /// <summary>
        /// The data contract serializer does not run constructors, so OnDeserializing calls the
        /// same list setup for objects it creates.
        /// </summary>
        public FX2EmitterEvent()
        {
            this.ConstructLists();
        }

        private void ConstructLists()
        {
            if (this.Module == null)
            {
                this.Module = new List<FX2Module>();
            }

            if (this.TempProperty == null)
            {
                this.TempProperty = new List<FX2Property>();
            }
        }

        [System.Runtime.Serialization.OnDeserializing]
        private void OnDeserializing(System.Runtime.Serialization.StreamingContext context)
        {
            this.ConstructLists();
        }

        [System.Runtime.Serialization.OnSerialized]
        private void OnSerialized(System.Runtime.Serialization.StreamingContext context)
        {
            this.ConstructLists();
        }
        #endregion

        /// <summary>
        /// The fields are written in a fixed order that the file Deserialize reads back one by one.
        /// The same 2400000 argument is passed to both the writer and the reader for each list.
        /// </summary>
        public override void Serialize(Gibbed.Cryptic.FileFormats.Serialization.IFileWriter writer, object state)
        {
            if (writer == null)
            {
                throw new System.ArgumentNullException("writer");
            }

            writer.WriteValueString(this.Name, null);
            writer.WriteListStructure(this.Module, 2400000, null);
            writer.WriteListStructure(this.TempProperty, 2400000, null);
            writer.WriteValueInt32(this.uUidInDoc, null);
            writer.WriteValueByte(this.CustomEmitterEvent, null);
            writer.WriteValueByte(this.CustomParticleEvent, null);
            writer.WriteValueByte(this.PreviewDirty, null);
        }

        /// <summary>
        /// This must read in exactly the order Serialize writes. A mismatch would shift every later
        /// field.
        /// </summary>
        public override void Deserialize(Gibbed.Cryptic.FileFormats.Serialization.IFileReader reader, object state)
        {
            if (reader == null)
            {
                throw new System.ArgumentNullException("reader");
            }

            this.Name = reader.ReadValueString(null);
            this.Module = reader.ReadListStructure<FX2Module>(2400000, null);
            this.TempProperty = reader.ReadListStructure<FX2Property>(2400000, null);
            this.uUidInDoc = reader.ReadValueInt32(null);
            this.CustomEmitterEvent = reader.ReadValueByte(null);
            this.CustomParticleEvent = reader.ReadValueByte(null);
            this.PreviewDirty = reader.ReadValueByte(null);
        }

        public override void Deserialize(Gibbed.Cryptic.FileFormats.Serialization.IPacketReader reader, object state)
        {
            // Only leadingFlag false is accepted, so every read below receives true as its argument.
            bool leadingFlag = reader.ReadNativeBoolean();
            // A true leading flag is rejected with a message-less FormatException before any field
            // is read.
            if (leadingFlag != false)
            {
                throw new System.FormatException();
            }

            // Each pass reads a continuation flag, and false ends the record. For example, the
            // stream false, true, 2, string, true, 6, int, false sets Name and then uUidInDoc and
            // leaves the rest untouched.
            while (true)
            {
                if (reader.ReadNativeBoolean() == false)
                {
                    break;
                }

                int index = reader.ReadNativeInt32Packed();
                // Eleven indices, 0 to 10, pass this check. Only 2, 3 and 5 to 9 carry data; 0, 1,
                // 4 and 10 throw InvalidOperationException.
                if (index < 0 || index >= 11)
                {
                    throw new System.FormatException("invalid field index");
                }

                switch (index)
                {
                    case 0:
                    {
                        throw new System.InvalidOperationException("cannot serialize FX2EmitterEvent");
                    }

                    case 1:
                    {
                        throw new System.InvalidOperationException("cannot serialize {");
                    }

                    case 2:
                    {
                        this.Name = reader.ReadValueString(!(leadingFlag == true));
                        break;
                    }

                    case 3:
                    {
                        // If an index repeats, the later read replaces the whole list rather than
                        // adding to it.
                        this.Module = reader.ReadListStructure<FX2Module>(2400000, !(leadingFlag == true));
                        break;
                    }

                    case 4:
                    {
                        throw new System.InvalidOperationException("cannot serialize Modules");
                    }

                    case 5:
                    {
                        this.TempProperty = reader.ReadListStructure<FX2Property>(2400000, !(leadingFlag == true));
                        break;
                    }

                    case 6:
                    {
                        this.uUidInDoc = reader.ReadValueInt32(!(leadingFlag == true));
                        break;
                    }

                    case 7:
                    {
                        this.CustomEmitterEvent = reader.ReadValueByte(!(leadingFlag == true));
                        break;
                    }

                    case 8:
                    {
                        this.CustomParticleEvent = reader.ReadValueByte(!(leadingFlag == true));
                        break;
                    }
                    
                    case 9:
                    {
                        this.PreviewDirty = reader.ReadValueByte(!(leadingFlag == true));
                        break;
                    }

                    case 10:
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
