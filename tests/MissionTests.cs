/*
 * Checks that the packet form fills a MissionDef with a string, numbers, a float array, a list of
 * nested records and a flagged nested record. It also checks that fields the packet leaves out
 * keep their earlier value, and that an index the server side accepts fails on the client side.
 */
using System;
using Gibbed.StarTrekOnline.Serialization;
using Xunit;

namespace Records.Tests
{
    /// <summary>
    /// Missions, encounters, notifications and cutscenes.
    /// </summary>
    public class MissionTests
    {
        [Fact]
        public void PacketSetsMissionDefFieldsListAndNestedRecord()
        {
            // JournalMap is set before the read and is never sent, so it must still read "kept"
            // once the packet is applied.
            var mission = new MissionDef { JournalMap = "kept" };
            // Field 10 sends a count of 2 and then two nested records with no fields. Field 14
            // sends a true flag and then its nested record.
            byte[] data = new Packet()
                .Field(2, w => w.WriteValueString("Into the Breach"))
                .Field(5, w => w.WriteValueInt32(3))
                .Field(6, w => w.WriteArrayFloat(new[] { 1.5f, -2f }, 2))
                .Field(10, w => w.WriteValueInt32(2)).Empty().Empty()
                .Field(14, w => w.WriteValueBooleanFlag(true)).Empty()
                .End();

            Packet.Apply(mission, data);

            Assert.Equal("Into the Breach", mission.Name);
            Assert.Equal(3, mission.Version);
            Assert.Equal(new[] { 1.5f, -2f }, mission.editorPos);
            Assert.Equal(2, mission.ObjectiveMap.Count);
            Assert.NotNull(mission.WarpToMissionDoor);
            Assert.Equal("kept", mission.JournalMap);
        }

        [Fact]
        public void PacketWithServerOnlyFieldFailsOnClient()
        {
            byte[] data = new Packet().Field(3, w => w.WriteValueString("shard")).End();

            Assert.Equal("shard", Packet.Apply(new MissionDef(), data, true).Scope);
            // The same bytes read on the client side must fail with FormatException rather than
            // fill some other field.
            Assert.Throws<FormatException>(() => Packet.Apply(new MissionDef(), data, false));
        }
    }
}
