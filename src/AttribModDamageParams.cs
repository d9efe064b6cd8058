/*
 * Holds an attribute type, a damage type and a list of affected attribute types, all AttribType
 * values, and serializes them three ways. For data contracts the enum fields are not members
 * themselves: string wrapper properties convert them through EnumParser. The file and packet paths
 * write and read the enums as Int32 values. The list hooks keep Affects non-null except while a
 * contract write is in progress.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;
using Gibbed.Cryptic.FileFormats;
using Gibbed.Cryptic.FileFormats.Serialization;
using Gibbed.StarTrekOnline.Serialization.StaticDefineList;

namespace Gibbed.StarTrekOnline.Serialization
{
    [DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public partial class AttribModDamageParams : IStructure
    {
        /// <summary>
        /// Type is not a data member, so the contract sees it only through __wrapper_Type.
        /// </summary>
        public StaticDefineList.AttribType Type;

        public StaticDefineList.AttribType DamageType;

        public System.Collections.Generic.List<StaticDefineList.AttribType> Affects;

        /// <summary>
        /// The getter and setter convert between Type and its string form on each access, so the
        /// string is never stored here. A value read from a contract stream becomes an AttribType
        /// through the setter.
        /// </summary>
        [DefaultValue(null)]
        [DataMember(Name = "Type", Order = 2, EmitDefaultValue = false)]
        public string __wrapper_Type
        {
            get { return EnumParser<AttribType>.ToStringValue(this.Type); }
            set { this.Type = EnumParser<AttribType>.FromStringValue(value); }
        }

        [DefaultValue(null)]
        [DataMember(Name = "DamageType", Order = 3, EmitDefaultValue = false)]
        public string __wrapper_DamageType
        {
            get { return EnumParser<AttribType>.ToStringValue(this.DamageType); }
            set { this.DamageType = EnumParser<AttribType>.FromStringValue(value); }
        }

        /// <summary>
        /// Setting this replaces Affects with the parsed list. After ClearLists has nulled Affects,
        /// the getter passes null to ToStringList.
        /// </summary>
        [DataMember(Name = "Affects", Order = 4, EmitDefaultValue = false)]
        public List<string> __wrapper_Affects
        {
            get { return EnumParser<AttribType>.ToStringList(this.Affects); }
            set { this.Affects = EnumParser<AttribType>.FromStringList(value); }
        }

        public AttribModDamageParams()
        {
            this.ConstructLists();
        }

        /// <summary>
        /// Only Affects is a list here; Type and DamageType keep their values through all the
        /// hooks.
        /// </summary>
        private void ClearLists()
        {
            if (this.Affects != null &&
                this.Affects.Count == 0)
            {
                this.Affects = null;
            }
        }

        [OnSerializing]
        private void OnSerializing(StreamingContext context)
        {
            this.ClearLists();
        }

        private void ConstructLists()
        {
            if (this.Affects == null)
            {
                this.Affects = new List<AttribType>();
            }
        }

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

        /// <summary>
        /// Writes Type, DamageType and then Affects with no server-mode check.
        /// Deserialize(IFileReader) reads the same three in the same order, so a new field must be
        /// added at the same point in both.
        /// </summary>
        public override void Serialize(Cryptic.FileFormats.Serialization.IFileWriter writer, object state)
        {
            if (writer == null)
            {
                throw new ArgumentNullException("writer");
            }

            writer.WriteValueInt32Enum(this.Type, null);
            writer.WriteValueInt32Enum(this.DamageType, null);
            writer.WriteListInt32Enum(this.Affects, 2400000, null);
        }

        public override void Deserialize(Cryptic.FileFormats.Serialization.IFileReader reader, object state)
        {
            if (reader == null)
            {
                throw new ArgumentNullException("reader");
            }

            this.Type = reader.ReadValueInt32Enum<AttribType>(null);
            this.DamageType = reader.ReadValueInt32Enum<AttribType>(null);
            this.Affects = reader.ReadListInt32Enum<AttribType>(2400000, null);
        }

        /// <summary>
        /// Valid indexes run 0 through 5. Indexes 2, 3 and 4 set Type, DamageType and Affects,
        /// matching their DataMember Order values, and the rest throw InvalidOperationException.
        /// For example, the sequence false, true, 2, an enum value, false sets only Type and leaves
        /// DamageType and Affects unchanged.
        /// </summary>
        public override void Deserialize(Cryptic.FileFormats.Serialization.IPacketReader reader, object state)
        {
            bool leadingFlag = reader.ReadNativeBoolean();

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
                if (field < 0 ||
                    field >= 6)
                {
                    throw new FormatException("invalid field index");
                }

                switch (field)
                {
                    case 0:
                    {
                        throw new InvalidOperationException("cannot serialize AttribModDamageParams");
                    }

                    case 1:
                    {
                        throw new InvalidOperationException("cannot serialize {");
                    }

                    case 2:
                    {
                        this.Type = reader.ReadValueInt32Enum<AttribType>((leadingFlag == false));
                        break;
                    }

                    case 3:
                    {
                        this.DamageType = reader.ReadValueInt32Enum<AttribType>((leadingFlag == false));
                        break;
                    }

                    case 4:
                    {
                        this.Affects = reader.ReadListInt32Enum<AttribType>(2400000, (leadingFlag == false));
                        break;
                    }

                    case 5:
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
