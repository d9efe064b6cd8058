/*
 * Carries a byte flag, six Int32 values, four strings and three lists, and moves them through
 * three paths: data-contract serialization driven by the DataMember attributes, an untagged
 * fixed-order binary layout through IFileWriter and IFileReader, and a tagged packet stream
 * through IPacketReader. The binary writer and reader must visit the fields in the same sequence,
 * since nothing in that layout names a field. The constructor and the data-contract callbacks
 * share the three list fields: they null empty lists for the length of a data-contract write and
 * recreate them afterwards.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using Gibbed.Cryptic.FileFormats;
using Gibbed.Cryptic.FileFormats.Serialization;
using Attribute = System.Attribute;

namespace Gibbed.StarTrekOnline.Serialization
{
    [DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public class PersonalEndeavorConfig : IStructure
    {
        /// <summary>
        /// DataMember Order runs from 3 here to 16, and each field's packet index below is its
        /// Order minus one, so this byte arrives as index 2. With EmitDefaultValue false, a value
        /// of 0 is left out of data-contract output.
        /// </summary>
        [DefaultValue(0), DataMember(Name = "PersonalEndeavorOn", Order = 3, EmitDefaultValue = false)]
        public System.Byte PersonalEndeavorOn;

        /// <summary>
        /// Non-null after construction. During a data-contract write ClearLists sets it to null
        /// when empty, so the member is omitted instead of written as an empty collection.
        /// </summary>
        [DataMember(Name = "MissionList", Order = 4, EmitDefaultValue = false, IsRequired = false)]
        public System.Collections.Generic.List<System.String> MissionList;

        [DefaultValue(0), DataMember(Name = "MissionsMax", Order = 5, EmitDefaultValue = false)]
        public System.Int32 MissionsMax;

        /// <summary>
        /// Elements are the structures from PersonalEndeavorPowerNumeric.cs; the same empty-to-null
        /// handling as MissionList applies.
        /// </summary>
        [DataMember(Name = "PersonalEndeavorPowerNumeric", Order = 6, EmitDefaultValue = false, IsRequired = false)]
        public System.Collections.Generic.List<PersonalEndeavorPowerNumeric> PersonalEndeavorPowerNumeric;

        [DefaultValue(0), DataMember(Name = "RewardChoicesMax", Order = 7, EmitDefaultValue = false)]
        public System.Int32 RewardChoicesMax;

        [DefaultValue(0), DataMember(Name = "PowerLevelMax", Order = 8, EmitDefaultValue = false)]
        public System.Int32 PowerLevelMax;

        [DataMember(Name = "GiveRewardNumeric", Order = 9, EmitDefaultValue = false)]
        public System.String GiveRewardNumeric;

        [DataMember(Name = "SpentRewardNumeric", Order = 10, EmitDefaultValue = false)]
        public System.String SpentRewardNumeric;

        [DataMember(Name = "ExperienceNumeric", Order = 11, EmitDefaultValue = false)]
        public System.String ExperienceNumeric;

        [DefaultValue(0), DataMember(Name = "TimeLimitHours", Order = 12, EmitDefaultValue = false)]
        public System.Int32 TimeLimitHours;

        /// <summary>
        /// A new list field needs a line in both ClearLists and ConstructLists to get the same
        /// handling as the other two lists.
        /// </summary>
        [DataMember(Name = "RewardGatedNames", Order = 13, EmitDefaultValue = false, IsRequired = false)]
        public System.Collections.Generic.List<System.String> RewardGatedNames;

        [DataMember(Name = "RerollMissionNumeric", Order = 14, EmitDefaultValue = false)]
        public System.String RerollMissionNumeric;

        [DefaultValue(0), DataMember(Name = "TimeLimitOffsetHours", Order = 15, EmitDefaultValue = false)]
        public System.Int32 TimeLimitOffsetHours;

        [DefaultValue(0), DataMember(Name = "PersonalEndeavorVersionNumber", Order = 16, EmitDefaultValue = false)]
        public System.Int32 PersonalEndeavorVersionNumber;


        /// <summary>
        /// Turns each list that exists but holds no items into null; lists with items and lists
        /// already null are left alone. The null state lasts until OnSerialized runs
        /// ConstructLists.
        /// </summary>
        private void ClearLists()
        {
            if (this.MissionList != null &&
                this.MissionList.Count == 0)
            {
                this.MissionList = null;
            }

            if (this.PersonalEndeavorPowerNumeric != null &&
                this.PersonalEndeavorPowerNumeric.Count == 0)
            {
                this.PersonalEndeavorPowerNumeric = null;
            }

            if (this.RewardGatedNames != null &&
                this.RewardGatedNames.Count == 0)
            {
                this.RewardGatedNames = null;
            }
        }

        /// <summary>
        /// Runs before members are read for output, which is what lets EmitDefaultValue false drop
        /// the emptied lists.
        /// </summary>
        [OnSerializing]
        private void OnSerializing(StreamingContext context)
        {
            this.ClearLists();
        }


        public PersonalEndeavorConfig()
        {
            this.ConstructLists();
        }

        /// <summary>
        /// Allocates a new empty list only for a null field, so a list holding items keeps its
        /// contents and its reference.
        /// </summary>
        private void ConstructLists()
        {
            if (this.MissionList == null)
            {
                this.MissionList = new System.Collections.Generic.List<System.String>();
            }

            if (this.PersonalEndeavorPowerNumeric == null)
            {
                this.PersonalEndeavorPowerNumeric = new System.Collections.Generic.List<PersonalEndeavorPowerNumeric>();
            }

            if (this.RewardGatedNames == null)
            {
                this.RewardGatedNames = new System.Collections.Generic.List<System.String>();
            }
        }

        /// <summary>
        /// The data-contract serializer builds the object without running the constructor, so the
        /// lists are created here before members are read; a list missing from the input ends up
        /// empty rather than null.
        /// </summary>
        [OnDeserializing]
        private void OnDeserializing(StreamingContext context)
        {
            this.ConstructLists();
        }

        /// <summary>
        /// Reverses ClearLists after output. A nulled list comes back as a new List instance, so
        /// code still holding the earlier empty list no longer shares it with this object.
        /// </summary>
        [OnSerialized]
        private void OnSerialized(StreamingContext context)
        {
            this.ConstructLists();
        }

        /// <summary>
        /// Writes the fourteen fields untagged, in DataMember Order. Any change to this sequence
        /// needs the same change in Deserialize(IFileReader), or every later field is read from the
        /// wrong position.
        /// </summary>
        public override void Serialize(IFileWriter writer, object state)
        {
            if (writer == null)
            {
                throw new ArgumentNullException("writer");
            }

            writer.WriteValueByte(this.PersonalEndeavorOn, null);
            // The list calls pass 2400000 as their second argument, the same value the matching
            // reads use.
            writer.WriteListString(this.MissionList, 2400000, null);
            writer.WriteValueInt32(this.MissionsMax, null);
            writer.WriteListStructure<PersonalEndeavorPowerNumeric>(this.PersonalEndeavorPowerNumeric, 2400000, null);
            writer.WriteValueInt32(this.RewardChoicesMax, null);
            writer.WriteValueInt32(this.PowerLevelMax, null);
            writer.WriteValueString(this.GiveRewardNumeric, null);
            writer.WriteValueString(this.SpentRewardNumeric, null);
            writer.WriteValueString(this.ExperienceNumeric, null);
            writer.WriteValueInt32(this.TimeLimitHours, null);
            writer.WriteListString(this.RewardGatedNames, 2400000, null);
            writer.WriteValueString(this.RerollMissionNumeric, null);
            writer.WriteValueInt32(this.TimeLimitOffsetHours, null);
            writer.WriteValueInt32(this.PersonalEndeavorVersionNumber, null);
        }

        /// <summary>
        /// Reads in the exact sequence Serialize writes. Lists are replaced by what the list reads
        /// return, not filled in place.
        /// </summary>
        public override void Deserialize(IFileReader reader, object state)
        {
            if (reader == null)
            {
                throw new ArgumentNullException("reader");
            }

            this.PersonalEndeavorOn = reader.ReadValueByte(null);
            this.MissionList = reader.ReadListString(2400000, null);
            this.MissionsMax = reader.ReadValueInt32(null);
            this.PersonalEndeavorPowerNumeric = reader.ReadListStructure<PersonalEndeavorPowerNumeric>(2400000, null);
            this.RewardChoicesMax = reader.ReadValueInt32(null);
            this.PowerLevelMax = reader.ReadValueInt32(null);
            this.GiveRewardNumeric = reader.ReadValueString(null);
            this.SpentRewardNumeric = reader.ReadValueString(null);
            this.ExperienceNumeric = reader.ReadValueString(null);
            this.TimeLimitHours = reader.ReadValueInt32(null);
            this.RewardGatedNames = reader.ReadListString(2400000, null);
            this.RerollMissionNumeric = reader.ReadValueString(null);
            this.TimeLimitOffsetHours = reader.ReadValueInt32(null);
            this.PersonalEndeavorVersionNumber = reader.ReadValueInt32(null);
        }

        /// <summary>
        /// Reads one leading boolean, then repeated steps of a continue boolean, a packed field
        /// index and that field's value, stopping at the first false continue flag. Fields whose
        /// index never appears keep their current values; an index seen twice leaves the later
        /// value.
        /// </summary>
        public override void Deserialize(IPacketReader reader, object state)
        {
            // A true leading flag throws FormatException, so past here leadingFlag is always false
            // and every read below is passed true.
            bool leadingFlag = reader.ReadNativeBoolean();
            if (leadingFlag == true)
            {
                throw new FormatException();
            }

            while (reader.ReadNativeBoolean() == true)
            {
                int fieldIndex = reader.ReadNativeInt32Packed();
                // Indices 0 to 16 pass. Indices 2 to 15 select the fields; for example index 4 is
                // MissionsMax, whose Order is 5.
                if (fieldIndex < 0 || fieldIndex >= 17)
                {
                    throw new FormatException("invalid field index");
                }

                switch (fieldIndex)
                {
                    // Indices 0, 1 and 16 name no field; each throws InvalidOperationException,
                    // leaving fields read earlier in this call already assigned.
                    case 0:
                    {
                        throw new InvalidOperationException("cannot serialize PersonalEndeavorConfig");
                    }

                    case 1:
                    {
                        throw new InvalidOperationException("cannot serialize {");
                    }

                    case 2:
                    {
                        this.PersonalEndeavorOn = reader.ReadValueByte(!leadingFlag);
                        break;
                    }

                    case 3:
                    {
                        this.MissionList = reader.ReadListString(2400000, !leadingFlag);
                        break;
                    }

                    case 4:
                    {
                        this.MissionsMax = reader.ReadValueInt32(!leadingFlag);
                        break;
                    }

                    case 5:
                    {
                        this.PersonalEndeavorPowerNumeric = reader.ReadListStructure<PersonalEndeavorPowerNumeric>(2400000, !leadingFlag);
                        break;
                    }

                    case 6:
                    {
                        this.RewardChoicesMax = reader.ReadValueInt32(!leadingFlag);
                        break;
                    }

                    case 7:
                    {
                        this.PowerLevelMax = reader.ReadValueInt32(!leadingFlag);
                        break;
                    }

                    case 8:
                    {
                        this.GiveRewardNumeric = reader.ReadValueString(!leadingFlag);
                        break;
                    }

                    case 9:
                    {
                        this.SpentRewardNumeric = reader.ReadValueString(!leadingFlag);
                        break;
                    }

                    case 10:
                    {
                        this.ExperienceNumeric = reader.ReadValueString(!leadingFlag);
                        break;
                    }

                    case 11:
                    {
                        this.TimeLimitHours = reader.ReadValueInt32(!leadingFlag);
                        break;
                    }

                    case 12:
                    {
                        this.RewardGatedNames = reader.ReadListString(2400000, !leadingFlag);
                        break;
                    }

                    case 13:
                    {
                        this.RerollMissionNumeric = reader.ReadValueString(!leadingFlag);
                        break;
                    }

                    case 14:
                    {
                        this.TimeLimitOffsetHours = reader.ReadValueInt32(!leadingFlag);
                        break;
                    }

                    case 15:
                    {
                        this.PersonalEndeavorVersionNumber = reader.ReadValueInt32(!leadingFlag);
                        break;
                    }

                    case 16:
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
