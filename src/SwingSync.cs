/*
 * Holds a Single speed value and a string. The binary file methods read and write them in a fixed
 * order, and the packet reader fills them by field indices 2 and 3. There are no lists, so the
 * type needs no constructor or DataContract hooks.
 */
using System;
using System.Runtime.Serialization;
using Gibbed.Cryptic.FileFormats;
using Gibbed.Cryptic.FileFormats.Serialization;

namespace Gibbed.StarTrekOnline.Serialization
{
    [DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public partial class SwingSync : IStructure
    {
        [System.ComponentModel.DefaultValue(0), DataMember(Name = "MaxSpeed", Order = 2, EmitDefaultValue = false)]
        public System.Single MaxSpeed;

        /// <summary>
        /// A reference type with no initializer, so it is null until assigned or read;
        /// EmitDefaultValue=false then leaves it out of DataContract output.
        /// </summary>
        [DataMember(Name = "SwingingFx", Order = 3, EmitDefaultValue = false)]
        public System.String SwingingFx;

        public override void Serialize(IFileWriter writer, object state)
        {
            if (writer == null)
            {
                throw new ArgumentNullException("writer");
            }

            // Float first, then string; Deserialize(IFileReader) reads in this order and must
            // change together with it.
            writer.WriteValueFloat(this.MaxSpeed);
            writer.WriteValueString(this.SwingingFx);
        }

        public override void Deserialize(IFileReader reader, object state)
        {
            if (reader == null)
            {
                throw new ArgumentNullException("reader");
            }

            this.MaxSpeed = reader.ReadValueFloat();
            this.SwingingFx = reader.ReadValueString();
        }

        public override void Deserialize(IPacketReader reader, object state)
        {
            bool leadingFlag = reader.ReadNativeBoolean();
            if (leadingFlag == true)
            {
                throw new FormatException();
            }

            // Reads a presence flag, then a packed index, until a flag is false; fields not named
            // keep their values, and a repeated index overwrites the earlier value.
            while (reader.ReadNativeBoolean() == true)
            {
                var index = reader.ReadNativeInt32Packed();
                // Of the accepted indices 0 to 4, only 2 and 3 reach a read; 0, 1 and 4 throw
                // InvalidOperationException.
                if (index < 0 || index >= 5)
                {
                    throw new FormatException("invalid field index");
                }

                switch (index)
                {
                    case 0:
                    {
                        throw new InvalidOperationException("cannot serialize SwingSync");
                    }

                    case 1:
                    {
                        throw new InvalidOperationException("cannot serialize {");
                    }

                    case 2:
                    {
                        // !leadingFlag is always true at this point, since a true leadingFlag has
                        // already thrown.
                        this.MaxSpeed = reader.ReadValueFloat(!leadingFlag);
                        break;
                    }

                    case 3:
                    {
                        this.SwingingFx = reader.ReadValueString(!leadingFlag);
                        break;
                    }

                    case 4:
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
