/*
 * Five data classes each describe one record in three ways: as a data-contract member list, as a
 * fixed-order file layout, and as a packet layout addressed by field index. For the file form,
 * Serialize and Deserialize walk the fields in one set order through IFileWriter and IFileReader.
 * The two methods of a class must therefore list the same fields, in the same order, with the same
 * array counts. For the packet form, Deserialize reads a leading flag and then a run of
 * flag-prefixed packed field indices, each of which selects one field to read; indices that name
 * markers or unreadable fields throw. For every field the packet can read, the DataMember Order
 * equals its packet field index.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using Gibbed.Cryptic.FileFormats;
using Gibbed.Cryptic.FileFormats.Serialization;

namespace Gibbed.StarTrekOnline.Serialization
{
    [DataContract(Namespace = "http://datacontract.serializer.example/startrekonline")]
    public partial class MRTestToFG : IStructure
    {
        /// <summary>
        /// Order 2 is also the packet field index that fills this value. With DefaultValue 0 and
        /// EmitDefaultValue false, a zero is left out of data-contract output and comes back as 0
        /// on read.
        /// </summary>
        [DefaultValue(0), DataMember(Name = "stuff", Order = 2, EmitDefaultValue = false)]
        public System.Int32 stuff;

        
        public MRTestToFG()
        {
        }

        /// <summary>
        /// The file form of this class is exactly one Int32 and nothing else, so Deserialize must
        /// read exactly one Int32 back.
        /// </summary>
        public override void Serialize(IFileWriter writer, object state)
        {
            if (writer == null)
            {
                throw new ArgumentNullException("writer");
            }

            writer.WriteValueInt32(this.stuff);
        }

        /// <summary>
        /// Reads the single Int32 that Serialize writes; the file reader must be positioned at the
        /// start of this record.
        /// </summary>
        public override void Deserialize(IFileReader reader, object state)
        {
            if (reader == null)
            {
                throw new ArgumentNullException("reader");
            }

            this.stuff = reader.ReadValueInt32();
        }

        public override void Serialize(IPacketWriter writer, object state)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Fields arrive as a sequence of entries, each announced by a true flag followed by a
        /// packed index. They may arrive in any order, and a repeated index overwrites the earlier
        /// value. Any field that no entry names keeps whatever value it had before the call.
        /// </summary>
        public override void Deserialize(IPacketReader reader, object state)
        {
            // The leading flag must be false or the whole read fails. Its negation, which is
            // therefore true, is what every field read below receives.
            bool leadingFlag = reader.ReadNativeBoolean();

            if (leadingFlag == true)
            {
                throw new FormatException();
            }

            // A false continuation flag ends the record. If that flag comes first, the loop reads
            // no fields at all and stuff stays unchanged.
            while (reader.ReadNativeBoolean() == true)
            {
                int fieldIndex = reader.ReadNativeInt32Packed();

                // The table for this class has four entries, indices 0 to 3. For example, index 4
                // or -1 raises FormatException here, before the switch is reached, while index 3
                // passes this check and then throws inside the switch.
                if (fieldIndex < 0 || fieldIndex >= 4)
                {
                    throw new FormatException("invalid field index");
                }

                // Only index 2 carries data for this class. Indices 0, 1 and 3 name the record
                // itself and its opening and closing markers, and each of them throws
                // InvalidOperationException.
                switch (fieldIndex)
                {
                    case 0:
                    {
                        throw new InvalidOperationException("cannot serialize MRTestToFG");
                    }

                    case 1:
                    {
                        throw new InvalidOperationException("cannot serialize {");
                    }

                    case 2:
                    {
                        // !leadingFlag is always true here because a true leading flag was rejected above;
                        // the flag is passed through to the value reader unchanged.
                        this.stuff = reader.ReadValueInt32(!leadingFlag);
                        break;
                    }

                    case 3:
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

    [DataContract(Namespace = "http://datacontract.serializer.example/startrekonline")]
    public partial class MTCostumeListReferenceLoad : IStructure
    {
        /// <summary>
        /// This enum field has no DataMember of its own; data-contract serialization reaches it
        /// only through __wrapper_uType, while the file and packet forms read and write it
        /// directly.
        /// </summary>
        public StaticDefineList.MTCostumeListReferenceType uType;

        /// <summary>
        /// Order 4 matches packet field index 4. The value is read and written with the reference
        /// helpers rather than the plain string ones.
        /// </summary>
        [DataMember(Name = "hMTDef", Order = 4, EmitDefaultValue = false)]
        public System.String hMTDef;

        /// <summary>
        /// This string property stands in for uType in the data contract, at Order 3, which is the
        /// same as uType's packet index. DefaultValue "NONE" marks the text form that counts as the
        /// default.
        /// </summary>
        [DataMember(Name = "uType", Order = 3, EmitDefaultValue = false)]
        [DefaultValue("NONE")]
        public string __wrapper_uType
        {
            // Converts the enum to its text form through EnumParser at the moment a serializer
            // reads the property.
            get { return EnumParser<StaticDefineList.MTCostumeListReferenceType>.ToStringValue(this.uType); }
            // Parses the incoming text back into the enum through EnumParser. What happens on
            // unknown or null text depends on FromStringValue.
            set { this.uType = EnumParser<StaticDefineList.MTCostumeListReferenceType>.FromStringValue(value); }
        }

        public MTCostumeListReferenceLoad()
        {
        }

        /// <summary>
        /// Writes the enum through the Int32 enum helper and then the reference. Deserialize reads
        /// them back in this same order, so changing the order on one side only misaligns both
        /// fields.
        /// </summary>
        public override void Serialize(IFileWriter writer, object state)
        {
            if (writer == null)
            {
                throw new ArgumentNullException("writer");
            }

            writer.WriteValueInt32Enum<StaticDefineList.MTCostumeListReferenceType>(this.uType);
            writer.WriteValueReference(this.hMTDef);
        }

        /// <summary>
        /// Mirrors Serialize: reads the enum first, then the reference.
        /// </summary>
        public override void Deserialize(IFileReader reader, object state)
        {
            if (reader == null)
            {
                throw new ArgumentNullException("reader");
            }

            this.uType = reader.ReadValueInt32Enum<StaticDefineList.MTCostumeListReferenceType>();
            this.hMTDef = reader.ReadValueReference();
        }

        public override void Serialize(IPacketWriter writer, object state)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Same entry-loop layout as the other classes, with a table of ten entries. Only index 3
        /// (uType) and index 4 (hMTDef) are read; each of the others throws.
        /// </summary>
        public override void Deserialize(IPacketReader reader, object state)
        {
            bool leadingFlag = reader.ReadNativeBoolean();

            if (leadingFlag == true)
            {
                throw new FormatException();
            }

            while (reader.ReadNativeBoolean() == true)
            {
                int fieldIndex = reader.ReadNativeInt32Packed();

                // Indices 0 to 9 pass this check. For example, index 10 raises FormatException,
                // while index 5 passes and then throws InvalidOperationException below.
                if (fieldIndex < 0 || fieldIndex >= 10)
                {
                    throw new FormatException("invalid field index");
                }

                switch (fieldIndex)
                {
                    case 0:
                    {
                        throw new InvalidOperationException("cannot serialize MTCostumeListReferenceLoad");
                    }

                    case 1:
                    {
                        throw new InvalidOperationException("cannot serialize {");
                    }

                    // Indices 2 and 5 to 8 name fields that this class has no member for, so an
                    // entry naming any of them stops the whole read with an exception.
                    case 2:
                    {
                        throw new InvalidOperationException("cannot serialize DefName");
                    }

                    case 3:
                    {
                        // The enum is read as an Int32 through the packet reader, with the same
                        // negated leading flag that every other field read receives.
                        this.uType = reader.ReadValueInt32Enum<StaticDefineList.MTCostumeListReferenceType>(!leadingFlag);
                        break;
                    }

                    case 4:
                    {
                        this.hMTDef = reader.ReadValueReference(!leadingFlag);
                        break;
                    }

                    case 5:
                    {
                        throw new InvalidOperationException("cannot serialize hCostume");
                    }

                    case 6:
                    {
                        throw new InvalidOperationException("cannot serialize hItemDef");
                    }

                    case 7:
                    {
                        throw new InvalidOperationException("cannot serialize hCostumeSet");
                    }

                    case 8:
                    {
                        throw new InvalidOperationException("cannot serialize hMT2Def");
                    }

                    case 9:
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

    [DataContract(Namespace = "http://datacontract.serializer.example/startrekonline")]
    public partial class MTDonationTaskDefRef : IStructure
    {
        /// <summary>
        /// Order 1 is also this field's packet index. This table has no opening-marker entry, so
        /// the data field sits directly after the record-name entry at index 0.
        /// </summary>
        [DataMember(Name = "taskDef", Order = 1, EmitDefaultValue = false)]
        public System.String taskDef;

        public MTDonationTaskDefRef()
        {
        }

        /// <summary>
        /// The file form is a single reference value.
        /// </summary>
        public override void Serialize(IFileWriter writer, object state)
        {
            if (writer == null)
            {
                throw new ArgumentNullException("writer");
            }

            writer.WriteValueReference(this.taskDef);
        }

        public override void Deserialize(IFileReader reader, object state)
        {
            if (reader == null)
            {
                throw new ArgumentNullException("reader");
            }

            this.taskDef = reader.ReadValueReference();
        }

        public override void Serialize(IPacketWriter writer, object state)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Uses the shared entry-loop layout with a table of three entries. Index 1 is the only
        /// readable one; indices 0 and 2 throw.
        /// </summary>
        public override void Deserialize(IPacketReader reader, object state)
        {
            bool leadingFlag = reader.ReadNativeBoolean();

            if (leadingFlag == true)
            {
                throw new FormatException();
            }

            while (reader.ReadNativeBoolean() == true)
            {
                int fieldIndex = reader.ReadNativeInt32Packed();

                // For example, index 3 fails this check with FormatException, while index 2 passes
                // and then throws InvalidOperationException below.
                if (fieldIndex < 0 || fieldIndex >= 3)
                {
                    throw new FormatException("invalid field index");
                }

                switch (fieldIndex)
                {
                    case 0:
                    {
                        throw new InvalidOperationException("cannot serialize MTDonationTaskDefRef");
                    }

                    case 1:
                    {
                        this.taskDef = reader.ReadValueReference(!leadingFlag);
                        break;
                    }

                    case 2:
                    {
                        throw new InvalidOperationException("cannot serialize \n");
                    }

                    default:
                    {
                        throw new InvalidOperationException("cannot serialize unknown field");
                    }
                }
            }
        }
    }

    [DataContract(Namespace = "http://datacontract.serializer.example/startrekonline")]
    public partial class MTGPlayerMovementBG : IStructure
    {
        /// <summary>
        /// In the file form this array is always read as three floats; the packet reader also
        /// passes a count of 3.
        /// </summary>
        [DataMember(Name = "vel", Order = 2, EmitDefaultValue = false)]
        public System.Single[] vel;

        [DataMember(Name = "Pos", Order = 3, EmitDefaultValue = false)]
        public System.Single[] Pos;

        [DataMember(Name = "LastPos", Order = 4, EmitDefaultValue = false)]
        public System.Single[] LastPos;

        /// <summary>
        /// Unlike the other plain float arrays, Input uses a count of two, both in the file form
        /// and in the packet form.
        /// </summary>
        [DataMember(Name = "Input", Order = 5, EmitDefaultValue = false)]
        public System.Single[] Input;

        [DefaultValue(0), DataMember(Name = "speedTarget", Order = 6, EmitDefaultValue = false)]
        public System.Single speedTarget;

        [DefaultValue(0), DataMember(Name = "Speed", Order = 7, EmitDefaultValue = false)]
        public System.Single Speed;

        [DefaultValue(0), DataMember(Name = "speedVertical", Order = 8, EmitDefaultValue = false)]
        public System.Single speedVertical;

        /// <summary>
        /// A nested structure that is serialized through the generic structure helpers, so its own
        /// layout sits inline inside this record.
        /// </summary>
        [DataMember(Name = "speedAdjust", Order = 9, EmitDefaultValue = false)]
        public RequesterSpeedAdjustBG speedAdjust;

        [DefaultValue(0), DataMember(Name = "InputMoveYaw", Order = 10, EmitDefaultValue = false)]
        public System.Single InputMoveYaw;

        [DefaultValue(0), DataMember(Name = "InputFaceYaw", Order = 11, EmitDefaultValue = false)]
        public System.Single InputFaceYaw;

        [DefaultValue(0), DataMember(Name = "inputPitch", Order = 12, EmitDefaultValue = false)]
        public System.Single inputPitch;

        /// <summary>
        /// Rot goes through the QUATPYR array helpers with a count of 4, not through the float
        /// array helpers, in both the file form and the packet form.
        /// </summary>
        [DataMember(Name = "Rot", Order = 13, EmitDefaultValue = false)]
        public System.Single[] Rot;

        [DataMember(Name = "knockTarget", Order = 14, EmitDefaultValue = false)]
        public System.Single[] knockTarget;

        /// <summary>
        /// Orders 15 to 20 cover the scalar fields, each of which is also the packet index that
        /// fills it.
        /// </summary>
        [DefaultValue(0), DataMember(Name = "StartTime", Order = 15, EmitDefaultValue = false)]
        public System.Int32 StartTime;

        [DefaultValue(0), DataMember(Name = "InstantFacePlant", Order = 16, EmitDefaultValue = false)]
        public System.Byte InstantFacePlant;

        [DefaultValue(0), DataMember(Name = "proneAtEnd", Order = 17, EmitDefaultValue = false)]
        public System.Byte proneAtEnd;

        [DefaultValue(0), DataMember(Name = "proneTimer", Order = 18, EmitDefaultValue = false)]
        public System.Single proneTimer;

        [DefaultValue(0), DataMember(Name = "impactPC", Order = 19, EmitDefaultValue = false)]
        public System.Int32 impactPC;

        [DefaultValue(0), DataMember(Name = "pronePC", Order = 20, EmitDefaultValue = false)]
        public System.Int32 pronePC;

        /// <summary>
        /// Orders 21 and 22 are nested structures, which are read in the packet form with the same
        /// argument pattern as speedAdjust.
        /// </summary>
        [DataMember(Name = "Updated", Order = 21, EmitDefaultValue = false)]
        public MTGPlayerMovementUpdate Updated;

        [DataMember(Name = "flagsMutable", Order = 22, EmitDefaultValue = false)]
        public MTGPlayerMovementFlags flagsMutable;

        public MTGPlayerMovementBG()
        {
        }

        /// <summary>
        /// Writes all 21 fields in their DataMember Order sequence (2 to 22), with the array counts
        /// given inline. Any field added here must also be added at the same position in
        /// Deserialize, or every later field is read from the wrong offset.
        /// </summary>
        public override void Serialize(IFileWriter writer, object state)
        {
            if (writer == null)
            {
                throw new ArgumentNullException("writer");
            }

            writer.WriteArrayFloat(this.vel, 3);
            writer.WriteArrayFloat(this.Pos, 3);
            writer.WriteArrayFloat(this.LastPos, 3);
            // Count 2 for Input, matching ReadArrayFloat(2) in Deserialize.
            writer.WriteArrayFloat(this.Input, 2);
            writer.WriteValueFloat(this.speedTarget);
            writer.WriteValueFloat(this.Speed);
            writer.WriteValueFloat(this.speedVertical);
            writer.WriteValueStructure<RequesterSpeedAdjustBG>(this.speedAdjust);
            writer.WriteValueFloat(this.InputMoveYaw);
            writer.WriteValueFloat(this.InputFaceYaw);
            writer.WriteValueFloat(this.inputPitch);
            // Rot is written with count 4 through the QUATPYR helper, matching ReadArrayQUATPYR(4)
            // below.
            writer.WriteArrayQUATPYR(this.Rot, 4);
            writer.WriteArrayFloat(this.knockTarget, 3);
            writer.WriteValueInt32(this.StartTime);
            writer.WriteValueByte(this.InstantFacePlant);
            writer.WriteValueByte(this.proneAtEnd);
            writer.WriteValueFloat(this.proneTimer);
            writer.WriteValueInt32(this.impactPC);
            writer.WriteValueInt32(this.pronePC);
            writer.WriteValueStructure<MTGPlayerMovementUpdate>(this.Updated);
            writer.WriteValueStructure<MTGPlayerMovementFlags>(this.flagsMutable);
        }

        /// <summary>
        /// Reads the exact sequence that Serialize writes. The counts 3, 3, 3, 2, 4 and 3 must
        /// match the writer's counts.
        /// </summary>
        public override void Deserialize(IFileReader reader, object state)
        {
            if (reader == null)
            {
                throw new ArgumentNullException("reader");
            }

            this.vel = reader.ReadArrayFloat(3);
            this.Pos = reader.ReadArrayFloat(3);
            this.LastPos = reader.ReadArrayFloat(3);
            this.Input = reader.ReadArrayFloat(2);
            this.speedTarget = reader.ReadValueFloat();
            this.Speed = reader.ReadValueFloat();
            this.speedVertical = reader.ReadValueFloat();
            this.speedAdjust = reader.ReadValueStructure<RequesterSpeedAdjustBG>();
            this.InputMoveYaw = reader.ReadValueFloat();
            this.InputFaceYaw = reader.ReadValueFloat();
            this.inputPitch = reader.ReadValueFloat();
            this.Rot = reader.ReadArrayQUATPYR(4);
            this.knockTarget = reader.ReadArrayFloat(3);
            this.StartTime = reader.ReadValueInt32();
            this.InstantFacePlant = reader.ReadValueByte();
            this.proneAtEnd = reader.ReadValueByte();
            this.proneTimer = reader.ReadValueFloat();
            this.impactPC = reader.ReadValueInt32();
            this.pronePC = reader.ReadValueInt32();
            this.Updated = reader.ReadValueStructure<MTGPlayerMovementUpdate>();
            this.flagsMutable = reader.ReadValueStructure<MTGPlayerMovementFlags>();
        }

        public override void Serialize(IPacketWriter writer, object state)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Uses the shared entry-loop layout with a table of 24 entries: 0 and 1 are the record
        /// name and opening marker, 2 to 22 are the fields in Order sequence, and 23 is the closing
        /// marker.
        /// </summary>
        public override void Deserialize(IPacketReader reader, object state)
        {
            bool leadingFlag = reader.ReadNativeBoolean();

            if (leadingFlag == true)
            {
                throw new FormatException();
            }

            while (reader.ReadNativeBoolean() == true)
            {
                int fieldIndex = reader.ReadNativeInt32Packed();

                // For example, index 23 passes this check but throws below, while index 24 raises
                // FormatException here.
                if (fieldIndex < 0 || fieldIndex >= 24)
                {
                    throw new FormatException("invalid field index");
                }

                switch (fieldIndex)
                {
                    case 0:
                    {
                        throw new InvalidOperationException("cannot serialize MTGPlayerMovementBG");
                    }

                    case 1:
                    {
                        throw new InvalidOperationException("cannot serialize {");
                    }

                    case 2:
                    {
                        this.vel = reader.ReadArrayFloat(3, !leadingFlag);
                        break;
                    }

                    case 3:
                    {
                        this.Pos = reader.ReadArrayFloat(3, !leadingFlag);
                        break;
                    }

                    case 4:
                    {
                        this.LastPos = reader.ReadArrayFloat(3, !leadingFlag);
                        break;
                    }

                    case 5:
                    {
                        this.Input = reader.ReadArrayFloat(2, !leadingFlag);
                        break;
                    }

                    case 6:
                    {
                        this.speedTarget = reader.ReadValueFloat(!leadingFlag);
                        break;
                    }

                    case 7:
                    {
                        this.Speed = reader.ReadValueFloat(!leadingFlag);
                        break;
                    }

                    case 8:
                    {
                        this.speedVertical = reader.ReadValueFloat(!leadingFlag);
                        break;
                    }

                    case 9:
                    {
                        // Every nested structure read in these classes passes false as the first
                        // argument, followed by the negated leading flag.
                        this.speedAdjust = reader.ReadValueStructure<RequesterSpeedAdjustBG>(false, !leadingFlag);
                        break;
                    }

                    case 10:
                    {
                        this.InputMoveYaw = reader.ReadValueFloat(!leadingFlag);
                        break;
                    }

                    case 11:
                    {
                        this.InputFaceYaw = reader.ReadValueFloat(!leadingFlag);
                        break;
                    }

                    case 12:
                    {
                        this.inputPitch = reader.ReadValueFloat(!leadingFlag);
                        break;
                    }

                    case 13:
                    {
                        // The packet form uses the same QUATPYR helper and the same count of 4 as
                        // the file form.
                        this.Rot = reader.ReadArrayQUATPYR(4, !leadingFlag);
                        break;
                    }

                    case 14:
                    {
                        this.knockTarget = reader.ReadArrayFloat(3, !leadingFlag);
                        break;
                    }

                    case 15:
                    {
                        this.StartTime = reader.ReadValueInt32(!leadingFlag);
                        break;
                    }

                    case 16:
                    {
                        this.InstantFacePlant = reader.ReadValueByte(!leadingFlag);
                        break;
                    }

                    case 17:
                    {
                        this.proneAtEnd = reader.ReadValueByte(!leadingFlag);
                        break;
                    }

                    case 18:
                    {
                        this.proneTimer = reader.ReadValueFloat(!leadingFlag);
                        break;
                    }

                    case 19:
                    {
                        this.impactPC = reader.ReadValueInt32(!leadingFlag);
                        break;
                    }

                    case 20:
                    {
                        this.pronePC = reader.ReadValueInt32(!leadingFlag);
                        break;
                    }

                    case 21:
                    {
                        this.Updated = reader.ReadValueStructure<MTGPlayerMovementUpdate>(false, !leadingFlag);
                        break;
                    }

                    case 22:
                    {
                        this.flagsMutable = reader.ReadValueStructure<MTGPlayerMovementFlags>(false, !leadingFlag);
                        break;
                    }

                    // The closing-marker entry throws when it appears as an index, so the record
                    // can end only through a false continuation flag.
                    case 23:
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

    [DataContract(Namespace = "http://datacontract.serializer.example/startrekonline")]
    public partial class MTGPlayerMovementFG : IStructure
    {
        /// <summary>
        /// toBG and toFG are nested structures that are written inline, in this order, before the
        /// remaining scalar fields.
        /// </summary>
        [DataMember(Name = "toBG", Order = 2, EmitDefaultValue = false)]
        public MTGPlayerMovementToBG toBG;

        [DataMember(Name = "toFG", Order = 3, EmitDefaultValue = false)]
        public MTGPlayerMovementToFG toFG;

        /// <summary>
        /// This array is always three floats, as in MTGPlayerMovementBG.
        /// </summary>
        [DataMember(Name = "knockTarget", Order = 4, EmitDefaultValue = false)]
        public System.Single[] knockTarget;

        [DefaultValue(0), DataMember(Name = "StartTime", Order = 5, EmitDefaultValue = false)]
        public System.Int32 StartTime;

        [DefaultValue(0), DataMember(Name = "InstantFacePlant", Order = 6, EmitDefaultValue = false)]
        public System.Byte InstantFacePlant;

        [DefaultValue(0), DataMember(Name = "proneAtEnd", Order = 7, EmitDefaultValue = false)]
        public System.Byte proneAtEnd;

        [DefaultValue(0), DataMember(Name = "proneTimer", Order = 8, EmitDefaultValue = false)]
        public System.Single proneTimer;

        [DataMember(Name = "Updated", Order = 9, EmitDefaultValue = false)]
        public MTGPlayerMovementUpdate Updated;

        [DataMember(Name = "flagsMutable", Order = 10, EmitDefaultValue = false)]
        public MTGPlayerMovementFlags flagsMutable;

        public MTGPlayerMovementFG()
        {
        }

        /// <summary>
        /// Writes nine values in Order sequence 2 to 10. Deserialize must stay in step with this
        /// order.
        /// </summary>
        public override void Serialize(IFileWriter writer, object state)
        {
            if (writer == null)
            {
                throw new ArgumentNullException("writer");
            }

            writer.WriteValueStructure<MTGPlayerMovementToBG>(this.toBG);
            writer.WriteValueStructure<MTGPlayerMovementToFG>(this.toFG);
            writer.WriteArrayFloat(this.knockTarget, 3);
            writer.WriteValueInt32(this.StartTime);
            writer.WriteValueByte(this.InstantFacePlant);
            writer.WriteValueByte(this.proneAtEnd);
            writer.WriteValueFloat(this.proneTimer);
            writer.WriteValueStructure<MTGPlayerMovementUpdate>(this.Updated);
            writer.WriteValueStructure<MTGPlayerMovementFlags>(this.flagsMutable);
        }

        /// <summary>
        /// Reads the same nine values, in the same order, that Serialize writes.
        /// </summary>
        public override void Deserialize(IFileReader reader, object state)
        {
            if (reader == null)
            {
                throw new ArgumentNullException("reader");
            }

            this.toBG = reader.ReadValueStructure<MTGPlayerMovementToBG>();
            this.toFG = reader.ReadValueStructure<MTGPlayerMovementToFG>();
            this.knockTarget = reader.ReadArrayFloat(3);
            this.StartTime = reader.ReadValueInt32();
            this.InstantFacePlant = reader.ReadValueByte();
            this.proneAtEnd = reader.ReadValueByte();
            this.proneTimer = reader.ReadValueFloat();
            this.Updated = reader.ReadValueStructure<MTGPlayerMovementUpdate>();
            this.flagsMutable = reader.ReadValueStructure<MTGPlayerMovementFlags>();
        }

        public override void Serialize(IPacketWriter writer, object state)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Uses the shared entry-loop layout with a table of 12 entries. Indices 2 to 10 map to
        /// fields, and indices 0, 1 and 11 throw.
        /// </summary>
        public override void Deserialize(IPacketReader reader, object state)
        {
            bool leadingFlag = reader.ReadNativeBoolean();

            if (leadingFlag == true)
            {
                throw new FormatException();
            }

            while (reader.ReadNativeBoolean() == true)
            {
                int fieldIndex = reader.ReadNativeInt32Packed();

                // For example, index 11 passes this check and throws as the closing marker, while
                // index 12 raises FormatException here.
                if (fieldIndex < 0 || fieldIndex >= 12)
                {
                    throw new FormatException("invalid field index");
                }

                switch (fieldIndex)
                {
                    case 0:
                    {
                        throw new InvalidOperationException("cannot serialize MTGPlayerMovementFG");
                    }

                    case 1:
                    {
                        throw new InvalidOperationException("cannot serialize {");
                    }

                    case 2:
                    {
                        // As with the other nested reads, false is passed first and is followed by
                        // the negated leading flag.
                        this.toBG = reader.ReadValueStructure<MTGPlayerMovementToBG>(false, !leadingFlag);
                        break;
                    }

                    case 3:
                    {
                        this.toFG = reader.ReadValueStructure<MTGPlayerMovementToFG>(false, !leadingFlag);
                        break;
                    }

                    case 4:
                    {
                        this.knockTarget = reader.ReadArrayFloat(3, !leadingFlag);
                        break;
                    }

                    case 5:
                    {
                        this.StartTime = reader.ReadValueInt32(!leadingFlag);
                        break;
                    }

                    case 6:
                    {
                        this.InstantFacePlant = reader.ReadValueByte(!leadingFlag);
                        break;
                    }

                    case 7:
                    {
                        this.proneAtEnd = reader.ReadValueByte(!leadingFlag);
                        break;
                    }

                    case 8:
                    {
                        this.proneTimer = reader.ReadValueFloat(!leadingFlag);
                        break;
                    }

                    case 9:
                    {
                        this.Updated = reader.ReadValueStructure<MTGPlayerMovementUpdate>(false, !leadingFlag);
                        break;
                    }

                    case 10:
                    {
                        this.flagsMutable = reader.ReadValueStructure<MTGPlayerMovementFlags>(false, !leadingFlag);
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
