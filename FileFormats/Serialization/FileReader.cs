using System.IO;

namespace Gibbed.Cryptic.FileFormats.Serialization
{
    /// <summary>
    /// Reads records in the file form from a stream, as a server or as a client.
    /// </summary>
    public class FileReader : ValueReader, IFileReader
    {
        public FileReader(Stream input, bool isServer)
            : base(input, isServer)
        {
        }

        protected override void ReadBody(IStructure value)
        {
            value.Deserialize(this, null);
        }
    }
}
