/*
 * Holds eight Int32 values, two floats and three strings, with no lists, and converts them through
 * the same three paths as the other structures: DataMember attributes for data contracts, an
 * untagged file layout whose writer and reader share one field sequence, and a tagged packet
 * stream that assigns only the fields it carries. Packet indices follow DataMember Order minus
 * one, from ExperienceNumeric at index 2 to Hard at index 14.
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
    public class PersonalEndeavorUI : IStructure
    {
        /// <summary>
        /// Int32 here, while the field of the same name in PersonalEndeavorConfig is a string; the
        /// two types convert separately.
        /// </summary>
        [DefaultValue(0), DataMember(Name = "ExperienceNumeric", Order = 3, EmitDefaultValue = false)]
        public System.Int32 ExperienceNumeric;

        [DefaultValue(0), DataMember(Name = "ExperienceNumericMax", Order = 4, EmitDefaultValue = false)]
        public System.Int32 ExperienceNumericMax;

        [DefaultValue(0), DataMember(Name = "PersonalEndeavorTalentpoint", Order = 5, EmitDefaultValue = false)]
        public System.Int32 PersonalEndeavorTalentpoint;

        [DefaultValue(0), DataMember(Name = "PersonalEndeavorTalentpointSpent", Order = 6, EmitDefaultValue = false)]
        public System.Int32 PersonalEndeavorTalentpointSpent;

        [DefaultValue(0), DataMember(Name = "PersonalEndeavorTalentpointsAvailable", Order = 7, EmitDefaultValue = false)]
        public System.Int32 PersonalEndeavorTalentpointsAvailable;

        [DefaultValue(0), DataMember(Name = "PersonalEndeavorRerollToken", Order = 8, EmitDefaultValue = false)]
        public System.Int32 PersonalEndeavorRerollToken;

        [DefaultValue(0), DataMember(Name = "PowerLevelMax", Order = 9, EmitDefaultValue = false)]
        public System.Int32 PowerLevelMax;

        /// <summary>
        /// Plain Int32, written and read without any conversion in each path.
        /// </summary>
        [DefaultValue(0), DataMember(Name = "uSecondsUntilPersonalEndeavorsReset", Order = 10, EmitDefaultValue = false)]
        public System.Int32 uSecondsUntilPersonalEndeavorsReset;

        /// <summary>
        /// The two floats use the float read and write calls; their Orders 11 and 12 become packet
        /// indices 10 and 11.
        /// </summary>
        [DefaultValue(0), DataMember(Name = "PerkUpgradeAnimationTimer", Order = 11, EmitDefaultValue = false)]
        public System.Single PerkUpgradeAnimationTimer;

        [DefaultValue(0), DataMember(Name = "PerkUpgradeAnimationTimerDuration", Order = 12, EmitDefaultValue = false)]
        public System.Single PerkUpgradeAnimationTimerDuration;

        /// <summary>
        /// Easy, Medium and Hard are strings omitted from data-contract output while null.
        /// </summary>
        [DataMember(Name = "Easy", Order = 13, EmitDefaultValue = false)]
        public System.String Easy;

        [DataMember(Name = "Medium", Order = 14, EmitDefaultValue = false)]
        public System.String Medium;

        [DataMember(Name = "Hard", Order = 15, EmitDefaultValue = false)]
        public System.String Hard;

        /// <summary>
        /// Writes thirteen fields untagged: eight Int32, then two floats, then three strings.
        /// Reordering any line without matching Deserialize(IFileReader) shifts every later value.
        /// </summary>
        public override void Serialize(IFileWriter writer, object state)
        {
            if (writer == null)
            {
                throw new ArgumentNullException("writer");
            }

            writer.WriteValueInt32(this.ExperienceNumeric, null);
            writer.WriteValueInt32(this.ExperienceNumericMax, null);
            writer.WriteValueInt32(this.PersonalEndeavorTalentpoint, null);
            writer.WriteValueInt32(this.PersonalEndeavorTalentpointSpent, null);
            writer.WriteValueInt32(this.PersonalEndeavorTalentpointsAvailable, null);
            writer.WriteValueInt32(this.PersonalEndeavorRerollToken, null);
            writer.WriteValueInt32(this.PowerLevelMax, null);
            writer.WriteValueInt32(this.uSecondsUntilPersonalEndeavorsReset, null);
            writer.WriteValueFloat(this.PerkUpgradeAnimationTimer, null);
            writer.WriteValueFloat(this.PerkUpgradeAnimationTimerDuration, null);
            writer.WriteValueString(this.Easy, null);
            writer.WriteValueString(this.Medium, null);
            writer.WriteValueString(this.Hard, null);
        }

        /// <summary>
        /// Reads in Serialize's sequence; a null reader throws ArgumentNullException before any
        /// field changes.
        /// </summary>
        public override void Deserialize(IFileReader reader, object state)
        {
            if (reader == null)
            {
                throw new ArgumentNullException("reader");
            }

            this.ExperienceNumeric = reader.ReadValueInt32(null);
            this.ExperienceNumericMax = reader.ReadValueInt32(null);
            this.PersonalEndeavorTalentpoint = reader.ReadValueInt32(null);
            this.PersonalEndeavorTalentpointSpent = reader.ReadValueInt32(null);
            this.PersonalEndeavorTalentpointsAvailable = reader.ReadValueInt32(null);
            this.PersonalEndeavorRerollToken = reader.ReadValueInt32(null);
            this.PowerLevelMax = reader.ReadValueInt32(null);
            this.uSecondsUntilPersonalEndeavorsReset = reader.ReadValueInt32(null);
            this.PerkUpgradeAnimationTimer = reader.ReadValueFloat(null);
            this.PerkUpgradeAnimationTimerDuration = reader.ReadValueFloat(null);
            this.Easy = reader.ReadValueString(null);
            this.Medium = reader.ReadValueString(null);
            this.Hard = reader.ReadValueString(null);
        }

        /// <summary>
        /// Reads a leading flag, then loops on a continue flag, each step reading a packed index
        /// and the value of that field. Fields missing from the stream keep their existing values.
        /// </summary>
        public override void Deserialize(IPacketReader reader, object state)
        {
            // Anything but a false leading flag raises FormatException, leaving !leadingFlag true
            // for each read.
            bool leadingFlag = reader.ReadNativeBoolean();
            if (leadingFlag == true)
            {
                throw new FormatException();
            }

            while (reader.ReadNativeBoolean() == true)
            {
                int fieldIndex = reader.ReadNativeInt32Packed();
                // Indices 0 to 15 pass. For example index 9 sets
                // uSecondsUntilPersonalEndeavorsReset, whose Order is 10.
                if (fieldIndex < 0 || fieldIndex >= 16)
                {
                    throw new FormatException("invalid field index");
                }

                switch (fieldIndex)
                {
                    // Indices 0, 1 and 15 fall in range but throw InvalidOperationException,
                    // stopping the read with earlier fields already set.
                    case 0:
                    {
                        throw new InvalidOperationException("cannot serialize PersonalEndeavorUI");
                    }

                    case 1:
                    {
                        throw new InvalidOperationException("cannot serialize {");
                    }

                    case 2:
                    {
                        this.ExperienceNumeric = reader.ReadValueInt32(!leadingFlag);
                        break;
                    }

                    case 3:
                    {
                        this.ExperienceNumericMax = reader.ReadValueInt32(!leadingFlag);
                        break;
                    }

                    case 4:
                    {
                        this.PersonalEndeavorTalentpoint = reader.ReadValueInt32(!leadingFlag);
                        break;
                    }

                    case 5:
                    {
                        this.PersonalEndeavorTalentpointSpent = reader.ReadValueInt32(!leadingFlag);
                        break;
                    }

                    case 6:
                    {
                        this.PersonalEndeavorTalentpointsAvailable = reader.ReadValueInt32(!leadingFlag);
                        break;
                    }

                    case 7:
                    {
                        this.PersonalEndeavorRerollToken = reader.ReadValueInt32(!leadingFlag);
                        break;
                    }

                    case 8:
                    {
                        this.PowerLevelMax = reader.ReadValueInt32(!leadingFlag);
                        break;
                    }

                    case 9:
                    {
                        this.uSecondsUntilPersonalEndeavorsReset = reader.ReadValueInt32(!leadingFlag);
                        break;
                    }

                    case 10:
                    {
                        this.PerkUpgradeAnimationTimer = reader.ReadValueFloat(!leadingFlag);
                        break;
                    }

                    case 11:
                    {
                        this.PerkUpgradeAnimationTimerDuration = reader.ReadValueFloat(!leadingFlag);
                        break;
                    }

                    case 12:
                    {
                        this.Easy = reader.ReadValueString(!leadingFlag);
                        break;
                    }

                    case 13:
                    {
                        this.Medium = reader.ReadValueString(!leadingFlag);
                        break;
                    }

                    case 14:
                    {
                        this.Hard = reader.ReadValueString(!leadingFlag);
                        break;
                    }

                    case 15:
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
