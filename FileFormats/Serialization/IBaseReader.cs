/*
 * ValueReader implements this read side for both FileReader and PacketReader. Each read consumes
 * exactly what the matching FileWriter call produced. The two readers differ only in how a nested
 * record's body is decoded.
 */
using System;
using System.Collections.Generic;

namespace Gibbed.Cryptic.FileFormats.Serialization
{
    /// <summary>
    /// The values that the file form and the packet form read alike. The state argument is the
    /// caller's own and changes nothing in how a value is read.
    /// </summary>
    public interface IBaseReader
    {
        bool IsServer { get; }
        bool IsClient { get; }

        byte ReadValueByte(object state = null);
        short ReadValueInt16(object state = null);
        int ReadValueInt32(object state = null);
        long ReadValueInt64(object state = null);
        float ReadValueFloat(object state = null);
        string ReadValueString(object state = null);
        string ReadValueReference(object state = null);
        string ReadValueCurrentFile(object state = null);
        bool ReadValueBooleanFlag(object state = null);
        /// <summary>
        /// bits holds the width in its high 16 bits, and the result is masked to that width.
        /// </summary>
        uint ReadValueBit(int bits, object state = null);
        T ReadValueBitEnum<T>(int bits, object state = null) where T : struct, Enum;
        T ReadValueInt32Enum<T>(object state = null) where T : struct, Enum;
        T ReadValueStructure<T>(bool isReference = false, object state = null) where T : IStructure, new();
        /// <summary>
        /// validTypes must be in the same order the writer used, since only the index into it is
        /// stored.
        /// </summary>
        object ReadValuePolymorph(Type[] validTypes, bool isReference, object state = null);
        Dictionary<string, int> ReadValueStashTable(object state = null);

        /// <summary>
        /// Arrays carry no count in the stream, so count must match what was written.
        /// </summary>
        float[] ReadArrayFloat(int count, object state = null);
        int[] ReadArrayInt32(int count, object state = null);
        float[] ReadArrayQUATPYR(int count, object state = null);
        float[] ReadArrayMATPYR(int count, object state = null);

        /// <summary>
        /// Lists read their own count: -1 gives null, and a count above maxCount throws
        /// FormatException.
        /// </summary>
        List<float> ReadListFloat(int maxCount, object state = null);
        List<int> ReadListInt32(int maxCount, object state = null);
        List<T> ReadListInt32Enum<T>(int maxCount, object state = null) where T : struct, Enum;
        List<string> ReadListString(int maxCount, object state = null);
        List<T> ReadListStructure<T>(int maxCount, object state = null) where T : IStructure, new();
    }
}
