/*
 * Holds a player's temporary match state and moves it between three forms: a DataContract graph, a
 * tag-free binary stream through IFileWriter and IFileReader, and a field-indexed packet read
 * through IPacketReader. The binary Serialize and Deserialize visit the same members in the same
 * sequence. Some members are written or read only when the writer or reader reports IsServer or
 * IsClient, so both ends must agree on those flags. The packet reader instead takes
 * index-and-value pairs in any order and assigns only the members it is given. The DataContract
 * callbacks turn empty lists into null before output, then rebuild the six list fields afterwards
 * and before input.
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
    [DataContract(
        Namespace = "http://datacontract.example/startrekonline")]
    public partial class PlayerMatchTempData : IStructure
    {
        /// <summary>
        /// Each DataMember Order equals the packet field index that Deserialize(IPacketReader) uses
        /// for the same member: Order 2 here, case 2 below. Every gap in the sequence up to 50 is
        /// an index whose case throws. With EmitDefaultValue false, a zero is left out of
        /// DataContract output, and an absent element leaves the field at zero on input.
        /// </summary>
        [DefaultValue(0), DataMember(Name = "AvailableLastUpdateSS2000", Order = 2, EmitDefaultValue = false)]
        public System.Int32 AvailableLastUpdateSS2000;

        [DefaultValue(0), DataMember(Name = "LastSentDigestUpdateSS2000", Order = 4, EmitDefaultValue = false)]
        public System.Int32 LastSentDigestUpdateSS2000;

        [DefaultValue(0), DataMember(Name = "VoteKickAvailableSS2000", Order = 6, EmitDefaultValue = false)]
        public System.Int32 VoteKickAvailableSS2000;

        [DefaultValue(0), DataMember(Name = "VoteAbandonAvailableSS2000", Order = 8, EmitDefaultValue = false)]
        public System.Int32 VoteAbandonAvailableSS2000;

        /// <summary>
        /// Has no DataMember of its own. DataContract carries it only as text through
        /// __wrapper_LeaveAutoTeamState, while the binary and packet paths handle it as an int32
        /// enum.
        /// </summary>
        public StaticDefineList.MatchMapLeaveAutoTeamState LeaveAutoTeamState;

        /// <summary>
        /// Is null only from OnSerializing to OnSerialized, and only when empty. IsRequired false
        /// lets DataContract input omit it, and the empty list built by OnDeserializing then stays.
        /// </summary>
        [DataMember(Name = "JoinedMatchChannel", Order = 12, EmitDefaultValue = false, IsRequired = false)]
        public System.Collections.Generic.List<System.String> JoinedMatchChannel;

        [DataMember(Name = "PlayerMatchPreviousTeamInfo", Order = 14, EmitDefaultValue = false)]
        public PlayerMatchPreviousTeamInfo PlayerMatchPreviousTeamInfo;

        [DataMember(Name = "PlayerMatchTeamHistory", Order = 16, EmitDefaultValue = false)]
        public PlayerMatchTeamHistory PlayerMatchTeamHistory;

        [DataMember(Name = "eaPlayerMatchRankings", Order = 18, EmitDefaultValue = false, IsRequired = false)]
        public System.Collections.Generic.List<PlayerMatchRanking> eaPlayerMatchRankings;

        [DataMember(Name = "CompletedMatchDefName", Order = 19, EmitDefaultValue = false, IsRequired = false)]
        public System.Collections.Generic.List<System.String> CompletedMatchDefName;

        [DataMember(Name = "PlayerMatchDesc", Order = 21, EmitDefaultValue = false, IsRequired = false)]
        public System.Collections.Generic.List<PlayerMatchDesc> PlayerMatchDesc;

        [DefaultValue(0), DataMember(Name = "HighestLeaverPenaltyTime", Order = 23, EmitDefaultValue = false)]
        public System.Int32 HighestLeaverPenaltyTime;

        [DefaultValue(0), DataMember(Name = "PlayerOfLeaverPenalty", Order = 25, EmitDefaultValue = false)]
        public System.Int32 PlayerOfLeaverPenalty;

        [DefaultValue(0), DataMember(Name = "HighestAFKPenaltyTime", Order = 27, EmitDefaultValue = false)]
        public System.Int32 HighestAFKPenaltyTime;

        [DefaultValue(0), DataMember(Name = "PlayerOfAFKPenalty", Order = 29, EmitDefaultValue = false)]
        public System.Int32 PlayerOfAFKPenalty;

        [DataMember(Name = "eaMatchDefNamesToQueue", Order = 31, EmitDefaultValue = false, IsRequired = false)]
        public System.Collections.Generic.List<System.String> eaMatchDefNamesToQueue;

        /// <summary>
        /// Written and read only on the client side, directly after eaMatchDefNamesToQueue and
        /// before iRandomQueueIndexToQueue, both in the binary stream and as packet indices 31 to
        /// 33.
        /// </summary>
        [DefaultValue(0), DataMember(Name = "eaMatchDefNamesToQueue_ChangeCount", Order = 32, EmitDefaultValue = false)]
        public System.Int32 eaMatchDefNamesToQueue_ChangeCount;

        [DefaultValue(0), DataMember(Name = "iRandomQueueIndexToQueue", Order = 33, EmitDefaultValue = false)]
        public System.Int32 iRandomQueueIndexToQueue;

        [DataMember(Name = "pPlayerMatchVoteKickUIData", Order = 34, EmitDefaultValue = false)]
        public PlayerMatchVoteKickUIData pPlayerMatchVoteKickUIData;

        /// <summary>
        /// Like LeaveAutoTeamState, this field reaches DataContract only through its text wrapper,
        /// __wrapper_eMatchMapVoteKickState.
        /// </summary>
        public StaticDefineList.MatchMapVoteKickState eMatchMapVoteKickState;

        [DataMember(Name = "pPlayerMatchVoteAbandonUIData", Order = 36, EmitDefaultValue = false)]
        public PlayerMatchVoteAbandonUIData pPlayerMatchVoteAbandonUIData;

        [DefaultValue(0), DataMember(Name = "uMatchModeFlags", Order = 37, EmitDefaultValue = false)]
        public System.Int32 uMatchModeFlags;

        [DataMember(Name = "pPlayerMatchHardcoreModeUIData", Order = 38, EmitDefaultValue = false)]
        public PlayerMatchHardcoreModeUIData pPlayerMatchHardcoreModeUIData;

        [DataMember(Name = "eaMatchRewards", Order = 39, EmitDefaultValue = false, IsRequired = false)]
        public System.Collections.Generic.List<InventoryMatchReward> eaMatchRewards;

        [DefaultValue(0), DataMember(Name = "uAcceptTimerExpiresTimestamp", Order = 40, EmitDefaultValue = false)]
        public System.Int32 uAcceptTimerExpiresTimestamp;

        [DefaultValue(0), DataMember(Name = "TimeAskedForAcceptTimer", Order = 41, EmitDefaultValue = false)]
        public System.Int32 TimeAskedForAcceptTimer;

        /// <summary>
        /// Stored through WriteValueByte and ReadValueByte as a full byte, so any value from 0 to
        /// 255 round-trips unchanged.
        /// </summary>
        [DefaultValue(0), DataMember(Name = "IsOnOrphanedMap", Order = 43, EmitDefaultValue = false)]
        public System.Byte IsOnOrphanedMap;

        [DefaultValue(0), DataMember(Name = "iFilterForPrivateMatches", Order = 45, EmitDefaultValue = false)]
        public System.Int32 iFilterForPrivateMatches;

        [DefaultValue(0), DataMember(Name = "uLastAutomaticDequeueTimeSS2000", Order = 46, EmitDefaultValue = false)]
        public System.Int32 uLastAutomaticDequeueTimeSS2000;

        [DefaultValue(0), DataMember(Name = "dirtyBit", Order = 47, EmitDefaultValue = false)]
        public System.Byte dirtyBit;

        /// <summary>
        /// ConstructLists does not touch it, so it stays null until assigned. It is the only
        /// single-string member and uses WriteValueString and ReadValueString.
        /// </summary>
        [DataMember(Name = "LastMatchDefName", Order = 49, EmitDefaultValue = false)]
        public System.String LastMatchDefName;

        [DefaultValue(0), DataMember(Name = "LastMatchBlockUntilTime", Order = 50, EmitDefaultValue = false)]
        public System.Int32 LastMatchBlockUntilTime;

        /// <summary>
        /// Creates all six lists empty, so a fresh instance has no null list fields.
        /// </summary>
        public PlayerMatchTempData()
        {
            this.ConstructLists();
        }

        /// <summary>
        /// Turns each empty list into null and leaves non-empty ones alone. Together with
        /// EmitDefaultValue false, this keeps empty lists out of DataContract output, while a list
        /// holding even one element is still emitted.
        /// </summary>
        private void ClearLists()
        {
            if (this.JoinedMatchChannel != null &&
                this.JoinedMatchChannel.Count == 0)
            {
                this.JoinedMatchChannel = null;
            }

            if (this.eaPlayerMatchRankings != null &&
                this.eaPlayerMatchRankings.Count == 0)
            {
                this.eaPlayerMatchRankings = null;
            }

            if (this.CompletedMatchDefName != null &&
                this.CompletedMatchDefName.Count == 0)
            {
                this.CompletedMatchDefName = null;
            }

            if (this.PlayerMatchDesc != null &&
                this.PlayerMatchDesc.Count == 0)
            {
                this.PlayerMatchDesc = null;
            }

            if (this.eaMatchDefNamesToQueue != null &&
                this.eaMatchDefNamesToQueue.Count == 0)
            {
                this.eaMatchDefNamesToQueue = null;
            }

            if (this.eaMatchRewards != null &&
                this.eaMatchRewards.Count == 0)
            {
                this.eaMatchRewards = null;
            }
        }

        /// <summary>
        /// Runs before DataContract writes the object. The empty lists stay null until OnSerialized
        /// restores them, so code reading the lists during serialization can see null.
        /// </summary>
        [OnSerializing]
        private void OnSerializing(StreamingContext context)
        {
            this.ClearLists();
        }

        /// <summary>
        /// Fills only fields that are null, so existing lists and their contents survive, and a
        /// second call changes nothing.
        /// </summary>
        private void ConstructLists()
        {
            if (this.JoinedMatchChannel == null)
            {
                this.JoinedMatchChannel = new List<string>();
            }

            if (this.eaPlayerMatchRankings == null)
            {
                this.eaPlayerMatchRankings = new List<PlayerMatchRanking>();
            }

            if (this.CompletedMatchDefName == null)
            {
                this.CompletedMatchDefName = new List<string>();
            }

            if (this.PlayerMatchDesc == null)
            {
                this.PlayerMatchDesc = new List<PlayerMatchDesc>();
            }

            if (this.eaMatchDefNamesToQueue == null)
            {
                this.eaMatchDefNamesToQueue = new List<string>();
            }

            if (this.eaMatchRewards == null)
            {
                this.eaMatchRewards = new List<InventoryMatchReward>();
            }
        }

        /// <summary>
        /// DataContractSerializer builds the object without running the constructor, so the lists
        /// are created here. Elements present in the input then replace them, and absent elements
        /// leave them empty.
        /// </summary>
        [OnDeserializing]
        private void OnDeserializing(StreamingContext context)
        {
            this.ConstructLists();
        }

        /// <summary>
        /// Undoes ClearLists, so once output finishes the instance again holds empty lists rather
        /// than null.
        /// </summary>
        [OnSerialized]
        private void OnSerialized(StreamingContext context)
        {
            this.ConstructLists();
        }

        /// <summary>
        /// Carries LeaveAutoTeamState through DataContract as text at Order 10, the slot between
        /// VoteAbandonAvailableSS2000 (8) and JoinedMatchChannel (12). The getter formats the enum
        /// with EnumParser, and the setter parses the text back into the field.
        /// </summary>
        [DataMember(Name = "LeaveAutoTeamState", Order = 10, EmitDefaultValue = false)]
        [DefaultValue("SystemError")]
        public string __wrapper_LeaveAutoTeamState
        {
            get
            {
                return EnumParser<MatchMapLeaveAutoTeamState>.ToStringValue(this.LeaveAutoTeamState);
            }
            set
            {
                this.LeaveAutoTeamState = EnumParser<MatchMapLeaveAutoTeamState>.FromStringValue(value);
            }
        }

        /// <summary>
        /// The same text bridge for eMatchMapVoteKickState, placed at Order 35 between the
        /// vote-kick UI data (34) and the vote-abandon UI data (36).
        /// </summary>
        [DataMember(Name = "eMatchMapVoteKickState", Order = 35, EmitDefaultValue = false)]
        [DefaultValue("SystemError")]
        public string __wrapper_eMatchMapVoteKickState
        {
            get
            {
                return EnumParser<MatchMapVoteKickState>.ToStringValue(this.eMatchMapVoteKickState);
            }
            set
            {
                this.eMatchMapVoteKickState = EnumParser<MatchMapVoteKickState>.FromStringValue(value);
            }
        }

        /// <summary>
        /// Writes members in ascending DataMember order with no field tags, so
        /// Deserialize(IFileReader) must read in exactly this sequence. A member added or moved
        /// here must move there too, or every later value is read from the wrong position.
        /// </summary>
        public override void Serialize(IFileWriter writer, object state)
        {
            // A null writer fails before anything is written.
            if (writer == null)
            {
                throw new ArgumentNullException("writer");
            }

            writer.WriteValueInt32(this.AvailableLastUpdateSS2000);
            writer.WriteValueInt32(this.LastSentDigestUpdateSS2000);
            writer.WriteValueInt32(this.VoteKickAvailableSS2000);
            writer.WriteValueInt32(this.VoteAbandonAvailableSS2000);
            // Enums go out as int32 here, not as the text the DataContract wrappers use.
            writer.WriteValueInt32Enum(this.LeaveAutoTeamState);
            // A server-only pair: when IsServer is false, both members are skipped and the next
            // value written is PlayerMatchTeamHistory.
            if (writer.IsServer == true)
            {
                writer.WriteListString(this.JoinedMatchChannel, 2400000);
                writer.WriteValueStructure(this.PlayerMatchPreviousTeamInfo, true);
            }
            writer.WriteValueStructure(this.PlayerMatchTeamHistory, true);
            // Every list call passes 2400000 as its first argument, and the matching read in
            // Deserialize passes the same value. Keep the two in step when editing.
            writer.WriteListStructure(this.eaPlayerMatchRankings, 2400000);
            writer.WriteListString(this.CompletedMatchDefName, 2400000);
            writer.WriteListStructure(this.PlayerMatchDesc, 2400000);
            writer.WriteValueInt32(this.HighestLeaverPenaltyTime);
            writer.WriteValueInt32(this.PlayerOfLeaverPenalty);
            writer.WriteValueInt32(this.HighestAFKPenaltyTime);
            writer.WriteValueInt32(this.PlayerOfAFKPenalty);
            // A client-only block of three values. A stream written with IsClient true can be read
            // back in step only by a reader that also reports IsClient true.
            if (writer.IsClient == true)
            {
                writer.WriteListString(this.eaMatchDefNamesToQueue, 2400000);
                writer.WriteValueInt32(this.eaMatchDefNamesToQueue_ChangeCount);
                writer.WriteValueInt32(this.iRandomQueueIndexToQueue);
            }
            // The UI data structures are written on every side, each with the same true argument
            // that the matching ReadValueStructure call uses.
            writer.WriteValueStructure(this.pPlayerMatchVoteKickUIData, true);
            writer.WriteValueInt32Enum(this.eMatchMapVoteKickState);
            writer.WriteValueStructure(this.pPlayerMatchVoteAbandonUIData, true);
            // uMatchModeFlags is client-only, while the structures on either side of it are
            // written unconditionally.
            if (writer.IsClient == true)
            {
                writer.WriteValueInt32(this.uMatchModeFlags);
            }
            writer.WriteValueStructure(this.pPlayerMatchHardcoreModeUIData, true);
            writer.WriteListStructure(this.eaMatchRewards, 2400000);
            writer.WriteValueInt32(this.uAcceptTimerExpiresTimestamp);
            writer.WriteValueInt32(this.TimeAskedForAcceptTimer);
            writer.WriteValueByte(this.IsOnOrphanedMap);
            // The client check comes before the server check. A writer reporting both sides writes
            // both ints in that order, and one reporting neither writes none.
            if (writer.IsClient == true)
            {
                writer.WriteValueInt32(this.iFilterForPrivateMatches);
            }
            if (writer.IsServer == true)
            {
                writer.WriteValueInt32(this.uLastAutomaticDequeueTimeSS2000);
            }
            // The last byte, string and int are written on every side and close the record.
            writer.WriteValueByte(this.dirtyBit);
            writer.WriteValueString(this.LastMatchDefName);
            writer.WriteValueInt32(this.LastMatchBlockUntilTime);
        }

        /// <summary>
        /// Mirrors Serialize field for field. When a side flag is off, the gated members are not
        /// touched and keep their prior values. For a new object, or after DataContract
        /// deserialization, that means an empty list from ConstructLists rather than null.
        /// </summary>
        public override void Deserialize(IFileReader reader, object state)
        {
            if (reader == null)
            {
                throw new ArgumentNullException("reader");
            }

            // Reads in the same sequence as Serialize. The ints are taken straight from the stream
            // with no range checks.
            this.AvailableLastUpdateSS2000 = reader.ReadValueInt32();
            this.LastSentDigestUpdateSS2000 = reader.ReadValueInt32();
            this.VoteKickAvailableSS2000 = reader.ReadValueInt32();
            this.VoteAbandonAvailableSS2000 = reader.ReadValueInt32();
            // The enum is read back from the int32 that Serialize wrote.
            this.LeaveAutoTeamState = reader.ReadValueInt32Enum<MatchMapLeaveAutoTeamState>();
            // This must match the writer's IsServer. A mismatch shifts every later read, starting
            // with PlayerMatchTeamHistory.
            if (reader.IsServer == true)
            {
                this.JoinedMatchChannel = reader.ReadListString(2400000);
                this.PlayerMatchPreviousTeamInfo = reader.ReadValueStructure<PlayerMatchPreviousTeamInfo>(true);
            }
            this.PlayerMatchTeamHistory = reader.ReadValueStructure<PlayerMatchTeamHistory>(true);
            this.eaPlayerMatchRankings = reader.ReadListStructure<PlayerMatchRanking>(2400000);
            this.CompletedMatchDefName = reader.ReadListString(2400000);
            this.PlayerMatchDesc = reader.ReadListStructure<PlayerMatchDesc>(2400000);
            this.HighestLeaverPenaltyTime = reader.ReadValueInt32();
            this.PlayerOfLeaverPenalty = reader.ReadValueInt32();
            this.HighestAFKPenaltyTime = reader.ReadValueInt32();
            this.PlayerOfAFKPenalty = reader.ReadValueInt32();
            // The client gate matches the writer. The change count and random queue index are read
            // only together with the list before them.
            if (reader.IsClient == true)
            {
                this.eaMatchDefNamesToQueue = reader.ReadListString(2400000);
                this.eaMatchDefNamesToQueue_ChangeCount = reader.ReadValueInt32();
                this.iRandomQueueIndexToQueue = reader.ReadValueInt32();
            }
            this.pPlayerMatchVoteKickUIData = reader.ReadValueStructure<PlayerMatchVoteKickUIData>(true);
            this.eMatchMapVoteKickState = reader.ReadValueInt32Enum<MatchMapVoteKickState>();
            this.pPlayerMatchVoteAbandonUIData = reader.ReadValueStructure<PlayerMatchVoteAbandonUIData>(true);
            if (reader.IsClient == true)
            {
                this.uMatchModeFlags = reader.ReadValueInt32();
            }
            this.pPlayerMatchHardcoreModeUIData = reader.ReadValueStructure<PlayerMatchHardcoreModeUIData>(true);
            // Lists are replaced, not merged, so whatever the instance held before is discarded.
            this.eaMatchRewards = reader.ReadListStructure<InventoryMatchReward>(2400000);
            this.uAcceptTimerExpiresTimestamp = reader.ReadValueInt32();
            this.TimeAskedForAcceptTimer = reader.ReadValueInt32();
            this.IsOnOrphanedMap = reader.ReadValueByte();
            // The client check comes before the server check, mirroring Serialize.
            if (reader.IsClient == true)
            {
                this.iFilterForPrivateMatches = reader.ReadValueInt32();
            }
            if (reader.IsServer == true)
            {
                this.uLastAutomaticDequeueTimeSS2000 = reader.ReadValueInt32();
            }
            this.dirtyBit = reader.ReadValueByte();
            this.LastMatchDefName = reader.ReadValueString();
            this.LastMatchBlockUntilTime = reader.ReadValueInt32();
        }

        /// <summary>
        /// Reads a tagged record. After a leading boolean, each entry is a true flag, a packed
        /// field index and that field's value, and a false flag ends the record. Only the fields
        /// present are assigned, in stream order, so a repeated index overwrites the earlier value.
        /// Example: false, true, index 2 with an int32, true, index 43 with a byte, false sets
        /// AvailableLastUpdateSS2000 and IsOnOrphanedMap and leaves every other member untouched.
        /// </summary>
        public override void Deserialize(IPacketReader reader, object state)
        {
            // A true leading flag is rejected outright, so every read below runs with leadingFlag
            // false and passes true for its final argument.
            bool leadingFlag = reader.ReadNativeBoolean();
            if (leadingFlag == true)
            {
                throw new FormatException();
            }

            // A false flag ends the loop, so a record with no fields is just two false booleans.
            while (reader.ReadNativeBoolean() == true)
            {
                int index = reader.ReadNativeInt32Packed();
                // Indices outside 0 to 61, such as -1 or 62, are rejected as malformed before the
                // switch.
                if (index < 0 || index >= 62)
                {
                    throw new FormatException("invalid field index");
                }

                // Indices this class cannot store throw InvalidOperationException, and side-gated
                // fields arriving at the wrong side throw FormatException. Either way the read
                // stops mid-stream, and members already assigned keep their new values.
                switch (index)
                {
                    // Indices 0, 1 and 61 throw, so a stream carrying any of them cannot be read
                    // by this method.
                    case 0: throw new InvalidOperationException("cannot serialize PlayerMatchTempData");
                    case 1: throw new InvalidOperationException("cannot serialize {");
                    case 2:
                    {
                        this.AvailableLastUpdateSS2000 = reader.ReadValueInt32(!leadingFlag);
                        break;
                    }
                    case 3: throw new InvalidOperationException("cannot serialize uAvailableLastUpdateSS2000");
                    case 4:
                    {
                        this.LastSentDigestUpdateSS2000 = reader.ReadValueInt32(!leadingFlag);
                        break;
                    }
                    case 5: throw new InvalidOperationException("cannot serialize uLastSentDigestUpdateSS2000");
                    case 6:
                    {
                        this.VoteKickAvailableSS2000 = reader.ReadValueInt32(!leadingFlag);
                        break;
                    }
                    case 7: throw new InvalidOperationException("cannot serialize uVoteKickAvailableSS2000");
                    case 8:
                    {
                        this.VoteAbandonAvailableSS2000 = reader.ReadValueInt32(!leadingFlag);
                        break;
                    }
                    case 9: throw new InvalidOperationException("cannot serialize uVoteAbandonAvailableSS2000");
                    case 10:
                    {
                        this.LeaveAutoTeamState = reader.ReadValueInt32Enum<MatchMapLeaveAutoTeamState>(!leadingFlag);
                        break;
                    }
                    case 11: throw new InvalidOperationException("cannot serialize eLeaveAutoTeamState");
                    case 12:
                    {
                        // Server-only, like the IsServer blocks in Serialize. A reader that is not
                        // a server rejects index 12 as malformed instead of skipping it.
                        if (reader.IsServer == false)
                        {
                            throw new FormatException("got field JoinedMatchChannel, but reader is not a server");
                        }
                        this.JoinedMatchChannel = reader.ReadListString(2400000, !leadingFlag);
                        break;
                    }
                    // A server reader still cannot take index 13: it passes the side check and
                    // then gets InvalidOperationException, while a reader that is not a server
                    // gets FormatException first.
                    case 13: 
                    {
                        if (reader.IsServer == false)
                        {
                            throw new FormatException("got field eapchJoinedMatchChannels, but reader is not a server");
                        }
                        throw new InvalidOperationException("cannot serialize eapchJoinedMatchChannels");
                    }
                    case 14:
                    {
                        if (reader.IsServer == false)
                        {
                            throw new FormatException("got field PlayerMatchPreviousTeamInfo, but reader is not a server");
                        }
                        this.PlayerMatchPreviousTeamInfo = reader.ReadValueStructure<PlayerMatchPreviousTeamInfo>(true, !leadingFlag);
                        break;
                    }
                    case 15:
                    {
                        if (reader.IsServer == false)
                        {
                            throw new FormatException("got field pPlayerMatchPreviousTeamInfo, but reader is not a server");
                        }
                        throw new InvalidOperationException("cannot serialize pPlayerMatchPreviousTeamInfo");
                    }
                    case 16:
                    {
                        this.PlayerMatchTeamHistory = reader.ReadValueStructure<PlayerMatchTeamHistory>(true, !leadingFlag);
                        break;
                    }
                    case 17: throw new InvalidOperationException("cannot serialize pPlayerMatchTeamHistory");
                    case 18:
                    {
                        // Replaces the list wholesale with what the packet carries. Indices 18 and
                        // 19 are both readable, so no throwing case sits between them.
                        this.eaPlayerMatchRankings = reader.ReadListStructure<PlayerMatchRanking>(2400000, !leadingFlag);
                        break;
                    }
                    case 19:
                    {
                        this.CompletedMatchDefName = reader.ReadListString(2400000, !leadingFlag);
                        break;
                    }
                    case 20: throw new InvalidOperationException("cannot serialize eaCompletedMatchDefNames");
                    case 21:
                    {
                        this.PlayerMatchDesc = reader.ReadListStructure<PlayerMatchDesc>(2400000, !leadingFlag);
                        break;
                    }
                    case 22: throw new InvalidOperationException("cannot serialize eaPlayerMatchDescs");
                    case 23:
                    {
                        this.HighestLeaverPenaltyTime = reader.ReadValueInt32(!leadingFlag);
                        break;
                    }
                    case 24: throw new InvalidOperationException("cannot serialize uHighestLeaverPenaltyTime");
                    case 25:
                    {
                        this.PlayerOfLeaverPenalty = reader.ReadValueInt32(!leadingFlag);
                        break;
                    }
                    case 26: throw new InvalidOperationException("cannot serialize uPlayerOfLeaverPenalty");
                    case 27:
                    {
                        this.HighestAFKPenaltyTime = reader.ReadValueInt32(!leadingFlag);
                        break;
                    }
                    case 28: throw new InvalidOperationException("cannot serialize uHighestAFKPenaltyTime");
                    case 29:
                    {
                        this.PlayerOfAFKPenalty = reader.ReadValueInt32(!leadingFlag);
                        break;
                    }
                    case 30: throw new InvalidOperationException("cannot serialize uPlayerOfAFKPenalty");
                    case 31:
                    {
                        // The client-only indices 31, 32, 33, 37 and 45 match the IsClient blocks
                        // in Serialize. A reader without IsClient rejects each of them.
                        if (reader.IsClient == false)
                        {
                            throw new FormatException("got field eaMatchDefNamesToQueue, but reader is not a client");
                        }
                        this.eaMatchDefNamesToQueue = reader.ReadListString(2400000, !leadingFlag);
                        break;
                    }
                    case 32:
                    {
                        if (reader.IsClient == false)
                        {
                            throw new FormatException("got field eaMatchDefNamesToQueue_ChangeCount, but reader is not a client");
                        }
                        this.eaMatchDefNamesToQueue_ChangeCount = reader.ReadValueInt32(!leadingFlag);
                        break;
                    }
                    case 33:
                    {
                        if (reader.IsClient == false)
                        {
                            throw new FormatException("got field iRandomQueueIndexToQueue, but reader is not a client");
                        }
                        this.iRandomQueueIndexToQueue = reader.ReadValueInt32(!leadingFlag);
                        break;
                    }
                    case 34:
                    {
                        this.pPlayerMatchVoteKickUIData = reader.ReadValueStructure<PlayerMatchVoteKickUIData>(true, !leadingFlag);
                        break;
                    }
                    case 35:
                    {
                        this.eMatchMapVoteKickState = reader.ReadValueInt32Enum<MatchMapVoteKickState>(!leadingFlag);
                        break;
                    }
                    case 36:
                    {
                        this.pPlayerMatchVoteAbandonUIData = reader.ReadValueStructure<PlayerMatchVoteAbandonUIData>(true, !leadingFlag);
                        break;
                    }
                    case 37:
                    {
                        if (reader.IsClient == false)
                        {
                            throw new FormatException("got field uMatchModeFlags, but reader is not a client");
                        }
                        this.uMatchModeFlags = reader.ReadValueInt32(!leadingFlag);
                        break;
                    }
                    case 38:
                    {
                        this.pPlayerMatchHardcoreModeUIData = reader.ReadValueStructure<PlayerMatchHardcoreModeUIData>(true, !leadingFlag);
                        break;
                    }
                    case 39:
                    {
                        this.eaMatchRewards = reader.ReadListStructure<InventoryMatchReward>(2400000, !leadingFlag);
                        break;
                    }
                    case 40:
                    {
                        this.uAcceptTimerExpiresTimestamp = reader.ReadValueInt32(!leadingFlag);
                        break;
                    }
                    case 41:
                    {
                        this.TimeAskedForAcceptTimer = reader.ReadValueInt32(!leadingFlag);
                        break;
                    }
                    // Index 42 follows TimeAskedForAcceptTimer at 41 and, like the other
                    // unstorable indices, aborts the read.
                    case 42: throw new InvalidOperationException("cannot serialize uTimeAskedForAcceptTimer");
                    case 43:
                    {
                        this.IsOnOrphanedMap = reader.ReadValueByte(!leadingFlag);
                        break;
                    }
                    case 44: throw new InvalidOperationException("cannot serialize bIsOnOrphanedMap");
                    case 45:
                    {
                        if (reader.IsClient == false)
                        {
                            throw new FormatException("got field iFilterForPrivateMatches, but reader is not a client");
                        }
                        this.iFilterForPrivateMatches = reader.ReadValueInt32(!leadingFlag);
                        break;
                    }
                    case 46:
                    {
                        // Index 46 is the only server-gated index above 15, matching the last
                        // IsServer block in Serialize.
                        if (reader.IsServer == false)
                        {
                            throw new FormatException("got field uLastAutomaticDequeueTimeSS2000, but reader is not a server");
                        }
                        this.uLastAutomaticDequeueTimeSS2000 = reader.ReadValueInt32(!leadingFlag);
                        break;
                    }
                    case 47:
                    {
                        this.dirtyBit = reader.ReadValueByte(!leadingFlag);
                        break;
                    }
                    case 48:
                    {
                        // As with 13 and 15, the side check only decides which exception index 48
                        // raises: FormatException on a reader that is not a client,
                        // InvalidOperationException on a client.
                        if (reader.IsClient == false)
                        {
                            throw new FormatException("got field autoTimestamp, but reader is not a client");
                        }
                        throw new InvalidOperationException("cannot serialize autoTimestamp");
                    }
                    case 49:
                    {
                        this.LastMatchDefName = reader.ReadValueString(!leadingFlag);
                        break;
                    }
                    case 50:
                    {
                        this.LastMatchBlockUntilTime = reader.ReadValueInt32(!leadingFlag);
                        break;
                    }
                    // Indices 51 to 61 all throw, and no member of this class receives them.
                    case 51: throw new InvalidOperationException("cannot serialize MyPlayerInvalidMatchName");
                    case 52: throw new InvalidOperationException("cannot serialize MyPlayerInvalidMatchReason");
                    case 53: throw new InvalidOperationException("cannot serialize MyPlayerInvalidMatchMessageKeys");
                    case 54: throw new InvalidOperationException("cannot serialize GroupInvalidMatchName");
                    case 55: throw new InvalidOperationException("cannot serialize GroupInvalidMatchReason");
                    case 56: throw new InvalidOperationException("cannot serialize VolitileInvalidMatchName");
                    case 57: throw new InvalidOperationException("cannot serialize VolatileInvalidMatchReason");
                    case 58: throw new InvalidOperationException("cannot serialize PrivateInvalidMatchName");
                    case 59: throw new InvalidOperationException("cannot serialize PrivateInvalidMatchReason");
                    case 60: throw new InvalidOperationException("cannot serialize PlayerMatchGame");
                    case 61: throw new InvalidOperationException("cannot serialize }");
                    // The range check admits only 0 to 61, and every one of those has its own
                    // case, so no index reaches this branch.
                    default: throw new InvalidOperationException("cannot serialize unknown field");
                }
            }
        }
    }
}
