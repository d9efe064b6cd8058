/*
 * Holds one emitter event trigger (a name, a float time and an int id) and reads or writes it in
 * the same three ways as FX2EmitterEvent, but without list members or list hooks. Serialize and
 * the file Deserialize share the fixed order Name, Time, uUidInDoc. The packet Deserialize sets
 * only the fields whose indices appear in the stream.
 */
namespace Gibbed.StarTrekOnline.Serialization
{
    [System.Runtime.Serialization.DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public partial class FX2EmitterEventTrigger : Gibbed.Cryptic.FileFormats.Serialization.IStructure
    {
        /// <summary>
        /// The Order values 2, 3 and 4 are the same as the packet indices that read Name, Time and
        /// uUidInDoc.
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name = "Name", Order = 2, EmitDefaultValue = false)]
        public System.String Name;

        /// <summary>
        /// A zero Time is left out of data contract output because of DefaultValue(0) and
        /// EmitDefaultValue = false.
        /// </summary>
        [System.ComponentModel.DefaultValue(0), System.Runtime.Serialization.DataMember(Name = "Time", Order = 3, EmitDefaultValue = false)]
        public System.Single Time;

        [System.ComponentModel.DefaultValue(0), System.Runtime.Serialization.DataMember(Name = "uUidInDoc", Order = 4, EmitDefaultValue = false)]
        public System.Int32 uUidInDoc;

        #region Fields

        #endregion

        /// <summary>
        /// The field order here is the format. Adding or moving a field needs the same change in
        /// the file Deserialize, or older data will misread.
        /// </summary>
        public override void Serialize(Gibbed.Cryptic.FileFormats.Serialization.IFileWriter writer, object state)
        {
            if (writer == null)
            {
                throw new System.ArgumentNullException("writer");
            }

            writer.WriteValueString(this.Name, null);
            writer.WriteValueFloat(this.Time, null);
            writer.WriteValueInt32(this.uUidInDoc, null);
        }

        /// <summary>
        /// This reads in the order Serialize writes: string, then float, then int.
        /// </summary>
        public override void Deserialize(Gibbed.Cryptic.FileFormats.Serialization.IFileReader reader, object state)
        {
            if (reader == null)
            {
                throw new System.ArgumentNullException("reader");
            }

            this.Name = reader.ReadValueString(null);
            this.Time = reader.ReadValueFloat(null);
            this.uUidInDoc = reader.ReadValueInt32(null);
        }

        /// <summary>
        /// Same packet scheme as FX2EmitterEvent: a leading flag that must be false, then
        /// flagged field indices until a false flag.
        /// </summary>
        public override void Deserialize(Gibbed.Cryptic.FileFormats.Serialization.IPacketReader reader, object state)
        {
            bool leadingFlag = reader.ReadNativeBoolean();
            // Any true leading flag ends reading with a FormatException before any field is
            // touched.
            if (leadingFlag != false)
            {
                throw new System.FormatException();
            }

            // The loop reads field entries until a false continuation flag. Fields not named keep
            // their earlier values, and a repeated index overwrites the earlier one.
            while (true)
            {
                if (reader.ReadNativeBoolean() == false)
                {
                    break;
                }

                int index = reader.ReadNativeInt32Packed();
                // Indices 0 to 5 pass this check, but only 2, 3 and 4 read values; 0, 1 and 5
                // throw InvalidOperationException.
                if (index < 0 || index >= 6)
                {
                    throw new System.FormatException("invalid field index");
                }

                switch (index)
                {
                    case 0:
                    {
                        throw new System.InvalidOperationException("cannot serialize FX2EmitterEventTrigger");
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
                        // Because leadingFlag is false here, the argument works out to true, as in
                        // the other reads in this switch.
                        this.Time = reader.ReadValueFloat(!(leadingFlag == true));
                        break;
                    }

                    case 4:
                    {
                        this.uUidInDoc = reader.ReadValueInt32(!(leadingFlag == true));
                        break;
                    }

                    case 5:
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
