/*
 * Encodes record values onto a stream in the order and layout that ValueReader decodes them, so a
 * record written here by Serialize is rebuilt by Deserialize on a FileReader over the same bytes.
 * Each value goes to a BinaryWriter, little-endian. Strings, lists and stash tables lead with an
 * Int32 count, where -1 means null. Fixed arrays carry no count, so both sides must pass the same
 * count. Nested records and polymorphs call back into the record's own Serialize with this writer,
 * so a whole record tree shares one output stream.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Gibbed.Cryptic.FileFormats.Serialization
{
    /// <summary>
    /// Writes records in the file form to a stream, as a server or as a client, in the layout
    /// that ValueReader reads.
    /// </summary>
    public class FileWriter : IFileWriter
    {
        private readonly BinaryWriter _Output;
        private readonly bool _IsServer;

        public FileWriter(Stream output, bool isServer)
        {
            if (output == null) throw new ArgumentNullException("output");
            // Strings do not go through BinaryWriter's Write(string), which would use a 7-bit
            // length prefix. They go through WriteValueString and its Int32 byte count.
            this._Output = new BinaryWriter(output, Encoding.UTF8);
            // Kept only to answer IsServer and IsClient; no write in this class depends on it.
            this._IsServer = isServer;
        }

        public bool IsServer { get { return this._IsServer; } }
        public bool IsClient { get { return this._IsServer == false; } }

        public void WriteValueByte(byte value, object state = null) { this._Output.Write(value); }
        public void WriteValueInt16(short value, object state = null) { this._Output.Write(value); }
        public void WriteValueInt32(int value, object state = null) { this._Output.Write(value); }
        public void WriteValueInt64(long value, object state = null) { this._Output.Write(value); }
        public void WriteValueFloat(float value, object state = null) { this._Output.Write(value); }

        public void WriteValueString(string value, object state = null)
        {
            if (value == null)
            {
                // A length of -1 marks null, and ReadValueString turns it back into null. An empty
                // string is written as length 0 and reads back as empty.
                this._Output.Write(-1);
                return;
            }

            byte[] bytes = Encoding.UTF8.GetBytes(value);
            // The prefix counts UTF-8 bytes, not characters: "é" is written as 2, then its two
            // bytes.
            this._Output.Write(bytes.Length);
            this._Output.Write(bytes);
        }

        public void WriteValueReference(string value, object state = null) { this.WriteValueString(value, state); }
        public void WriteValueCurrentFile(string value, object state = null) { this.WriteValueString(value, state); }
        public void WriteValueBooleanFlag(bool value, object state = null) { this._Output.Write(value ? (byte)1 : (byte)0); }

        public void WriteValueBit(uint value, int bits, object state = null)
        {
            // Only the width in the high 16 bits of bits matters here; the offset half is ignored.
            // For bits 0x000C0003 the width is 12 and the mask is 0xFFF, so two bytes go out, low
            // byte first. A width of 0 writes nothing.
            int width = bits >> 16;
            value &= ValueReader.BitMask(width);
            for (int i = 0; i < (width + 7) / 8; i++)
            {
                this._Output.Write((byte)(value >> (8 * i)));
            }
        }

        public void WriteValueBitEnum<T>(T value, int bits, object state = null) where T : struct, Enum
        {
            // The enum goes through int to uint unchecked, so -1 at width 3 keeps its low bits and
            // is written as 0x07.
            this.WriteValueBit((uint)Convert.ToInt32(value), bits, state);
        }

        public void WriteValueInt32Enum<T>(T value, object state = null) where T : struct, Enum
        {
            this._Output.Write(Convert.ToInt32(value));
        }

        /// <summary>
        /// A reference record gets a presence flag and may be null; a plain one is inline, and a
        /// null one is written as a new record.
        /// </summary>
        public void WriteValueStructure<T>(T value, bool isReference = false, object state = null) where T : IStructure, new()
        {
            if (isReference == true)
            {
                this.WriteValueBooleanFlag(value != null);
                if (value == null) return;
            }

            (value ?? new T()).Serialize(this, null);
        }

        public void WriteValuePolymorph(object value, Type[] validTypes, bool isReference, object state = null)
        {
            if (isReference == true)
            {
                this.WriteValueBooleanFlag(value != null);
                if (value == null) return;
            }

            // The type must be listed exactly, because Array.IndexOf compares the runtime type.
            // With validTypes {A, B}, a B writes index 1. A subclass of B, or a null plain
            // polymorph, gives -1 and throws before the index is written.
            int index = value == null ? -1 : Array.IndexOf(validTypes, value.GetType());
            if (index < 0) throw new ArgumentException("value is not of a valid type", "value");
            this._Output.Write(index);
            ((IStructure)value).Serialize(this, null);
        }

        public void WriteValueStashTable(Dictionary<string, int> value, object state = null)
        {
            if (value == null)
            {
                this._Output.Write(-1);
                return;
            }

            this._Output.Write(value.Count);
            // Entries go out in the dictionary's enumeration order, each as a length-prefixed key
            // then an Int32. The reader's Add never meets a duplicate key, since the dictionary
            // holds each key once.
            foreach (var entry in value)
            {
                this.WriteValueString(entry.Key);
                this._Output.Write(entry.Value);
            }
        }

        public void WriteArrayFloat(float[] value, int count, object state = null) { this.WriteArray(value, count, this._Output.Write); }
        public void WriteArrayInt32(int[] value, int count, object state = null) { this.WriteArray(value, count, this._Output.Write); }
        public void WriteArrayQUATPYR(float[] value, int count, object state = null) { this.WriteArray(value, count, this._Output.Write); }
        public void WriteArrayMATPYR(float[] value, int count, object state = null) { this.WriteArray(value, count, this._Output.Write); }

        /// <summary>
        /// An array is exactly count items; a null one is written as count zeros.
        /// </summary>
        private void WriteArray<TValue>(TValue[] value, int count, Action<TValue> write)
        {
            // No count is written, so the reader must be given the same count. A mismatched array
            // throws before any item is written.
            if (value != null && value.Length != count) throw new ArgumentException("array must have " + count + " items", "value");
            for (int i = 0; i < count; i++)
            {
                write(value == null ? default(TValue) : value[i]);
            }
        }

        public void WriteListFloat(List<float> value, int maxCount, object state = null) { this.WriteList(value, maxCount, this._Output.Write); }
        public void WriteListInt32(List<int> value, int maxCount, object state = null) { this.WriteList(value, maxCount, this._Output.Write); }

        public void WriteListInt32Enum<T>(List<T> value, int maxCount, object state = null) where T : struct, Enum
        {
            this.WriteList(value, maxCount, v => this.WriteValueInt32Enum(v));
        }

        public void WriteListString(List<string> value, int maxCount, object state = null)
        {
            this.WriteList(value, maxCount, v => this.WriteValueString(v));
        }

        public void WriteListStructure<T>(List<T> value, int maxCount, object state = null) where T : IStructure, new()
        {
            // Items go as plain records with no presence flag, so a null item is written as a new
            // record.
            this.WriteList(value, maxCount, v => this.WriteValueStructure(v));
        }

        private void WriteList<TValue>(List<TValue> value, int maxCount, Action<TValue> write)
        {
            if (value == null)
            {
                this._Output.Write(-1);
                return;
            }

            // Checked before the count goes out, so a rejected list leaves nothing in the stream.
            // With maxCount 3, a list of 3 passes and a list of 4 throws; ReadList makes the same
            // check.
            if (value.Count > maxCount) throw new ArgumentException("list has more than " + maxCount + " items", "value");
            this._Output.Write(value.Count);
            foreach (var item in value)
            {
                write(item);
            }
        }
    }
}
