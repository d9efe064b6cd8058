/*
 * Carries costume rules (a cooldown, a blend factor, seven bit flags, four lists and an int array)
 * in data contract, sequential file and tagged packet forms. The constructor and the deserializing
 * hook build empty lists in any null slot. The serializing hook nulls the lists that are empty so
 * EmitDefaultValue false can omit them, and the serialized hook builds them again afterwards.
 * Serialize and Deserialize(IFileReader) share one fixed field sequence. The packet reader takes
 * fields by number, 2 to 15, matching Order.
 */
using Gibbed.StarTrekOnline.Serialization.StaticDefineList;
using REF = Gibbed.Cryptic.FileFormats.StaticDefineReference;

namespace Gibbed.StarTrekOnline.Serialization
{
    [System.Runtime.Serialization.DataContract(Namespace = "http://datacontract.example/startrekonline")]
    public partial class CostumeConfig : Gibbed.Cryptic.FileFormats.Serialization.IStructure
    {
        [System.ComponentModel.DefaultValue(0), System.Runtime.Serialization.DataMember(Name = "ChangeCooldown", Order = 2, EmitDefaultValue = false)]
        public System.Int32 ChangeCooldown;

        /// <summary>
        /// Prices, Gender, LinkGroup and AdditionalColorLinkConst each pass the same 2400000
        /// argument to every list read and write.
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name = "Prices", Order = 3, EmitDefaultValue = false, IsRequired = false)]
        public System.Collections.Generic.List<CostumePrices> Prices;

        [System.ComponentModel.DefaultValue(0), System.Runtime.Serialization.DataMember(Name = "MountRiderScaleBlend", Order = 4, EmitDefaultValue = false)]
        public System.Single MountRiderScaleBlend;

        /// <summary>
        /// The seven UInt32 flags use the consecutive bit constants 65536 through 65542 in
        /// declaration order, repeated identically in all three methods.
        /// </summary>
        [System.ComponentModel.DefaultValue(0), System.Runtime.Serialization.DataMember(Name = "DisablePlayerActiveChange", Order = 5, EmitDefaultValue = false)]
        public System.UInt32 DisablePlayerActiveChange;

        [System.ComponentModel.DefaultValue(0), System.Runtime.Serialization.DataMember(Name = "InvalidCostumesAreFreeToChange", Order = 6, EmitDefaultValue = false)]
        public System.UInt32 InvalidCostumesAreFreeToChange;

        [System.ComponentModel.DefaultValue(0), System.Runtime.Serialization.DataMember(Name = "EnableItemCategoryAddedBones", Order = 7, EmitDefaultValue = false)]
        public System.UInt32 EnableItemCategoryAddedBones;

        [System.ComponentModel.DefaultValue(0), System.Runtime.Serialization.DataMember(Name = "AllowEmptyPlayerCreatedCostumes", Order = 8, EmitDefaultValue = false)]
        public System.UInt32 AllowEmptyPlayerCreatedCostumes;

        [System.ComponentModel.DefaultValue(0), System.Runtime.Serialization.DataMember(Name = "RejectCostumeParts", Order = 9, EmitDefaultValue = false)]
        public System.UInt32 RejectCostumeParts;

        [System.ComponentModel.DefaultValue(0), System.Runtime.Serialization.DataMember(Name = "AllowCostume2Parts", Order = 10, EmitDefaultValue = false)]
        public System.UInt32 AllowCostume2Parts;

        [System.ComponentModel.DefaultValue(0), System.Runtime.Serialization.DataMember(Name = "AllowAnyCostumeScales", Order = 11, EmitDefaultValue = false)]
        public System.UInt32 AllowAnyCostumeScales;

        [System.Runtime.Serialization.DataMember(Name = "Gender", Order = 12, EmitDefaultValue = false, IsRequired = false)]
        public System.Collections.Generic.List<CostumeGenderConfig> Gender;

        [System.Runtime.Serialization.DataMember(Name = "LinkGroup", Order = 13, EmitDefaultValue = false, IsRequired = false)]
        public System.Collections.Generic.List<CostumeLinkGroup> LinkGroup;

        [System.Runtime.Serialization.DataMember(Name = "AdditionalColorLinkConst", Order = 14, EmitDefaultValue = false, IsRequired = false)]
        public System.Collections.Generic.List<System.String> AdditionalColorLinkConst;

        /// <summary>
        /// bfParamsSpecified is an array, not a list, so ClearLists and ConstructLists never touch
        /// it; it is written and read with a length argument of 1.
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name = "bfParamsSpecified", Order = 15, EmitDefaultValue = false)]
        public System.Int32[] bfParamsSpecified;

        public CostumeConfig()
        {
            // Building the lists here lets callers Add to them right after construction without
            // null checks.
            this.ConstructLists();
        }

        /// <summary>
        /// A list is set to null only when it is both non-null and empty; a list with items is left
        /// as it is. Example: Prices with 0 items becomes null, while Gender with 2 items stays.
        /// </summary>
        private void ClearLists()
        {
            // clear list if empty, so it wont get serialized
            if (this.Prices != null && this.Prices.Count == 0)
            {
                this.Prices = null;
            }

            if (this.Gender != null && this.Gender.Count == 0)
            {
                this.Gender = null;
            }

            if (this.LinkGroup != null && this.LinkGroup.Count == 0)
            {
                this.LinkGroup = null;
            }

            if (this.AdditionalColorLinkConst != null && this.AdditionalColorLinkConst.Count == 0)
            {
                this.AdditionalColorLinkConst = null;
            }
        }

        /// <summary>
        /// Runs before the data contract serializer reads the members, so empty lists are already
        /// null when EmitDefaultValue false is checked and are left out of the output.
        /// </summary>
        [System.Runtime.Serialization.OnSerializing]
        private void OnSerializing(System.Runtime.Serialization.StreamingContext context)
        {
            this.ClearLists();
        }

        /// <summary>
        /// Only null slots are filled, so lists that already hold items are kept.
        /// </summary>
        private void ConstructLists()
        {
            // construct if its null
            if (this.Prices == null)
            {
                this.Prices = new System.Collections.Generic.List<CostumePrices>();
            }

            if (this.Gender == null)
            {
                this.Gender = new System.Collections.Generic.List<CostumeGenderConfig>();
            }

            if (this.LinkGroup == null)
            {
                this.LinkGroup = new System.Collections.Generic.List<CostumeLinkGroup>();
            }

            if (this.AdditionalColorLinkConst == null)
            {
                this.AdditionalColorLinkConst = new System.Collections.Generic.List<string>();
            }
        }

        /// <summary>
        /// The data contract serializer does not run the constructor, so this hook supplies empty
        /// lists before members are assigned; a list absent from the input then stays an empty list
        /// rather than null.
        /// </summary>
        [System.Runtime.Serialization.OnDeserializing]
        private void OnDeserializing(System.Runtime.Serialization.StreamingContext context)
        {
            this.ConstructLists();
        }

        /// <summary>
        /// Reverses ClearLists after writing so the object has non-null lists again; without it, a
        /// list nulled for output would stay null for later callers.
        /// </summary>
        [System.Runtime.Serialization.OnSerialized]
        private void OnSerialized(System.Runtime.Serialization.StreamingContext context)
        {
            this.ConstructLists();
        }

        public override void Serialize(Gibbed.Cryptic.FileFormats.Serialization.IFileWriter writer, object state)
        {
            if (writer == null)
            {
                throw new System.ArgumentNullException("writer");
            }

            // The sequence here matches Deserialize(IFileReader): the Prices list sits between
            // ChangeCooldown and MountRiderScaleBlend, and the other three lists follow the flags.
            writer.WriteValueInt32(this.ChangeCooldown, null);
            writer.WriteListStructure<CostumePrices>(this.Prices, 2400000, null);
            writer.WriteValueFloat(this.MountRiderScaleBlend, null);
            writer.WriteValueBit(this.DisablePlayerActiveChange, 65536, null);
            writer.WriteValueBit(this.InvalidCostumesAreFreeToChange, 65537, null);
            writer.WriteValueBit(this.EnableItemCategoryAddedBones, 65538, null);
            writer.WriteValueBit(this.AllowEmptyPlayerCreatedCostumes, 65539, null);
            writer.WriteValueBit(this.RejectCostumeParts, 65540, null);
            writer.WriteValueBit(this.AllowCostume2Parts, 65541, null);
            writer.WriteValueBit(this.AllowAnyCostumeScales, 65542, null);
            writer.WriteListStructure<CostumeGenderConfig>(this.Gender, 2400000, null);
            writer.WriteListStructure<CostumeLinkGroup>(this.LinkGroup, 2400000, null);
            writer.WriteListString(this.AdditionalColorLinkConst, 2400000, null);
            // The array is written with length 1, the same count both readers use.
            writer.WriteArrayInt32(this.bfParamsSpecified, 1, null);
        }

        /// <summary>
        /// Every field is assigned from the reader, so the lists built by the constructor are
        /// replaced by whatever the reader returns.
        /// </summary>
        public override void Deserialize(Gibbed.Cryptic.FileFormats.Serialization.IFileReader reader, object state)
        {
            if (reader == null)
            {
                throw new System.ArgumentNullException("reader");
            }

            this.ChangeCooldown = reader.ReadValueInt32(null);
            this.Prices = reader.ReadListStructure<CostumePrices>(2400000, null);
            this.MountRiderScaleBlend = reader.ReadValueFloat(null);
            this.DisablePlayerActiveChange = reader.ReadValueBit(65536, null);
            this.InvalidCostumesAreFreeToChange = reader.ReadValueBit(65537, null);
            this.EnableItemCategoryAddedBones = reader.ReadValueBit(65538, null);
            this.AllowEmptyPlayerCreatedCostumes = reader.ReadValueBit(65539, null);
            this.RejectCostumeParts = reader.ReadValueBit(65540, null);
            this.AllowCostume2Parts = reader.ReadValueBit(65541, null);
            this.AllowAnyCostumeScales = reader.ReadValueBit(65542, null);
            this.Gender = reader.ReadListStructure<CostumeGenderConfig>(2400000, null);
            this.LinkGroup = reader.ReadListStructure<CostumeLinkGroup>(2400000, null);
            this.AdditionalColorLinkConst = reader.ReadListString(2400000, null);
            this.bfParamsSpecified = reader.ReadArrayInt32(1, null);
        }

        /// <summary>
        /// Reads entries of continue flag, packed field number and value until a continue flag is
        /// false. Example on a fresh object: false, true, 3, &lt;list&gt;, false sets Prices alone
        /// and keeps the constructor's empty Gender, LinkGroup and AdditionalColorLinkConst.
        /// </summary>
        public override void Deserialize(Gibbed.Cryptic.FileFormats.Serialization.IPacketReader reader, object state)
        {
            var leadingFlag = reader.ReadNativeBoolean();
            // A true leading flag is refused, so leadingFlag is false in every read that follows.
            if (leadingFlag == true)
            {
                throw new System.FormatException();
            }

            while (true)
            {
                if (reader.ReadNativeBoolean() == false)
                {
                    break;
                }

                var fieldIndex = reader.ReadNativeInt32Packed();
                // 17 slots: 0 and 1 for the type name and opening brace, 2 to 15 for data, 16 for
                // the closing brace; any number outside 0 to 16 is a FormatException.
                if (fieldIndex < 0 || fieldIndex >= 17)
                {
                    throw new System.FormatException("invalid field index");
                }

                switch (fieldIndex)
                {
                    // Framing slots throw InvalidOperationException instead of being skipped, and
                    // fields read before them keep their new values.
                    case 0: throw new System.InvalidOperationException("cannot serialize CostumeConfig");
                    case 1: throw new System.InvalidOperationException("cannot serialize {");
                    case 2: this.ChangeCooldown = reader.ReadValueInt32(leadingFlag == false); break;
                    // A repeated list field replaces the whole list; its entries are not appended
                    // to the earlier one.
                    case 3: this.Prices = reader.ReadListStructure<CostumePrices>(2400000, leadingFlag == false); break;
                    case 4: this.MountRiderScaleBlend = reader.ReadValueFloat(leadingFlag == false); break;
                    case 5: this.DisablePlayerActiveChange = reader.ReadValueBit(65536, leadingFlag == false); break;
                    case 6: this.InvalidCostumesAreFreeToChange = reader.ReadValueBit(65537, leadingFlag == false); break;
                    case 7: this.EnableItemCategoryAddedBones = reader.ReadValueBit(65538, leadingFlag == false); break;
                    case 8: this.AllowEmptyPlayerCreatedCostumes = reader.ReadValueBit(65539, leadingFlag == false); break;
                    case 9: this.RejectCostumeParts = reader.ReadValueBit(65540, leadingFlag == false); break;
                    case 10: this.AllowCostume2Parts = reader.ReadValueBit(65541, leadingFlag == false); break;
                    case 11: this.AllowAnyCostumeScales = reader.ReadValueBit(65542, leadingFlag == false); break;
                    case 12: this.Gender = reader.ReadListStructure<CostumeGenderConfig>(2400000, leadingFlag == false); break;
                    case 13: this.LinkGroup = reader.ReadListStructure<CostumeLinkGroup>(2400000, leadingFlag == false); break;
                    case 14: this.AdditionalColorLinkConst = reader.ReadListString(2400000, leadingFlag == false); break;
                    // A new field needs a new Order, a case before the closing-brace slot, that
                    // slot moved up and the 17 bound raised.
                    case 15: this.bfParamsSpecified = reader.ReadArrayInt32(1, leadingFlag == false); break;
                    case 16: throw new System.InvalidOperationException("cannot serialize }");
                    default: throw new System.InvalidOperationException("cannot serialize unknown field");
                }
            }
        }
    }
}
