using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Xml.Linq;
using Gibbed.Cryptic.FileFormats.Serialization;
using Xunit;

namespace Records.Tests
{
    /// <summary>
    /// The file form and the XML form of every record in the build.
    /// </summary>
    public class JobTests
    {
        public static IEnumerable<object[]> RecordTypes()
        {
            return Forms.Records.Select(t => new object[] { t });
        }

        /// <summary>
        /// In each mode a field either comes through, or, where that mode leaves it out, keeps the
        /// value the record held; every field comes through in one mode or the other.
        /// </summary>
        [Theory]
        [MemberData(nameof(RecordTypes))]
        public void FileFormRoundTripsOnServerAndClient(Type type)
        {
            var record = (IStructure)Forms.Fill(type, 1);
            var fresh = new List<object>();
            foreach (bool isServer in new[] { true, false })
            {
                byte[] data = Forms.Write(record, isServer);
                fresh.Add(Forms.Read(data, isServer, (IStructure)Activator.CreateInstance(type)));
                var before = Forms.Fill(type, 2);
                var read = Forms.Read(data, isServer, (IStructure)Forms.Fill(type, 2));
                foreach (var field in Forms.Fields(type))
                {
                    Assert.True(Forms.Same(field.GetValue(read), field.GetValue(fresh.Last()), field.GetValue(before)), field.Name);
                }
            }
            Assert.True(Forms.Same(record, fresh.ToArray()));
        }

        /// <summary>
        /// A new record holds an empty list in each list field, ready to add to.
        /// </summary>
        [Theory]
        [MemberData(nameof(RecordTypes))]
        public void NewRecordHasEmptyLists(Type type)
        {
            object record = Activator.CreateInstance(type);
            foreach (var field in Forms.Fields(type).Where(f => f.FieldType.IsGenericType && f.FieldType.GetGenericTypeDefinition() == typeof(List<>)))
            {
                Assert.Empty(Assert.IsAssignableFrom<System.Collections.IList>(field.GetValue(record)));
            }
        }

        /// <summary>
        /// Every data member goes out, and what comes back goes out the same.
        /// </summary>
        [Theory]
        [MemberData(nameof(RecordTypes))]
        public void XmlFormRoundTrips(Type type)
        {
            string xml = Forms.ToXml(Forms.Fill(type, 1));
            Assert.Equal(xml, Forms.ToXml(Forms.FromXml(type, xml)));

            var names = XElement.Parse(xml).Elements().Select(e => e.Name.LocalName).ToList();
            var members = type.GetMembers()
                .Where(m => (m as FieldInfo)?.FieldType != typeof(object))
                .Select(m => m.GetCustomAttribute<DataMemberAttribute>()).Where(a => a != null);
            Assert.Empty(members.Select(a => a.Name).Except(names));
        }
    }
}
