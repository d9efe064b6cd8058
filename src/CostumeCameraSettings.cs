/*
 * Holds a costume camera's settings (a three-float offset, ten floats and three bit flags) and
 * moves them between three forms: data contract members, a sequential file stream and a tagged
 * packet stream. Serialize and Deserialize(IFileReader) walk the fields in one fixed sequence and
 * must stay in step. The packet Deserialize instead reads field numbers equal to each member's
 * DataMember Order, so fields 2 to 15 may arrive in any order or not at all. Fields absent from a
 * packet keep whatever value the object already held.
 */
using Gibbed.StarTrekOnline.Serialization.StaticDefineList;
using REF = Gibbed.Cryptic.FileFormats.StaticDefineReference;

namespace Gibbed.StarTrekOnline.Serialization
{
    [System.Runtime.Serialization.DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public partial class CostumeCameraSettings : Gibbed.Cryptic.FileFormats.Serialization.IStructure
    {
        /// <summary>
        /// DesiredOffset is always written and read as exactly three floats; EmitDefaultValue false
        /// drops it from data contract output only when it is null.
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name = "DesiredOffset", Order = 2, EmitDefaultValue = false)]
        public System.Single[] DesiredOffset;

        /// <summary>
        /// EmitDefaultValue false leaves this float, and every numeric member below, out of data
        /// contract output when it is 0; an omitted member comes back as 0 on reading.
        /// </summary>
        [System.ComponentModel.DefaultValue(0), System.Runtime.Serialization.DataMember(Name = "f2TanFOVy", Order = 3, EmitDefaultValue = false)]
        public System.Single f2TanFOVy;

        [System.ComponentModel.DefaultValue(0), System.Runtime.Serialization.DataMember(Name = "f2TanFOVx", Order = 4, EmitDefaultValue = false)]
        public System.Single f2TanFOVx;

        [System.ComponentModel.DefaultValue(0), System.Runtime.Serialization.DataMember(Name = "CamDistMin", Order = 5, EmitDefaultValue = false)]
        public System.Single CamDistMin;

        [System.ComponentModel.DefaultValue(0), System.Runtime.Serialization.DataMember(Name = "CamDistMax", Order = 6, EmitDefaultValue = false)]
        public System.Single CamDistMax;

        [System.ComponentModel.DefaultValue(0), System.Runtime.Serialization.DataMember(Name = "Aspect", Order = 7, EmitDefaultValue = false)]
        public System.Single Aspect;

        [System.ComponentModel.DefaultValue(0), System.Runtime.Serialization.DataMember(Name = "FOV", Order = 8, EmitDefaultValue = false)]
        public System.Single FOV;

        [System.ComponentModel.DefaultValue(0), System.Runtime.Serialization.DataMember(Name = "CurrentCostumeHeight", Order = 9, EmitDefaultValue = false)]
        public System.Single CurrentCostumeHeight;

        [System.ComponentModel.DefaultValue(0), System.Runtime.Serialization.DataMember(Name = "CurrentTargetHeight", Order = 10, EmitDefaultValue = false)]
        public System.Single CurrentTargetHeight;

        [System.ComponentModel.DefaultValue(0), System.Runtime.Serialization.DataMember(Name = "CameraSpeed", Order = 11, EmitDefaultValue = false)]
        public System.Single CameraSpeed;

        [System.ComponentModel.DefaultValue(0), System.Runtime.Serialization.DataMember(Name = "MaxCameraSpeed", Order = 12, EmitDefaultValue = false)]
        public System.Single MaxCameraSpeed;

        /// <summary>
        /// ResetCamera, FOVSet and UseHorizontalFOV are UInt32 fields but go through the bit calls
        /// with 65536, 65537 and 65538 respectively; each constant belongs to its field and is
        /// repeated in all three methods.
        /// </summary>
        [System.ComponentModel.DefaultValue(0), System.Runtime.Serialization.DataMember(Name = "ResetCamera", Order = 13, EmitDefaultValue = false)]
        public System.UInt32 ResetCamera;

        [System.ComponentModel.DefaultValue(0), System.Runtime.Serialization.DataMember(Name = "FOVSet", Order = 14, EmitDefaultValue = false)]
        public System.UInt32 FOVSet;

        [System.ComponentModel.DefaultValue(0), System.Runtime.Serialization.DataMember(Name = "UseHorizontalFOV", Order = 15, EmitDefaultValue = false)]
        public System.UInt32 UseHorizontalFOV;

        public CostumeCameraSettings()
        {
        }

        /// <summary>
        /// Writes the fields in declaration order, matching Deserialize(IFileReader) call for call,
        /// so a reorder here needs the same reorder there; a null writer throws before anything is
        /// written.
        /// </summary>
        public override void Serialize(Gibbed.Cryptic.FileFormats.Serialization.IFileWriter writer, object state)
        {
            if (writer == null)
            {
                throw new System.ArgumentNullException("writer");
            }

            // The 3 is DesiredOffset's element count and appears again in both readers.
            writer.WriteArrayFloat(this.DesiredOffset, 3, null);
            writer.WriteValueFloat(this.f2TanFOVy, null);
            writer.WriteValueFloat(this.f2TanFOVx, null);
            writer.WriteValueFloat(this.CamDistMin, null);
            writer.WriteValueFloat(this.CamDistMax, null);
            writer.WriteValueFloat(this.Aspect, null);
            writer.WriteValueFloat(this.FOV, null);
            writer.WriteValueFloat(this.CurrentCostumeHeight, null);
            writer.WriteValueFloat(this.CurrentTargetHeight, null);
            writer.WriteValueFloat(this.CameraSpeed, null);
            writer.WriteValueFloat(this.MaxCameraSpeed, null);
            writer.WriteValueBit(this.ResetCamera, 65536, null);
            writer.WriteValueBit(this.FOVSet, 65537, null);
            writer.WriteValueBit(this.UseHorizontalFOV, 65538, null);
        }

