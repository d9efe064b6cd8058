/*
 * Holds one curve-valued FX2 module parameter and converts it between three forms: data-contract
 * serialization, a fixed-order file stream, and a field-tagged packet stream. The file path writes
 * and reads the same seven values in one fixed order, so Serialize and Deserialize(IFileReader)
 * must always be changed together. The packet path sets only the fields whose index appears in the
 * stream and leaves the rest as they were. The data-contract hooks keep Parameter as a list in
 * memory but omit it from the output when it is empty.
 */
namespace Gibbed.StarTrekOnline.Serialization
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Runtime.Serialization;
    using Gibbed.Cryptic.FileFormats;
    using Gibbed.Cryptic.FileFormats.Serialization;
    using Gibbed.StarTrekOnline.Serialization.StaticDefineList;

    [DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public partial class FX2ModuleParameterValue_Curve4 : IStructure
    {
        /// <summary>
        /// Has no DataMember of its own; the data contract reads and writes it as text through
        /// __wrapper_Type, which takes Order 2.
        /// </summary>
        public StaticDefineList.FX2ModuleParameterType Type;

        [DataMember(Name = "BindValue", Order = 3, EmitDefaultValue = false)]
        public System.String BindValue;

        [DataMember(Name = "ModuleDef", Order = 4, EmitDefaultValue = false)]
        public System.String ModuleDef;

        /// <summary>
        /// Non-null after construction and after the data-contract hooks run, but the file and
        /// packet readers replace it with whatever ReadListStructure returns.
        /// </summary>
        [DataMember(Name = "Parameter", Order = 5, EmitDefaultValue = false, IsRequired = false)]
        public System.Collections.Generic.List<FX2ParameterKeyValue> Parameter;

        [DefaultValue(0), DataMember(Name = "UseBindingValue", Order = 6, EmitDefaultValue = false)]
        public System.Byte UseBindingValue;

        [DefaultValue(0), DataMember(Name = "UseDynamicInput", Order = 7, EmitDefaultValue = false)]
        public System.Byte UseDynamicInput;

        [DataMember(Name = "curveData", Order = 8, EmitDefaultValue = false)]
        public TUICurveData curveData;

        /// <summary>
        /// Getter and setter convert through EnumParser, so the contract sees the enum's string
        /// form rather than its number.
        /// </summary>
        [DataMember(Name = "Type", Order = 2, EmitDefaultValue = false)]
        [DefaultValue("Float")]
        public string __wrapper_Type
        {
            get { return EnumParser<FX2ModuleParameterType>.ToStringValue(this.Type); }
            set { this.Type = EnumParser<FX2ModuleParameterType>.FromStringValue(value); }
        }

        public FX2ModuleParameterValue_Curve4()
        {
            this.ConstructLists();
        }

        private void ClearLists()
        {
            // An empty list becomes null so that EmitDefaultValue = false leaves the element out
            // of the output; OnSerialized puts a list back afterwards.
            if (this.Parameter != null && this.Parameter.Count == 0)
            {
                this.Parameter = null;
            }
        }

        [OnSerializing]
        private void OnSerializing(StreamingContext context)
        {
            this.ClearLists();
        }

        private void ConstructLists()
        {
            // Creates a list only when none exists, so any existing contents are kept.
            if (this.Parameter == null)
            {
                this.Parameter = new List<FX2ParameterKeyValue>();
            }
        }

        /// <summary>
        /// DataContractSerializer does not run the constructor, so without this hook Parameter
        /// would stay null when the stream holds no Parameter element.
        /// </summary>
        [OnDeserializing]
        private void OnDeserializing(StreamingContext context)
        {
            this.ConstructLists();
        }

        [OnSerialized]
        private void OnSerialized(StreamingContext context)
        {
            // Restores the list that ClearLists may have nulled, so the object is left as it was
            // before serialization.
            this.ConstructLists();
        }

        public override void Serialize(IFileWriter writer, object state)
        {
            if (writer == null)
            {
                throw new ArgumentNullException("writer");
            }

            // The write order here must match the read order in Deserialize(IFileReader); swapping
            // two writes would shift every later value on read.
            writer.WriteValueInt32Enum(this.Type);
            writer.WriteValueString(this.BindValue);
            // Written as a reference rather than a plain string, mirrored by ReadValueReference on
            // the read side.
            writer.WriteValueReference(this.ModuleDef);
            // The same 2400000 argument is passed on read; keep both values identical.
            writer.WriteListStructure(this.Parameter, 2400000);
            writer.WriteValueByte(this.UseBindingValue);
            writer.WriteValueByte(this.UseDynamicInput);
            writer.WriteValueStructure(this.curveData, true);
        }

        public override void Deserialize(IFileReader reader, object state)
        {
            if (reader == null)
            {
                throw new ArgumentNullException("reader");
            }

            this.Type = reader.ReadValueInt32Enum<FX2ModuleParameterType>();
            this.BindValue = reader.ReadValueString();
            this.ModuleDef = reader.ReadValueReference();
            this.Parameter = reader.ReadListStructure<FX2ParameterKeyValue>(2400000);
            this.UseBindingValue = reader.ReadValueByte();
            this.UseDynamicInput = reader.ReadValueByte();
            this.curveData = reader.ReadValueStructure<TUICurveData>(true);
        }

        public override void Deserialize(IPacketReader reader, object state)
        {
            // Only a false leading flag is accepted, so every `!leadingFlag` passed to the reads
            // below is always true.
            var leadingFlag = reader.ReadNativeBoolean();
            if (leadingFlag)
            {
                throw new FormatException();
            }
            
            // Each present field is a true flag followed by a packed index and its value; a false
            // flag ends the structure.
            while (true)
            {
                const int FIELD_COUNT = 10;

                var hasField = reader.ReadNativeBoolean();
                if (hasField == false)
                {
                    break;
                }

                var fieldIndex = reader.ReadNativeInt32Packed();
                // Accepts indices 0 through 9 only; e.g. 12 fails here before reaching the switch.
                if (fieldIndex < 0 || fieldIndex >= FIELD_COUNT)
                {
                    throw new FormatException("invalid field index");
                }

                switch (fieldIndex)
                {
                    // Indices 2 to 8 match the DataMember Order values, e.g. index 3 sets
                    // BindValue; 0, 1 and 9 map to no member and throw.
                    case 0:
                    {
                        throw new InvalidOperationException("cannot serialize FX2ModuleParameterValue_Curve4");
                    }

                    case 1:
                    {
                        throw new InvalidOperationException("cannot serialize {");
                    }

                    case 2:
                    {
                        this.Type = reader.ReadValueInt32Enum<FX2ModuleParameterType>(!leadingFlag);
                        break;
                    }

                    case 3:
                    {
                        this.BindValue = reader.ReadValueString(!leadingFlag);
                        break;
                    }

                    case 4:
                    {
                        this.ModuleDef = reader.ReadValueReference(!leadingFlag);
                        break;
                    }

                    case 5:
                    {
                        // Replaces the whole list; when index 5 is absent, the list created by the
                        // constructor stays.
                        this.Parameter = reader.ReadListStructure<FX2ParameterKeyValue>(2400000, !leadingFlag);
                        break;
                    }

                    case 6:
                    {
                        this.UseBindingValue = reader.ReadValueByte(!leadingFlag);
                        break;
                    }

                    case 7:
                    {
                        this.UseDynamicInput = reader.ReadValueByte(!leadingFlag);
                        break;
                    }

                    case 8:
                    {
                        // Passes the same true argument as the file reader and writer use for
                        // curveData.
                        this.curveData = reader.ReadValueStructure<TUICurveData>(true, !leadingFlag);
                        break;
                    }

                    case 9:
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
