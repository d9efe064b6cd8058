/*
 * Holds one FX2 module parameter whose value is an RGBA colour and moves it through three formats:
 * data contract XML/JSON via the member attributes, a fixed-order binary file layout via
 * IFileWriter/IFileReader, and a tagged packet stream read one field index at a time. The enum
 * Type reaches data contracts only as a string through __wrapper_Type. Parameter stays a non-null
 * list in memory. It is nulled just before data contract writing when empty, so it is left out of
 * the output, then rebuilt afterwards and before any data contract read.
 */
using ComponentModel = System.ComponentModel;
using Generic = System.Collections.Generic;
using Gibbed.Cryptic.FileFormats;
using IBaseReader = Gibbed.Cryptic.FileFormats.Serialization.IBaseReader;
using IBaseWriter = Gibbed.Cryptic.FileFormats.Serialization.IBaseWriter;
using IFileReader = Gibbed.Cryptic.FileFormats.Serialization.IFileReader;
using IFileWriter = Gibbed.Cryptic.FileFormats.Serialization.IFileWriter;
using IPacketReader = Gibbed.Cryptic.FileFormats.Serialization.IPacketReader;
using IPacketWriter = Gibbed.Cryptic.FileFormats.Serialization.IPacketWriter;
using IStructure = Gibbed.Cryptic.FileFormats.Serialization.IStructure;
using NotImplementedException = System.NotImplementedException;
using Runtime = System.Runtime;

namespace Gibbed.StarTrekOnline.Serialization
{
    using Serialization = System.Runtime.Serialization;

