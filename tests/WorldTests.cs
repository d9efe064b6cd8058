/*
 * Checks that a packet fills a GroupDef with a string, a byte, a list of nested records, a float
 * array, a flagged nested record and a boolean, and leaves a field it does not send unchanged.
 */
using Gibbed.StarTrekOnline.Serialization;
using Xunit;

namespace Records.Tests
{
    /// <summary>
    /// World, groups, FX and textures.
    /// </summary>
    public class WorldTests
    {
        [Fact]
        public void PacketSetsGroupDefFieldsListsAndNestedRecords()
        {
            var group = new GroupDef { Scope = "kept" };
            // Version arrives as a single byte. Field 8 sends a count of 2 and two empty nested
            // records. Field 16 sends a flag and then its record, and field 82 sends just a true
            // flag.
            byte[] data = new Packet()
                .Field(2, w => w.WriteValueString("rock_arch"))
                .Field(6, w => w.WriteValueByte(4))
                .Field(8, w => w.WriteValueInt32(2)).Empty().Empty()
                .Field(11, w => w.WriteArrayFloat(new[] { 1f, 2f, 0.5f }, 3))
                .Field(16, w => w.WriteValueBooleanFlag(true)).Empty()
                .Field(82, w => w.WriteValueBooleanFlag(true))
                .End();

            Packet.Apply(group, data);

            Assert.Equal("rock_arch", group.Name);
            Assert.Equal(4, group.Version);
            Assert.Equal(2, group.Group.Count);
            Assert.Equal(new[] { 1f, 2f, 0.5f }, group.ModelScale);
            Assert.NotNull(group.ActionVolume);
            Assert.True(group.HasTint0);
            // Scope is set before the read and not sent, so it must keep its value of "kept".
            Assert.Equal("kept", group.Scope);
        }
    }
}
