using System.IO;

namespace Gibbed.Cryptic.FileFormats.Serialization
{
    /// <summary>
    /// Reads records in the packet form from bytes, as a server or as a client. A flag is one
    /// byte (0 or 1), and a packed int is 7 bits a byte, low bits first, with the high bit set
    /// on every byte but the last.
    /// </summary>
    public class PacketReader : ValueReader, IPacketReader
    {
        public PacketReader(byte[] data, bool isServer)
            : base(new MemoryStream(data, false), isServer)
        {
        }

        public bool ReadNativeBoolean()
        {
            return this.ReadValueBooleanFlag();
        }

        public int ReadNativeInt32Packed()
        {
            return this.Input.Read7BitEncodedInt();
        }

        protected override void ReadBody(IStructure value)
        {
            value.Deserialize(this, null);
        }
    }
}
