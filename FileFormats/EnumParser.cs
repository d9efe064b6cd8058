using System;
using System.Collections.Generic;

namespace Gibbed.Cryptic.FileFormats
{
    /// <summary>
    /// Turns enum values into the strings the XML form carries and back. A value with a name goes
    /// out by its name; a value with no name goes out as its number, so it still round-trips.
    /// </summary>
    public static class EnumParser<T>
        where T : struct, Enum
    {
        public static string ToStringValue(T value)
        {
            return value.ToString();
        }

        public static T FromStringValue(string value)
        {
            return (T)Enum.Parse(typeof(T), value);
        }

        public static List<string> ToStringList(List<T> values)
        {
            return values == null ? null : values.ConvertAll(ToStringValue);
        }

        public static List<T> FromStringList(List<string> values)
        {
            return values == null ? null : values.ConvertAll(FromStringValue);
        }
    }
}
