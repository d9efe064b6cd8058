/*
 * FileWriter implements this write side, and records' Serialize methods call it. Each call must
 * pair with the same read at the same point in Deserialize, with the same count, bits, maxCount or
 * validTypes. The stream carries no field names and no type tags other than a polymorph's index.
 */
using System;
using System.Collections.Generic;

namespace Gibbed.Cryptic.FileFormats.Serialization
{
    /// <summary>
    /// Writes the file form. Every call mirrors a read of IBaseReader; the state argument is the
    /// caller's own and changes nothing in how a value is written.
    /// </summary>
    public interface IFileWriter : IBaseWriter
    {
        void WriteValueByte(byte value, object state = null);
        void WriteValueInt16(short value, object state = null);
        void WriteValueInt32(int value, object state = null);
        void WriteValueInt64(long value, object state = null);
        void WriteValueFloat(float value, object state = null);
        void WriteValueString(string value, object state = null);
        void WriteValueReference(string value, object state = null);
        void WriteValueCurrentFile(string value, object state = null);
        void WriteValueBooleanFlag(bool value, object state = null);
        /// <summary>
        /// The width in the high 16 bits of bits decides how many whole bytes go out.
        /// </summary>
        void WriteValueBit(uint value, int bits, object state = null);
        void WriteValueBitEnum<T>(T value, int bits, object state = null) where T : struct, Enum;
        void WriteValueInt32Enum<T>(T value, object state = null) where T : struct, Enum;
        /// <summary>
        /// With isReference false there is no presence flag, so the matching read must also pass
        /// false.
        /// </summary>
        void WriteValueStructure<T>(T value, bool isReference = false, object state = null) where T : IStructure, new();
        void WriteValuePolymorph(object value, Type[] validTypes, bool isReference, object state = null);
        void WriteValueStashTable(Dictionary<string, int> value, object state = null);

        /// <summary>
        /// value must be null or exactly count items long.
        /// </summary>
        void WriteArrayFloat(float[] value, int count, object state = null);
        void WriteArrayInt32(int[] value, int count, object state = null);
        void WriteArrayQUATPYR(float[] value, int count, object state = null);
        void WriteArrayMATPYR(float[] value, int count, object state = null);

        /// <summary>
        /// FileWriter throws ArgumentException if value holds more than maxCount items; a null list
        /// is allowed.
        /// </summary>
        void WriteListFloat(List<float> value, int maxCount, object state = null);
        void WriteListInt32(List<int> value, int maxCount, object state = null);
        void WriteListInt32Enum<T>(List<T> value, int maxCount, object state = null) where T : struct, Enum;
        void WriteListString(List<string> value, int maxCount, object state = null);
        void WriteListStructure<T>(List<T> value, int maxCount, object state = null) where T : IStructure, new();
    }
}