        /// <summary>
        /// Assigns every field from the reader in the same sequence Serialize uses, so unlike the
        /// packet reader no field keeps an earlier value.
        /// </summary>
        public override void Deserialize(Gibbed.Cryptic.FileFormats.Serialization.IFileReader reader, object state)
        {
            if (reader == null)
            {
                throw new System.ArgumentNullException("reader");
            }

            this.DesiredOffset = reader.ReadArrayFloat(3, null);
            this.f2TanFOVy = reader.ReadValueFloat(null);
            this.f2TanFOVx = reader.ReadValueFloat(null);
            this.CamDistMin = reader.ReadValueFloat(null);
            this.CamDistMax = reader.ReadValueFloat(null);
            this.Aspect = reader.ReadValueFloat(null);
            this.FOV = reader.ReadValueFloat(null);
            this.CurrentCostumeHeight = reader.ReadValueFloat(null);
            this.CurrentTargetHeight = reader.ReadValueFloat(null);
            this.CameraSpeed = reader.ReadValueFloat(null);
            this.MaxCameraSpeed = reader.ReadValueFloat(null);
            this.ResetCamera = reader.ReadValueBit(65536, null);
            this.FOVSet = reader.ReadValueBit(65537, null);
            this.UseHorizontalFOV = reader.ReadValueBit(65538, null);
        }

        /// <summary>
        /// After a leading flag, reads entries of continue flag, packed field number and value
        /// until a continue flag is false. Example: false, true, 5, &lt;float&gt;, true, 13,
        /// &lt;bit&gt;, false sets CamDistMin and ResetCamera and leaves every other field
        /// untouched.
        /// </summary>
        public override void Deserialize(Gibbed.Cryptic.FileFormats.Serialization.IPacketReader reader, object state)
        {
            // A leading true flag is rejected outright, so leadingFlag is always false past this
            // point and every read below is called with true.
            var leadingFlag = reader.ReadNativeBoolean();
            if (leadingFlag == true)
            {
                throw new System.FormatException();
            }

            // A field number that repeats is read again, and the later value replaces the earlier
            // one.
            while (true)
            {
                if (reader.ReadNativeBoolean() == false)
                {
                    break;
                }

                var fieldIndex = reader.ReadNativeInt32Packed();
                // Valid numbers are 0 to 16, one slot for each Order value 2 to 15 plus three
                // framing slots; a negative number or 17 and up is a FormatException.
                if (fieldIndex < 0 || fieldIndex >= 17)
                {
                    throw new System.FormatException("invalid field index");
                }

                switch (fieldIndex)
                {
                    // Slots 0, 1 and 16 carry no member; their messages name the type, an opening
                    // brace and a closing brace. Fields assigned before one of them arrives keep
                    // their new values when it throws.
                    case 0: throw new System.InvalidOperationException("cannot serialize CostumeCameraSettings");
                    case 1: throw new System.InvalidOperationException("cannot serialize {");
                    // Case numbers equal the DataMember Order values, so a new member needs the
                    // next Order, a case here, the closing-brace case moved up and the 17 bound
                    // raised by one.
                    case 2: this.DesiredOffset = reader.ReadArrayFloat(3, leadingFlag == false); break;
                    case 3: this.f2TanFOVy = reader.ReadValueFloat(leadingFlag == false); break;
                    case 4: this.f2TanFOVx = reader.ReadValueFloat(leadingFlag == false); break;
                    case 5: this.CamDistMin = reader.ReadValueFloat(leadingFlag == false); break;
                    case 6: this.CamDistMax = reader.ReadValueFloat(leadingFlag == false); break;
                    case 7: this.Aspect = reader.ReadValueFloat(leadingFlag == false); break;
                    case 8: this.FOV = reader.ReadValueFloat(leadingFlag == false); break;
                    case 9: this.CurrentCostumeHeight = reader.ReadValueFloat(leadingFlag == false); break;
                    case 10: this.CurrentTargetHeight = reader.ReadValueFloat(leadingFlag == false); break;
                    case 11: this.CameraSpeed = reader.ReadValueFloat(leadingFlag == false); break;
                    case 12: this.MaxCameraSpeed = reader.ReadValueFloat(leadingFlag == false); break;
                    // These bit constants repeat the ones in Serialize and the file reader.
                    case 13: this.ResetCamera = reader.ReadValueBit(65536, leadingFlag == false); break;
                    case 14: this.FOVSet = reader.ReadValueBit(65537, leadingFlag == false); break;
                    case 15: this.UseHorizontalFOV = reader.ReadValueBit(65538, leadingFlag == false); break;
                    case 16: throw new System.InvalidOperationException("cannot serialize }");
                    default: throw new System.InvalidOperationException("cannot serialize unknown field");
                }
            }
        }
    }
}
