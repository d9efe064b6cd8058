/*
 * Reads and writes one spawn filter of a director volume: a filter type enum, a critter tag string
 * and a critter group reference. The enum is exposed to DataContract through a string wrapper
 * property. The file path writes it as an Int32 enum and reads it back with the matching call. The
 * packet path reads a field-index stream where indices 2 to 4 fill the three members, and writing
 * packets is not supported.
 */
using System;
using System.ComponentModel;
using Gibbed.Cryptic.FileFormats;
using Gibbed.Cryptic.FileFormats.Serialization;
using Gibbed.StarTrekOnline.Serialization.StaticDefineList;
using System.Runtime.Serialization;

namespace Gibbed.StarTrekOnline.Serialization
{
    [DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public class WorldDirectorVolumeSpawnFilter : IStructure
    {
        public WorldDirectorVolumeSpawnFilterType FilterType;
        /// <summary>
        /// The wrapper, not the enum field, carries the DataContract member named FilterType. Its
        /// getter turns the enum into a string, and its setter parses a string back through
        /// EnumParser.
        /// </summary>
        [DataMember(Name = "FilterType", Order = 2, EmitDefaultValue = false), DefaultValue("Require")]
        public string __wrapper_FilterType
        {
            get
            {
                return EnumParser<WorldDirectorVolumeSpawnFilterType>.ToStringValue(this.FilterType);
            }
            set
            {
                this.FilterType = EnumParser<WorldDirectorVolumeSpawnFilterType>.FromStringValue(value);
            }
        }

        public string CritterTag;
        
        public string CritterGroup;

        public override void Serialize(IFileWriter writer, object state)
        {
            if (writer == null) throw new ArgumentNullException("writer");

            {
                // CritterTag and CritterGroup use different calls, string and reference, and each
                // read must use the same kind as its write.
                writer.WriteValueInt32Enum<WorldDirectorVolumeSpawnFilterType>(this.FilterType, null);
                writer.WriteValueString(this.CritterTag, null);
                writer.WriteValueReference(this.CritterGroup, null);
            }
        }

        public override void Deserialize(IFileReader reader, object state)
        {
            if (reader == null) throw new ArgumentNullException("reader");
            
            this.FilterType = reader.ReadValueInt32Enum<WorldDirectorVolumeSpawnFilterType>(null);
            this.CritterTag = reader.ReadValueString(null);
            this.CritterGroup = reader.ReadValueReference(null);
        }

        public override void Serialize(IPacketWriter writer, object state)
        {
            throw new NotSupportedException();
        }

        public override void Deserialize(IPacketReader reader, object state)
        {
            // A true leading flag throws FormatException, so every read below receives true as its
            // last argument.
            var leadingFlag = reader.ReadNativeBoolean();
            if (leadingFlag == true)
            {
                throw new FormatException();
            }

            while (reader.ReadNativeBoolean() == true)
            {
                var field = reader.ReadNativeInt32Packed();
                // Indices 0 to 5 pass this check, but 0, 1 and 5 hold no member and throw, so only
                // 2, 3 and 4 change state. For example, true,3,true,4,false sets CritterTag and
                // then CritterGroup, and keeps FilterType.
                if (field < 0 || field >= 6)
                {
                    throw new FormatException("invalid field index");
                }

                switch (field)
                {
                    case 0:
                    {
                        throw new InvalidOperationException("cannot serialize WorldDirectorVolumeSpawnFilter");
                    }
                    case 1:
                    {
                        throw new InvalidOperationException("cannot serialize {");
                    }
                    case 2:
                    {
                        this.FilterType = reader.ReadValueInt32Enum<WorldDirectorVolumeSpawnFilterType>(leadingFlag == false);
                        break;
                    }
                    case 3:
                    {
                        this.CritterTag = reader.ReadValueString(leadingFlag == false);
                        break;
                    }
                    case 4:
                    {
                        this.CritterGroup = reader.ReadValueReference(leadingFlag == false);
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
