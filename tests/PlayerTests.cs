/*
 * Checks player records in two forms. An enum list holding both named and unnamed values must come
 * back unchanged through XML. Packets built with Packet must set the expected ItemAssignmentUI and
 * PlayerMatchTempData fields. Each side of PlayerMatchTempData must refuse a packet whose indexes
 * only the other side accepts.
 */
using System;
using System.Collections.Generic;
using Gibbed.StarTrekOnline.Serialization;
using Gibbed.StarTrekOnline.Serialization.StaticDefineList;
using Xunit;

namespace Records.Tests
{
    /// <summary>
    /// Players, items, rewards, pets, costumes and stores.
    /// </summary>
    public class PlayerTests
    {
        [Fact]
        public void EnumListsWithNamedAndUnnamedValuesGoThroughXml()
        {
            // Each list mixes a value that has an enum name with a cast number. The XML writer has
            // to handle both kinds in one list.
            var config = new SuperCritterPetConfig
            {
                GlobalDisallowEquipCategories = new List<ItemCategory> { ItemCategory.None, (ItemCategory)12 },
                FakeEntStatsPassiveCategories = new List<PowerCategories> { (PowerCategories)3 },
            };
            string xml = Forms.ToXml(config);
            var back = Forms.FromXml<SuperCritterPetConfig>(xml);

            // A named value is written as its name, so the element text is exactly None.
            Assert.Contains(">None<", xml);
            Assert.Equal(config.GlobalDisallowEquipCategories, back.GlobalDisallowEquipCategories);
            Assert.Equal(config.FakeEntStatsPassiveCategories, back.FakeEntStatsPassiveCategories);
        }

        [Fact]
        public void PacketSetsItemAssignmentUIFields()
        {
            byte[] data = new Packet()
                .Field(2, w => w.WriteValueReference("assignment_a"))
                .Field(8, w => w.WriteValueInt32(3))
                .Field(25, w => w.WriteValueFloat(0.25f))
                .Field(52, w => w.WriteArrayInt32(new[] { 9 }, 1))
                .End();

            // This packet is read as the client side (false), so these indexes have to be ones the
            // client accepts.
            var ui = Packet.Apply(new ItemAssignmentUI(), data, false);

            Assert.Equal("assignment_a", ui.hDef);
            Assert.Equal(3, ui.ChainDepth);
            Assert.Equal(0.25f, ui.WeightValue);
            Assert.Equal(new[] { 9 }, ui.SlotRequirement);
        }

        [Fact]
        public void PacketSetsPlayerMatchTempDataFieldsOfEachSide()
        {
            byte[] server = new Packet()
                .Field(2, w => w.WriteValueInt32(77))
                .Field(12, w => w.WriteListString(new List<string> { "a", "b" }, 10))
                .Field(14, w => w.WriteValueBooleanFlag(true)).Empty()
                .End();
            // Index 31 is sent only in the client packet, and indexes 2, 12 and 14 only in the
            // server packet. Both packets are built the same way.
            byte[] client = new Packet().Field(31, w => w.WriteListString(new List<string> { "queue" }, 10)).End();

            var onServer = Packet.Apply(new PlayerMatchTempData(), server, true);
            Assert.Equal(77, onServer.AvailableLastUpdateSS2000);
            Assert.Equal(new[] { "a", "b" }, onServer.JoinedMatchChannel);
            Assert.NotNull(onServer.PlayerMatchPreviousTeamInfo);
            Assert.Equal(new[] { "queue" }, Packet.Apply(new PlayerMatchTempData(), client, false).eaMatchDefNamesToQueue);

            // Swapping the sides must fail in both directions. An index valid on one side does not
            // map to a field on the other.
            Assert.Throws<FormatException>(() => Packet.Apply(new PlayerMatchTempData(), server, false));
            Assert.Throws<FormatException>(() => Packet.Apply(new PlayerMatchTempData(), client, true));
        }
    }
}
