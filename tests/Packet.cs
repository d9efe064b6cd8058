using System;
using System.IO;
using Gibbed.Cryptic.FileFormats.Serialization;

namespace Records.Tests
{
    /// <summary>
    /// Builds packet bytes: a false leading flag, then fields (a true flag, the packed index,
    /// the value in the file form's layout), then a false flag.
    /// </summary>
    internal sealed class Packet
    {
        private readonly MemoryStream _Data = new MemoryStream();
        private readonly FileWriter _Values;

        public Packet(bool leading = false)
        {
            this._Values = new FileWriter(this._Data, true);
            this.Flag(leading);
        }

        public Packet Flag(bool value)
        {
            this._Data.WriteByte(value ? (byte)1 : (byte)0);
            return this;
        }

        public Packet Field(int index, Action<FileWriter> value = null)
        {
            this.Flag(true);
            new BinaryWriter(this._Data).Write7BitEncodedInt(index);
            value?.Invoke(this._Values);
            return this;
        }

        /// <summary>
        /// A nested record that the packet sends with no fields.
        /// </summary>
        public Packet Empty()
        {
            return this.Flag(false).Flag(false);
        }

        public byte[] End()
        {
            this.Flag(false);
            return this._Data.ToArray();
        }

        public static T Apply<T>(T record, byte[] data, bool isServer = true) where T : IStructure
        {
            record.Deserialize(new PacketReader(data, isServer), null);
            return record;
        }
    }
}
