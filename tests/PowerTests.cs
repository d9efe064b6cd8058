/*
 * Checks power records. A PowerDef packet must set a string, an enum list and two kinds of nested
 * record. An AttribModDef whose Params holds an AttribModDamageParams must come back as that type,
 * with its values, from the file form in both modes, from a hand-built packet and from XML. A
 * field that only the server side accepts must fail on the client.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Gibbed.StarTrekOnline.Serialization;
using Gibbed.StarTrekOnline.Serialization.StaticDefineList;
using Xunit;

namespace Records.Tests
{
    /// <summary>
    /// Powers and attribute mods.
    /// </summary>
    public class PowerTests
    {
        [Fact]
        public void PacketSetsPowerDefFieldsListAndNestedRecord()
        {
            var power = new PowerDef();
            // Field 4 sends its nested record straight away with no leading flag. Field 8 sends a
            // count of 1 and then one empty nested record, so ConditionalTags ends up with a
            // single entry.
            byte[] data = new Packet()
                .Field(3, w => w.WriteValueString("Phaser Volley"))
                .Field(5, w => w.WriteListInt32Enum(new List<PowerCategories> { (PowerCategories)1, (PowerCategories)4 }, 10))
                .Field(4).Empty()
                .Field(8, w => w.WriteValueInt32(1)).Empty()
                .End();

            Packet.Apply(power, data);

            Assert.Equal("Phaser Volley", power.Name);
            Assert.Equal(new[] { (PowerCategories)1, (PowerCategories)4 }, power.Categories);
            Assert.NotNull(power.Tags);
            Assert.Single(power.ConditionalTags);
        }

        private static AttribModDef WithDamageParams()
        {
            return new AttribModDef
            {
                AutoDescKey = 63,
                Params = new AttribModDamageParams
                {
                    Type = (AttribType)3,
                    DamageType = (AttribType)9,
                    Affects = new List<AttribType> { (AttribType)1, (AttribType)2 },
                },
            };
        }

        private static void AssertDamageParams(AttribModDef mod)
        {
            var damage = Assert.IsType<AttribModDamageParams>(mod.Params);
            Assert.Equal((AttribType)3, damage.Type);
            Assert.Equal((AttribType)9, damage.DamageType);
            Assert.Equal(new[] { (AttribType)1, (AttribType)2 }, damage.Affects);
        }

        [Fact]
        public void ParamsGoThroughFilePacketAndXml()
        {
            foreach (bool isServer in new[] { true, false })
            {
                // The same record is written and read back once as server and once as client.
                // Params and AutoDescKey must survive both modes.
                var read = Forms.Read(Forms.Write(WithDamageParams(), isServer), isServer, new AttribModDef());
                AssertDamageParams(read);
                Assert.Equal(63u, read.AutoDescKey);
            }

            // The packet names the Params type by its position in the private static
            // _ValidForParams array. The test reads that array by reflection so the index matches
            // the one the reader looks up.
            var validTypes = (Type[])typeof(AttribModDef).GetField("_ValidForParams", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            int index = Array.IndexOf(validTypes, typeof(AttribModDamageParams));
            // Field 6 sends a true flag and then the type index. The false flag that follows opens
            // the nested Params record, and fields 2 to 4 are that record's own fields. The next
            // false flag closes the nested record, and End closes the outer one. Affects is
            // written as plain Int32 values, so the enum list must read that same layout.
            byte[] data = new Packet()
                .Field(6, w => { w.WriteValueBooleanFlag(true); w.WriteValueInt32(index); })
                .Flag(false)
                .Field(2, w => w.WriteValueInt32(3))
                .Field(3, w => w.WriteValueInt32(9))
                .Field(4, w => w.WriteListInt32(new List<int> { 1, 2 }, 10))
                .Flag(false)
                .End();
            AssertDamageParams(Packet.Apply(new AttribModDef(), data));

            AssertDamageParams(Forms.FromXml<AttribModDef>(Forms.ToXml(WithDamageParams())));
        }

        [Fact]
        public void PacketWithServerOnlyFieldFailsOnClient()
        {
            byte[] data = new Packet().Field(2, w => w.WriteValueString("note")).End();

            // Index 2 fills Notes on the server side, but the same bytes must fail on the client.
            Assert.Equal("note", Packet.Apply(new AttribModDef(), data, true).Notes);
            Assert.Throws<FormatException>(() => Packet.Apply(new AttribModDef(), data, false));
        }
    }
}
