/*
 * Checks system records. Packets must set SystemSpecs values, MTGPlayerMovementBG arrays and
 * nested records, including bit fields inside a flags record. A multi-bit value beside one-bit
 * flags must survive the file form, with bits above its width dropped. A string-to-int table must
 * go through the file form in both modes, a packet and XML.
 */
using System.Collections.Generic;
using Gibbed.StarTrekOnline.Serialization;
using Gibbed.StarTrekOnline.Serialization.StaticDefineList;
using Xunit;

namespace Records.Tests
{
    /// <summary>
    /// Systems, movement, commands, HTTP, containers and CSV.
    /// </summary>
    public class SystemTests
    {
        [Fact]
        public void PacketSetsSystemSpecsFields()
        {
            byte[] data = new Packet()
                .Field(2, w => w.WriteValueInt64(17179869184L))
                .Field(6, w => w.WriteValueString("card"))
                .Field(9, w => w.WriteValueFloat(3.2f))
                .Field(40, w => w.WriteValueInt32(6))
                .End();

            var specs = Packet.Apply(new SystemSpecs(), data);

            // 17179869184 is above the 32-bit range, so this only passes if all 64 bits are
            // carried.
            Assert.Equal(17179869184L, specs.physicalMemoryMax);
            Assert.Equal("card", specs.videoCardName);
            Assert.Equal(3.2f, specs.CPUSpeed);
            // Field 40 is sent as an Int32 of 6 and read back as the RenderingHacks enum value 6.
            Assert.Equal((RenderingHacks)6, specs.RenderingHacks);
        }

        [Fact]
        public void PacketSetsMovementFieldsAndNestedFlags()
        {
            // Field 9 sends an empty nested record. Field 22 opens the nested flags record with a
            // false flag. Inside it, indexes 10 and 13 belong to that record's own numbering, so
            // 13 can also appear in the outer record. The following false flag closes the nested
            // record before End.
            byte[] data = new Packet()
                .Field(2, w => w.WriteArrayFloat(new[] { 1f, 0f, -1f }, 3))
                .Field(13, w => w.WriteArrayQUATPYR(new[] { 0f, 0f, 0f, 1f }, 4))
                .Field(9).Empty()
                .Field(22).Flag(false)
                .Field(10, w => w.WriteValueBit(1, 65536))
                .Field(13, w => w.WriteValueBit(1023, 655360))
                .Flag(false)
                .End();

            var movement = Packet.Apply(new MTGPlayerMovementBG(), data);

            Assert.Equal(new[] { 1f, 0f, -1f }, movement.vel);
            Assert.Equal(new[] { 0f, 0f, 0f, 1f }, movement.Rot);
            Assert.NotNull(movement.speedAdjust);
            // Both values come from the nested flags record, not the outer movement record.
            Assert.Equal(1u, movement.flagsMutable.gettingUp);
            Assert.Equal(1023u, movement.flagsMutable.hasStanceMask);
        }

        [Fact]
        public void WideBitValueBesideOneBitFlagsRoundTrips()
        {
            var flags = new MTGPlayerMovementFlags { inputDirIsCurrent = 1, gettingUp = 1, hasStanceMask = 1023 };

            // In client mode, a 1023 next to one-bit flags must come back whole, without spilling
            // into its neighbours.
            var read = Forms.Read(Forms.Write(flags, false), false, new MTGPlayerMovementFlags());
            Assert.Equal(1u, read.inputDirIsCurrent);
            Assert.Equal(1u, read.gettingUp);
            Assert.Equal(1023u, read.hasStanceMask);

            // 1024 + 5 = 1029. Only 5 comes back, so the bit worth 1024 is dropped, while 1023 fit
            // above.
            flags.hasStanceMask = 1024 + 5;
            Assert.Equal(5u, Forms.Read(Forms.Write(flags, true), true, new MTGPlayerMovementFlags()).hasStanceMask);
        }

        [Fact]
        public void StashTableGoesThroughEveryForm()
        {
            var table = new Dictionary<string, int> { { "Name", 0 }, { "Count", 1 } };
            var context = new CSVFromNameValuePairListsContext { sColumnsByName = table, NumElements = 2 };

            foreach (bool isServer in new[] { true, false })
            {
                // The table must come back equal in both server and client modes of the file form.
                Assert.Equal(table, Forms.Read(Forms.Write(context, isServer), isServer, new CSVFromNameValuePairListsContext()).sColumnsByName);
            }

            // Field 3 sends the table with WriteValueStashTable, the same writer the file form
            // uses.
            byte[] data = new Packet().Field(3, w => w.WriteValueStashTable(table)).End();
            Assert.Equal(table, Packet.Apply(new CSVFromNameValuePairListsContext(), data).sColumnsByName);

            Assert.Equal(table, Forms.FromXml<CSVFromNameValuePairListsContext>(Forms.ToXml(context)).sColumnsByName);
        }
    }
}
