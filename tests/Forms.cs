using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Xml;
using Gibbed.Cryptic.FileFormats.Serialization;
using Xunit;

namespace Records.Tests
{
    /// <summary>
    /// Runs records through the three forms, fills them with values and compares them field by
    /// field.
    /// </summary>
    internal static class Forms
    {
        public static readonly Type[] Records = typeof(Gibbed.StarTrekOnline.Serialization.CxError).Assembly.GetTypes()
            .Where(t => t.IsSubclassOf(typeof(IStructure)) && t.IsAbstract == false)
            .OrderBy(t => t.Name)
            .ToArray();

        public static byte[] Write(IStructure value, bool isServer)
        {
            var output = new MemoryStream();
            value.Serialize(new FileWriter(output, isServer), null);
            return output.ToArray();
        }

        /// <summary>
        /// Reads data into target, and checks that all of it was read.
        /// </summary>
        public static T Read<T>(byte[] data, bool isServer, T target) where T : IStructure
        {
            var input = new MemoryStream(data);
            target.Deserialize(new FileReader(input, isServer), null);
            Assert.Equal(data.Length, input.Position);
            return target;
        }

        public static string ToXml(object value)
        {
            var output = new StringWriter();
            using (var writer = XmlWriter.Create(output))
            {
                new DataContractSerializer(value.GetType()).WriteObject(writer, value);
            }
            return output.ToString();
        }

        public static T FromXml<T>(string xml)
        {
            return (T)FromXml(typeof(T), xml);
        }

        public static object FromXml(Type type, string xml)
        {
            using (var reader = XmlReader.Create(new StringReader(xml)))
            {
                return new DataContractSerializer(type).ReadObject(reader);
            }
        }

        public static IEnumerable<FieldInfo> Fields(Type type)
        {
            return type.GetFields(BindingFlags.Public | BindingFlags.Instance);
        }

        /// <summary>
        /// A record with every field set to a value other than its default, different for each
        /// seed: lists with two items down to a depth, and empty below it; nested records filled in
        /// turn, down to a few levels further, where a record that nests itself stops. Bit fields
        /// get 1, which fits every width. Arrays take the length that the record's own reader
        /// gives them. Fields of type object are left alone.
        /// </summary>
        public static object Fill(Type type, int seed, int depth = 3)
        {
            object value = Activator.CreateInstance(type);
            var lengths = ArrayLengths(type);
            int n = seed;
            foreach (var field in Fields(type))
            {
                if (field.FieldType == typeof(object)) continue;
                if (field.FieldType.IsArray)
                {
                    var array = Array.CreateInstance(field.FieldType.GetElementType(), lengths[field.Name]);
                    for (int i = 0; i < array.Length; i++) array.SetValue(Item(field.FieldType.GetElementType(), ++n, depth), i);
                    field.SetValue(value, array);
                }
                else
                {
                    field.SetValue(value, Item(field.FieldType, ++n, depth));
                }
            }
            return value;
        }

        private static object Item(Type type, int n, int depth)
        {
            if (type == typeof(string)) return "s" + n;
            if (type == typeof(uint)) return 1u;
            if (type == typeof(bool)) return true;
            if (type.IsEnum) return Enum.ToObject(type, 1 + n % 3);
            if (type.IsPrimitive) return Convert.ChangeType(1 + n % 100, type);
            if (type == typeof(Dictionary<string, int>)) return new Dictionary<string, int> { { "a" + n, n }, { "b" + n, n + 1 } };
            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))
            {
                var list = (IList)Activator.CreateInstance(type);
                if (depth > 0)
                {
                    list.Add(Item(type.GetGenericArguments()[0], n, depth - 1));
                    list.Add(Item(type.GetGenericArguments()[0], n + 1, depth - 1));
                }
                return list;
            }
            return depth > -3 ? Fill(type, n * 7, depth - 1) : null;
        }

        private static readonly Dictionary<Type, Dictionary<string, int>> _ArrayLengths = new Dictionary<Type, Dictionary<string, int>>();

        private static Dictionary<string, int> ArrayLengths(Type type)
        {
            Dictionary<string, int> lengths;
            if (_ArrayLengths.TryGetValue(type, out lengths)) return lengths;
            lengths = Fields(type).Where(f => f.FieldType.IsArray).ToDictionary(f => f.Name, f => 0);
            foreach (bool isServer in new[] { true, false })
            {
                var empty = (IStructure)Activator.CreateInstance(type);
                var read = Read(Write(empty, isServer), isServer, (IStructure)Activator.CreateInstance(type));
                foreach (var field in Fields(type).Where(f => f.FieldType.IsArray))
                {
                    var array = (Array)field.GetValue(read);
                    if (array != null) lengths[field.Name] = Math.Max(lengths[field.Name], array.Length);
                }
            }
            return _ArrayLengths[type] = lengths;
        }

        /// <summary>
        /// Whether a equals one of the candidates, field by field, down through lists and nested
        /// records, where each value may match a different candidate; a null list equals an empty
        /// one.
        /// </summary>
        public static bool Same(object a, params object[] candidates)
        {
            if (a is IList || candidates.Any(c => c is IList))
            {
                var x = (IList)a ?? new object[0];
                var ys = candidates.Select(c => (IList)c ?? new object[0]).Where(y => y.Count == x.Count).ToArray();
                return ys.Length > 0 && Enumerable.Range(0, x.Count).All(i => Same(x[i], ys.Select(y => y[i]).ToArray()));
            }
            if (a == null) return candidates.Contains(null);
            candidates = candidates.Where(c => c != null && c.GetType() == a.GetType()).ToArray();
            if (a is IStructure)
            {
                return candidates.Length > 0 && Fields(a.GetType()).All(f => Same(f.GetValue(a), candidates.Select(f.GetValue).ToArray()));
            }
            if (a is IDictionary)
            {
                var x = (IDictionary)a;
                return candidates.Cast<IDictionary>().Any(y => x.Count == y.Count && x.Keys.Cast<object>().All(k => y.Contains(k) && Equals(x[k], y[k])));
            }
            return candidates.Contains(a);
        }
    }
}
