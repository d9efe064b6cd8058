/*
 * Describes one command as a set of values: an executable-through-page byte, name, access level,
 * source file and line, a category list, a comment, a return-type CommandSchemaArg and an argument
 * list. The data contract hooks keep both lists non-null in memory but null while they are being
 * written, so empty lists are left out of the output. Serialize and Deserialize(IFileReader) share
 * one fixed binary field order. Deserialize(IPacketReader) fills fields by tagged index, and each
 * index equals the field's DataMember Order.
 */
using System;
using System.Runtime.Serialization;
using System.Collections.Generic;
using Gibbed.Cryptic.FileFormats;
using Gibbed.Cryptic.FileFormats.Serialization;
using Gibbed.StarTrekOnline.Serialization.StaticDefineList;

namespace Gibbed.StarTrekOnline.Serialization
{
    [DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public partial class CommandSchema : IStructure
    {
        /// <summary>
        /// Stored as a Byte rather than a bool, so both binary paths write and read exactly one
        /// byte for it.
        /// </summary>
        [System.ComponentModel.DefaultValue(0), DataMember(Name = "CanBeExecutedThroughPrettyPage", Order = 2, EmitDefaultValue = false)]
        public System.Byte CanBeExecutedThroughPrettyPage;

        [DataMember(Name = "CommandName", Order = 3, EmitDefaultValue = false)]
        public System.String CommandName;

        [System.ComponentModel.DefaultValue(0), DataMember(Name = "AccessLevel", Order = 4, EmitDefaultValue = false)]
        public System.Int32 AccessLevel;

        [DataMember(Name = "SourceFile", Order = 5, EmitDefaultValue = false)]
        public System.String SourceFile;

        [System.ComponentModel.DefaultValue(0), DataMember(Name = "SourceLineNum", Order = 6, EmitDefaultValue = false)]
        public System.Int32 SourceLineNum;

        /// <summary>
        /// The constructor starts this list empty, but every binary or packet read of it replaces
        /// it with the list the reader returns.
        /// </summary>
        [DataMember(Name = "Category", Order = 7, EmitDefaultValue = false, IsRequired = false)]
        public System.Collections.Generic.List<System.String> Category;

        [DataMember(Name = "Comment", Order = 8, EmitDefaultValue = false)]
        public System.String Comment;

        /// <summary>
        /// A single nested CommandSchemaArg, written and read as a structure rather than a list.
        /// </summary>
        [DataMember(Name = "ReturnType", Order = 9, EmitDefaultValue = false)]
        public CommandSchemaArg ReturnType;

        [DataMember(Name = "Args", Order = 10, EmitDefaultValue = false, IsRequired = false)]
        public System.Collections.Generic.List<CommandSchemaArg> Args;

        /// <summary>
        /// Sets each empty list to null so that, with EmitDefaultValue false, the data contract
        /// output omits it instead of writing an empty element; a list that has items is left
        /// unchanged.
        /// </summary>
        private void ClearLists()
        {
            if (this.Category != null && this.Category.Count == 0)
            {
                this.Category = null;
            }

            if (this.Args != null && this.Args.Count == 0)
            {
                this.Args = null;
            }
        }

        /// <summary>
        /// Runs before the data contract writer reads the members, which is what makes the omission
        /// of empty lists take effect.
        /// </summary>
        [OnSerializing]
        private void OnSerializing(StreamingContext context)
        {
            this.ClearLists();
        }

        public CommandSchema()
        {
            this.ConstructLists();
        }

        /// <summary>
        /// Only creates a list that is null, so an existing list and its items are kept.
        /// </summary>
        private void ConstructLists()
        {
            if (this.Category == null)
            {
                this.Category = new List<string>();
            }

            if (this.Args == null)
            {
                this.Args = new List<CommandSchemaArg>();
            }
        }

        /// <summary>
        /// The data contract serializer does not run constructors, so this hook is what gives a
        /// deserialized instance non-null lists when the input has no Category or Args element.
        /// </summary>
        [OnDeserializing]
        private void OnDeserializing(StreamingContext context)
        {
            this.ConstructLists();
        }

        /// <summary>
        /// Restores the lists that OnSerializing set to null, so after serialization callers still
        /// see empty, non-null lists rather than null.
        /// </summary>
        [OnSerialized]
        private void OnSerialized(StreamingContext context)
        {
            this.ConstructLists();
        }

        /// <summary>
        /// Writes nine fields in declaration order, and Deserialize(IFileReader) mirrors them field
        /// for field. The list argument 2400000 and the structure flag true appear identically on
        /// both sides, so changing either side alone breaks the layout.
        /// </summary>
        public override void Serialize(IFileWriter writer, object state)
        {
            if (writer == null)
            {
                throw new ArgumentNullException("writer");
            }

            writer.WriteValueByte(this.CanBeExecutedThroughPrettyPage);
            writer.WriteValueString(this.CommandName);
            writer.WriteValueInt32(this.AccessLevel);
            writer.WriteValueString(this.SourceFile);
            writer.WriteValueInt32(this.SourceLineNum);
            writer.WriteListString(this.Category, 2400000);
            writer.WriteValueString(this.Comment);
            // ReturnType is written as a nested structure and is followed by Args as a list of
            // structures.
            writer.WriteValueStructure(this.ReturnType, true);
            writer.WriteListStructure(this.Args, 2400000);
        }

        public override void Deserialize(IFileReader reader, object state)
        {
            if (reader == null)
            {
                throw new ArgumentNullException("reader");
            }

            this.CanBeExecutedThroughPrettyPage = reader.ReadValueByte();
            this.CommandName = reader.ReadValueString();
            this.AccessLevel = reader.ReadValueInt32();
            this.SourceFile = reader.ReadValueString();
            this.SourceLineNum = reader.ReadValueInt32();
            // The returned list replaces the one built by the constructor.
            this.Category = reader.ReadListString(2400000);
            this.Comment = reader.ReadValueString();
            this.ReturnType = reader.ReadValueStructure<CommandSchemaArg>(true);
            this.Args = reader.ReadListStructure<CommandSchemaArg>(2400000);
        }

        /// <summary>
        /// Uses the same record loop as the other packet readers: a true bool announces a field, a
        /// false bool ends the structure, and fields absent from the stream keep their current
        /// values.
        /// </summary>
        public override void Deserialize(IPacketReader reader, object state)
        {
            var leadingFlag = reader.ReadNativeBoolean();
            if (leadingFlag == true)
            {
                throw new FormatException();
            }

            while (reader.ReadNativeBoolean() == true)
            {
                var fieldIndex = reader.ReadNativeInt32Packed();
                // The bound 12 admits indices 0 to 11, but 0, 1 and 11 name no field and throw
                // below.
                if (fieldIndex < 0 || fieldIndex >= 12)
                {
                    throw new FormatException("invalid field index");
                }

                switch (fieldIndex)
                {
                    case 0:
                    {
                        throw new InvalidOperationException("cannot serialize CommandSchema");
                    }
                    case 1:
                    {
                        throw new InvalidOperationException("cannot serialize {");
                    }
                    case 2:
                    {
                        this.CanBeExecutedThroughPrettyPage = reader.ReadValueByte(!leadingFlag);
                        break;
                    }
                    case 3:
                    {
                        this.CommandName = reader.ReadValueString(!leadingFlag);
                        break;
                    }
                    case 4:
                    {
                        this.AccessLevel = reader.ReadValueInt32(!leadingFlag);
                        break;
                    }
                    case 5:
                    {
                        this.SourceFile = reader.ReadValueString(!leadingFlag);
                        break;
                    }
                    case 6:
                    {
                        this.SourceLineNum = reader.ReadValueInt32(!leadingFlag);
                        break;
                    }
                    case 7:
                    {
                        // A Category record replaces the whole list rather than appending to it,
                        // so if the index repeats, the last record wins.
                        this.Category = reader.ReadListString(2400000, !leadingFlag);
                        break;
                    }
                    case 8:
                    {
                        this.Comment = reader.ReadValueString(!leadingFlag);
                        break;
                    }
                    case 9:
                    {
                        // The true argument matches the one passed by the file reader and writer
                        // for ReturnType.
                        this.ReturnType = reader.ReadValueStructure<CommandSchemaArg>(true, !leadingFlag);
                        break;
                    }
                    case 10:
                    {
                        // Index 10 is the last readable field; each nested CommandSchemaArg is
                        // read by its own Deserialize through the reader.
                        this.Args = reader.ReadListStructure<CommandSchemaArg>(2400000, !leadingFlag);
                        break;
                    }
                    case 11:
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