    [Serialization.DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public partial class FX2ModuleParameterValue_ColorRGBA : IStructure
    {
        /// <summary>
        /// Carries no DataMember of its own; data contracts see it only as the string property
        /// __wrapper_Type at Order 2.
        /// </summary>
        public StaticDefineList.FX2ModuleParameterType Type;

        [Serialization.DataMember(Name = "BindValue", Order = 3, EmitDefaultValue = false)]
        public System.String BindValue;

        [Serialization.DataMember(Name = "ModuleDef", Order = 4, EmitDefaultValue = false)]
        public System.String ModuleDef;

        /// <summary>
        /// Non-null after construction and after data contract callbacks; file and packet reads
        /// replace it with whatever the reader returns.
        /// </summary>
        [Serialization.DataMember(Name = "Parameter", Order = 5, EmitDefaultValue = false, IsRequired = false)]
        public System.Collections.Generic.List<FX2ParameterKeyValue> Parameter;

        /// <summary>
        /// With EmitDefaultValue false, a value of 0 is left out of data contract output and reads
        /// back as 0.
        /// </summary>
        [ComponentModel.DefaultValue(0), Serialization.DataMember(Name = "UseBindingValue", Order = 6, EmitDefaultValue = false)]
        public System.Byte UseBindingValue;

        [ComponentModel.DefaultValue(0), Serialization.DataMember(Name = "UseDynamicInput", Order = 7, EmitDefaultValue = false)]
        public System.Byte UseDynamicInput;

        /// <summary>
        /// Not created by the constructor, so it stays null until assigned or read; the file and
        /// packet paths both pass a fixed count of 4 elements.
        /// </summary>
        [Serialization.DataMember(Name = "ColorRGBA", Order = 8, EmitDefaultValue = false)]
        public System.Single[] ColorRGBA;

        [Serialization.DataMember(Name = "Type", Order = 2, EmitDefaultValue = false)]
        [ComponentModel.DefaultValue("Float")]
        public string __wrapper_Type
        {
            // Converts the enum to its string form through EnumParser, so the data contract output
            // holds a name rather than a number.
            get { return EnumParser<StaticDefineList.FX2ModuleParameterType>.ToStringValue(this.Type); }
            set { this.Type = EnumParser<StaticDefineList.FX2ModuleParameterType>.FromStringValue(value); }
        }

        public FX2ModuleParameterValue_ColorRGBA()
        {
            this.ConstructLists();
        }

        #region Keep Lists Sane
        private void ClearLists()
        {
            // Only an empty list is nulled; a list with entries is left alone and written
            // normally.
            if (this.Parameter != null && this.Parameter.Count == 0) this.Parameter = null;
        }

        /// <summary>
        /// Runs before writing; OnSerialized below puts an empty list back, so the caller's object
        /// never keeps the null.
        /// </summary>
        [Serialization.OnSerializing]
        private void OnSerializing(Serialization.StreamingContext context)
        {
            this.ClearLists();
        }

        private void ConstructLists()
        {
            if (this.Parameter == null) this.Parameter = new Generic::List<FX2ParameterKeyValue>();
        }

        /// <summary>
        /// The data contract serializer builds objects without calling the constructor, so this
        /// restores the list when the input has no Parameter element.
        /// </summary>
        [Serialization.OnDeserializing]
        private void OnDeserializing(Serialization.StreamingContext context)
        {
            this.ConstructLists();
        }

        [Serialization.OnSerialized]
        private void OnSerialized(Serialization.StreamingContext context)
        {
            this.ConstructLists();
        }
        #endregion

        public override void Serialize(IFileWriter writer, object state)
        {
            if (writer == null)
            {
                throw new System.ArgumentNullException("writer");
            }

            // The field order here must match Deserialize(IFileReader) exactly, since the file
            // layout has no field tags; ModuleDef is written as a reference rather than a plain
            // string, and the list count bound matches the read side.
            writer.WriteValueInt32Enum<StaticDefineList.FX2ModuleParameterType>(this.Type, null);
            writer.WriteValueString(this.BindValue, null);
            writer.WriteValueReference(this.ModuleDef, null);
            writer.WriteListStructure<FX2ParameterKeyValue>(this.Parameter, 2400000, null);
            writer.WriteValueByte(this.UseBindingValue, null);
            writer.WriteValueByte(this.UseDynamicInput, null);
            writer.WriteArrayFloat(this.ColorRGBA, 4, null);
        }

        public override void Deserialize(IFileReader reader, object state)
        {
            if (reader == null)
            {
                throw new System.ArgumentNullException("reader");
            }
            
            // Reads in the same order Serialize(IFileWriter) writes: enum, string, reference,
            // list, two bytes, four floats.
            this.Type = reader.ReadValueInt32Enum<StaticDefineList.FX2ModuleParameterType>(null);
            this.BindValue = reader.ReadValueString(null);
            this.ModuleDef = reader.ReadValueReference(null);
            this.Parameter = reader.ReadListStructure<FX2ParameterKeyValue>(2400000, null);
            this.UseBindingValue = reader.ReadValueByte(null);
            this.UseDynamicInput = reader.ReadValueByte(null);
            this.ColorRGBA = reader.ReadArrayFloat(4, null);
        }

        public override void Serialize(IPacketWriter writer, object state)
        {
            throw new NotImplementedException();
        }

        public override void Deserialize(IPacketReader reader, object state)
        {
            // A true leading flag is rejected, so every read below receives !leadingFlag == true.
            var leadingFlag = reader.ReadNativeBoolean();
            if (leadingFlag) { throw new System.FormatException(); }
            // Each field is preceded by a boolean; false ends the record. Fields that never appear
            // keep their current values.
            while (true)
            {
                if (reader.ReadNativeBoolean() == false)
                {
                    break;
                }

                int fieldIndex = reader.ReadNativeInt32Packed();
                // Checked before the switch: index 12 gives FormatException, while index 9 passes
                // here and then fails in its case.
                if (fieldIndex < 0 || fieldIndex >= 10)
                {
                    throw new System.FormatException("invalid field index");
                }
                switch(fieldIndex)
                {
                case 0:
                {
                    throw new System.InvalidOperationException("cannot serialize FX2ModuleParameterValue_ColorRGBA");
                }

                case 1:
                {
                    throw new System.InvalidOperationException("cannot serialize {");
                }

                case 2:
                {
                    // Case numbers line up with the DataMember Order values, so index 2 is Type
                    // and index 8 is ColorRGBA.
                    this.Type = reader.ReadValueInt32Enum<StaticDefineList.FX2ModuleParameterType>(!leadingFlag);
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
                    // Replaces the whole list rather than adding to it, so a repeated index 5
                    // keeps only the last list read.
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
                    this.ColorRGBA = reader.ReadArrayFloat(4, !leadingFlag);
                    break;
                }

                case 9:
                {
                    throw new System.InvalidOperationException("cannot serialize }");
                }
                
                default:
                    throw new System.InvalidOperationException("cannot serialize unknown field");
                }
            }
        }
    }
}
