/*
 * Checks the packet form on CxError, and the shared rules the forms enforce. Bad flags and bad
 * indexes must be rejected. Lists over their maximum and data cut short must fail. Params types
 * outside the allowed list must be refused on write and on read. In XML, unnamed enum values go
 * through as numbers, and empty lists are left out.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Gibbed.Cryptic.FileFormats.Serialization;
using Gibbed.StarTrekOnline.Serialization;
using Gibbed.StarTrekOnline.Serialization.StaticDefineList;
using Xunit;

namespace Records.Tests
{
    /// <summary>
    /// The packet form, and the rules that the three forms rest on.
    /// </summary>
    public class RuleTests
    {
        [Fact]
        public void PacketSetsValuesAndListOfNestedRecords()
        {
            var error = new CxError { SourceLineNum = 5 };
            // Field 15 sends a count of 2 and then two empty nested records. SourceLineNum is
            // never sent and must keep its value of 5.
            byte[] data = new Packet()
                .Field(2, w => w.WriteValueInt32(42))
                .Field(5, w => w.WriteValueString("hello"))
                .Field(15, w => w.WriteValueInt32(2)).Empty().Empty()
                .End();

            Packet.Apply(error, data);

            Assert.Equal(42, error.Key);
            Assert.Equal("hello", error.ErrorString);
            Assert.Equal(2, error.ErrorArgs.Count);
            Assert.IsType<NameValuePair>(error.ErrorArgs[1]);
            Assert.Equal(5, error.SourceLineNum);
        }

        [Fact]
        public void PacketRejectsTrueLeadingFlagMarkerAndOutOfRangeIndex()
        {
            // A true leading flag must be refused before any field is read.
            Assert.Throws<FormatException>(() => Packet.Apply(new CxError(), new Packet(true).End()));
            // Index 0 raises InvalidOperationException, while index 18, past CxError's last field,
            // raises FormatException. Each case has its own exception type.
            Assert.Throws<InvalidOperationException>(() => Packet.Apply(new CxError(), new Packet().Field(0).End()));
            Assert.Throws<FormatException>(() => Packet.Apply(new CxError(), new Packet().Field(18).End()));
        }

        [Fact]
        public void ListOverItsMaximumCountIsRejected()
        {
            // The writer itself refuses three items against a maximum count of 2.
            Assert.Throws<ArgumentException>(() => new FileWriter(new MemoryStream(), true).WriteListString(new List<string> { "a", "b", "c" }, 2));

            byte[] data = Forms.Write(new CxError(), true);
            // The test writes 2400001 over the four bytes that start eight bytes before the end,
            // treating them as a list count. The reader must then fail with FormatException.
            BitConverter.GetBytes(2400001).CopyTo(data, data.Length - 8);
            Assert.Throws<FormatException>(() => Forms.Read(data, true, new CxError()));
        }

        [Fact]
        public void DataThatEndsEarlyIsAnError()
        {
            byte[] data = Forms.Write(new CxError { ErrorString = "texture missing" }, true);
            // Keeping only the first 20 bytes cuts the record inside its data, so the read runs
            // out of bytes and fails with EndOfStreamException.
            Assert.Throws<EndOfStreamException>(() => Forms.Read(data[..20], true, new CxError()));
        }

        [Fact]
        public void PolymorphTypeOutsideTheListIsRejected()
        {
            // CxError is not among the types allowed for Params, so writing it fails with
            // ArgumentException.
            Assert.Throws<ArgumentException>(() => Forms.Write(new AttribModDef { Params = new CxError() }, true));

            // The test builds the file form by hand: a null string and three zero Int32 values,
            // then a true flag and a type index of 63. The reader refuses that index with
            // FormatException.
            var output = new MemoryStream();
            var writer = new FileWriter(output, true);
            writer.WriteValueString(null);
            writer.WriteValueInt32(0);
            writer.WriteValueInt32(0);
            writer.WriteValueInt32(0);
            writer.WriteValueBooleanFlag(true);
            writer.WriteValueInt32(63);
            Assert.Throws<FormatException>(() => Forms.Read(output.ToArray(), true, new AttribModDef()));
        }

        [Fact]
        public void EnumValueWithNoNameGoesThroughXmlByNumber()
        {
            string xml = Forms.ToXml(new CxError { Category = (CxErrorCategory)5 });

            // Value 5 has no enum name, so it is written as its number inside the Category
            // element, and it reads back as the same value.
            Assert.Contains(">5</Category>", xml);
            Assert.Equal((CxErrorCategory)5, Forms.FromXml<CxError>(xml).Category);
        }

        [Fact]
        public void EmptyListIsLeftOutOfXmlAndComesBackEmpty()
        {
            var error = new CxError { ErrorArgs = new List<NameValuePair>(), Trivia = new List<NameValuePair> { new NameValuePair() } };
            string xml = Forms.ToXml(error);

            // The empty ErrorArgs list is left out of the XML entirely. Reading it back still
            // gives an empty list, not null.
            Assert.DoesNotContain("ErrorArgs", xml);
            Assert.Empty(Forms.FromXml<CxError>(xml).ErrorArgs);
            // Writing the XML must leave the source record's list in place.
            Assert.NotNull(error.ErrorArgs);
        }
    }
}
