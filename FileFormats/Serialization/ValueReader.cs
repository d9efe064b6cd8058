using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Gibbed.Cryptic.FileFormats.Serialization
{
    /// <summary>
    /// Reads the values that the file form and the packet form share, little-endian, from a
    /// stream. The layout of each kind of value is described in the README; the file and packet
    /// readers differ only in how a nested record is laid out.
    /// </summary>
    public abstract class ValueReader : IBaseReader
    {
        private readonly BinaryReader _Input;
        private readonly bool _IsServer;

        protected ValueReader(Stream input, bool isServer)
        {
            if (input == null) throw new ArgumentNullException("input");
            this._Input = new BinaryReader(input, Encoding.UTF8);
            this._IsServer = isServer;
        }

        public bool IsServer { get { return this._IsServer; } }
        public bool IsClient { get { return this._IsServer == false; } }

        protected BinaryReader Input { get { return this._Input; } }

        /// <summary>
        /// Reads a nested record into value, in the form this reader reads.
        /// </summary>
        protected abstract void ReadBody(IStructure value);

        public byte ReadValueByte(object state = null) { return this._Input.ReadByte(); }
        public short ReadValueInt16(object state = null) { return this._Input.ReadInt16(); }
        public int ReadValueInt32(object state = null) { return this._Input.ReadInt32(); }
        public long ReadValueInt64(object state = null) { return this._Input.ReadInt64(); }
        public float ReadValueFloat(object state = null) { return this._Input.ReadSingle(); }

        public string ReadValueString(object state = null)
        {
            int length = this._Input.ReadInt32();
            if (length < 0) return null;
            byte[] bytes = this._Input.ReadBytes(length);
            if (bytes.Length != length) throw new EndOfStreamException();
            return Encoding.UTF8.GetString(bytes);
        }

        public string ReadValueReference(object state = null) { return this.ReadValueString(state); }
        public string ReadValueCurrentFile(object state = null) { return this.ReadValueString(state); }
        public bool ReadValueBooleanFlag(object state = null) { return this._Input.ReadByte() != 0; }

        /// <summary>
        /// bits carries the width in its high 16 bits and the offset in its low 16 bits. The value
        /// takes the fewest whole bytes that hold the width.
        /// </summary>
        public uint ReadValueBit(int bits, object state = null)
        {
            int width = bits >> 16;
            uint value = 0;
            for (int i = 0; i < (width + 7) / 8; i++)
            {
                value |= (uint)this._Input.ReadByte() << (8 * i);
            }
            return value & BitMask(width);
        }

        internal static uint BitMask(int width)
        {
            return width >= 32 ? uint.MaxValue : (1u << width) - 1;
        }

        public T ReadValueBitEnum<T>(int bits, object state = null) where T : struct, Enum
        {
            return (T)Enum.ToObject(typeof(T), this.ReadValueBit(bits, state));
        }

        public T ReadValueInt32Enum<T>(object state = null) where T : struct, Enum
        {
            return (T)Enum.ToObject(typeof(T), this._Input.ReadInt32());
        }

        /// <summary>
        /// A reference record follows a presence flag and may be null; a plain one is inline.
        /// </summary>
        public T ReadValueStructure<T>(bool isReference = false, object state = null) where T : IStructure, new()
        {
            if (isReference == true && this.ReadValueBooleanFlag() == false) return null;
            var value = new T();
            this.ReadBody(value);
            return value;
        }

        /// <summary>
        /// The index of the value's type among validTypes comes before the record.
        /// </summary>
        public object ReadValuePolymorph(Type[] validTypes, bool isReference, object state = null)
        {
            if (isReference == true && this.ReadValueBooleanFlag() == false) return null;
            int index = this._Input.ReadInt32();
            if (index < 0 || index >= validTypes.Length) throw new FormatException("invalid polymorph type index");
            var value = (IStructure)Activator.CreateInstance(validTypes[index]);
            this.ReadBody(value);
            return value;
        }

        public Dictionary<string, int> ReadValueStashTable(object state = null)
        {
            int count = this._Input.ReadInt32();
            if (count < 0) return null;
            var table = new Dictionary<string, int>();
            for (int i = 0; i < count; i++)
            {
                string key = this.ReadValueString();
                table.Add(key, this._Input.ReadInt32());
            }
            return table;
        }

        public float[] ReadArrayFloat(int count, object state = null) { return this.ReadArray(count, this._Input.ReadSingle); }
        public int[] ReadArrayInt32(int count, object state = null) { return this.ReadArray(count, this._Input.ReadInt32); }
        public float[] ReadArrayQUATPYR(int count, object state = null) { return this.ReadArray(count, this._Input.ReadSingle); }
        public float[] ReadArrayMATPYR(int count, object state = null) { return this.ReadArray(count, this._Input.ReadSingle); }

        private TValue[] ReadArray<TValue>(int count, Func<TValue> read)
        {
            var values = new TValue[count];
            for (int i = 0; i < count; i++)
            {
                values[i] = read();
            }
            return values;
        }

        public List<float> ReadListFloat(int maxCount, object state = null) { return this.ReadList(maxCount, this._Input.ReadSingle); }
        public List<int> ReadListInt32(int maxCount, object state = null) { return this.ReadList(maxCount, this._Input.ReadInt32); }

        public List<T> ReadListInt32Enum<T>(int maxCount, object state = null) where T : struct, Enum
        {
            return this.ReadList(maxCount, () => this.ReadValueInt32Enum<T>());
        }

        public List<string> ReadListString(int maxCount, object state = null)
        {
            return this.ReadList(maxCount, () => this.ReadValueString());
        }

        public List<T> ReadListStructure<T>(int maxCount, object state = null) where T : IStructure, new()
        {
            return this.ReadList(maxCount, () => this.ReadValueStructure<T>());
        }

        /// <summary>
        /// A list is its count, then its items; a count of -1 is a null list, and a count over
        /// maxCount is rejected.
        /// </summary>
        private List<TValue> ReadList<TValue>(int maxCount, Func<TValue> read)
        {
            int count = this._Input.ReadInt32();
            if (count < 0) return null;
            if (count > maxCount) throw new FormatException("list has more than " + maxCount + " items");
            var values = new List<TValue>();
            for (int i = 0; i < count; i++)
            {
                values.Add(read());
            }
            return values;
        }
    }
}
