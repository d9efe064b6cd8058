/*
 * Holds one Int32 before three string lists and four more Int32 values, and converts them through
 * the same three paths as the other structures here: attribute-driven data contracts, an untagged
 * file layout whose writer and reader must keep one field sequence, and a tagged packet stream
 * that sets only the fields it names. The three lists are kept non-null by the constructor and the
 * data-contract callbacks, except while a data-contract write has nulled the empty ones.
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
    public class PersonalEndeavorData : IStructure
    {
        /// <summary>
        /// Packet index for each field is its DataMember Order minus one, so this value is index 2
        /// and PersonalEndeavorVersionNumber (Order 10) is index 9.
        /// </summary>
        [DefaultValue(0), DataMember(Name = "CurrentMissionsStartTime", Order = 3, EmitDefaultValue = false)]
        public System.Int32 CurrentMissionsStartTime;

        /// <summary>
        /// All three string lists are nulled by ClearLists when empty during a data-contract write
        /// and rebuilt by ConstructLists afterwards.
        /// </summary>
        [DataMember(Name = "OrderedMissionList", Order = 4, EmitDefaultValue = false, IsRequired = false)]
        public System.Collections.Generic.List<System.String> OrderedMissionList;

        [DataMember(Name = "CurrentMissionList", Order = 5, EmitDefaultValue = false, IsRequired = false)]
        public System.Collections.Generic.List<System.String> CurrentMissionList;

        [DataMember(Name = "RewardItemList", Order = 6, EmitDefaultValue = false, IsRequired = false)]
        public System.Collections.Generic.List<System.String> RewardItemList;

        [DefaultValue(0), DataMember(Name = "PowersUpdatedTime", Order = 7, EmitDefaultValue = false)]
        public System.Int32 PowersUpdatedTime;

        [DefaultValue(0), DataMember(Name = "RewardItemListUpdatedTime", Order = 8, EmitDefaultValue = false)]
        public System.Int32 RewardItemListUpdatedTime;

        [DefaultValue(0), DataMember(Name = "CurrentMissionListUpdatedTime", Order = 9, EmitDefaultValue = false)]
        public System.Int32 CurrentMissionListUpdatedTime;

        [DefaultValue(0), DataMember(Name = "PersonalEndeavorVersionNumber", Order = 10, EmitDefaultValue = false)]
        public System.Int32 PersonalEndeavorVersionNumber;


        /// <summary>
        /// Only empty, non-null lists become null; lists with items pass through unchanged.
        /// </summary>
        private void ClearLists()
        {
            if (this.OrderedMissionList != null &&
                this.OrderedMissionList.Count == 0)
            {
                this.OrderedMissionList = null;
            }

            if (this.CurrentMissionList != null &&
                this.CurrentMissionList.Count == 0)
            {
                this.CurrentMissionList = null;
            }

            if (this.RewardItemList != null &&
                this.RewardItemList.Count == 0)
            {
                this.RewardItemList = null;
            }
        }

        [OnSerializing]
        private void OnSerializing(StreamingContext context)
        {
            this.ClearLists();
        }


        /// <summary>
        /// New instances start with three empty lists.
        /// </summary>
        public PersonalEndeavorData()
        {
            this.ConstructLists();
        }

        /// <summary>
        /// Leaves any non-null list in place and only fills the gaps, so calling it twice is
        /// harmless.
        /// </summary>
        private void ConstructLists()
        {
            if (this.OrderedMissionList == null)
            {
                this.OrderedMissionList = new System.Collections.Generic.List<System.String>();
            }

            if (this.CurrentMissionList == null)
            {
                this.CurrentMissionList = new System.Collections.Generic.List<System.String>();
            }

            if (this.RewardItemList == null)
            {
                this.RewardItemList = new System.Collections.Generic.List<System.String>();
            }
        }

        /// <summary>
        /// Needed because the data-contract serializer skips the constructor; without it a list
        /// absent from the input would stay null.
        /// </summary>
        [OnDeserializing]
        private void OnDeserializing(StreamingContext context)
        {
            this.ConstructLists();
        }

        /// <summary>
        /// Restores the lists nulled in OnSerializing, using fresh List instances.
        /// </summary>
        [OnSerialized]
        private void OnSerialized(StreamingContext context)
        {
            this.ConstructLists();
        }

        /// <summary>
        /// Field sequence here fixes the file layout; Deserialize(IFileReader) reads it back in the
        /// same sequence.
        /// </summary>
        public override void Serialize(IFileWriter writer, object state)
        {
            if (writer == null)
            {
                throw new ArgumentNullException("writer");
            }

            writer.WriteValueInt32(this.CurrentMissionsStartTime, null);
            writer.WriteListString(this.OrderedMissionList, 2400000, null);
            writer.WriteListString(this.CurrentMissionList, 2400000, null);
            writer.WriteListString(this.RewardItemList, 2400000, null);
            writer.WriteValueInt32(this.PowersUpdatedTime, null);
            writer.WriteValueInt32(this.RewardItemListUpdatedTime, null);
            writer.WriteValueInt32(this.CurrentMissionListUpdatedTime, null);
            writer.WriteValueInt32(this.PersonalEndeavorVersionNumber, null);
        }

        /// <summary>
        /// Each list read replaces the field outright rather than adding to the existing list.
        /// </summary>
        public override void Deserialize(IFileReader reader, object state)
        {
            if (reader == null)
            {
                throw new ArgumentNullException("reader");
            }

            this.CurrentMissionsStartTime = reader.ReadValueInt32(null);
            this.OrderedMissionList = reader.ReadListString(2400000, null);
            this.CurrentMissionList = reader.ReadListString(2400000, null);
            this.RewardItemList = reader.ReadListString(2400000, null);
            this.PowersUpdatedTime = reader.ReadValueInt32(null);
            this.RewardItemListUpdatedTime = reader.ReadValueInt32(null);
            this.CurrentMissionListUpdatedTime = reader.ReadValueInt32(null);
            this.PersonalEndeavorVersionNumber = reader.ReadValueInt32(null);
        }

        /// <summary>
        /// Same tagged layout as the other packet readers: each field's value follows its packed
        /// index, in any order, until a false continue flag. Unlisted fields are not reset.
        /// </summary>
        public override void Deserialize(IPacketReader reader, object state)
        {
            // Only a false leading flag is accepted, so !leadingFlag is true for every value read
            // below.
            bool leadingFlag = reader.ReadNativeBoolean();
            if (leadingFlag == true)
            {
                throw new FormatException();
            }

            while (reader.ReadNativeBoolean() == true)
            {
                int fieldIndex = reader.ReadNativeInt32Packed();
                // Indices 0 to 10 pass; 2 to 9 map to the eight fields.
                if (fieldIndex < 0 || fieldIndex >= 11)
                {
                    throw new FormatException("invalid field index");
                }

                switch (fieldIndex)
                {
                    // Indices 0, 1 and 10 are in range but carry no field, so they throw
                    // InvalidOperationException partway through the read.
                    case 0:
                    {
                        throw new InvalidOperationException("cannot serialize PersonalEndeavorData");
                    }

                    case 1:
                    {
                        throw new InvalidOperationException("cannot serialize {");
                    }

                    case 2:
                    {
                        this.CurrentMissionsStartTime = reader.ReadValueInt32(!leadingFlag);
                        break;
                    }

                    case 3:
                    {
                        this.OrderedMissionList = reader.ReadListString(2400000, !leadingFlag);
                        break;
                    }

                    case 4:
                    {
                        this.CurrentMissionList = reader.ReadListString(2400000, !leadingFlag);
                        break;
                    }

                    case 5:
                    {
                        this.RewardItemList = reader.ReadListString(2400000, !leadingFlag);
                        break;
                    }

                    case 6:
                    {
                        this.PowersUpdatedTime = reader.ReadValueInt32(!leadingFlag);
                        break;
                    }

                    case 7:
                    {
                        this.RewardItemListUpdatedTime = reader.ReadValueInt32(!leadingFlag);
                        break;
                    }

                    case 8:
                    {
                        this.CurrentMissionListUpdatedTime = reader.ReadValueInt32(!leadingFlag);
                        break;
                    }

                    case 9:
                    {
                        this.PersonalEndeavorVersionNumber = reader.ReadValueInt32(!leadingFlag);
                        break;
                    }

                    case 10:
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
