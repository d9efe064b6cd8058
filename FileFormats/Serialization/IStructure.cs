using System;
using System.Runtime.Serialization;

namespace Gibbed.Cryptic.FileFormats.Serialization
{
    /// <summary>
    /// The base of every record. As it stands it is a record with no fields: the file form writes
    /// and reads nothing, and a packet may carry no field. Records override these with their own
    /// layouts. Writing packets is not supported.
    /// </summary>
    [DataContract]
    public abstract class IStructure
    {
        public virtual void Serialize(IFileWriter writer, object state)
        {
            if (writer == null) throw new ArgumentNullException("writer");
        }

        public virtual void Deserialize(IFileReader reader, object state)
        {
            if (reader == null) throw new ArgumentNullException("reader");
        }

        public virtual void Serialize(IPacketWriter writer, object state)
        {
            throw new NotSupportedException();
        }

        public virtual void Deserialize(IPacketReader reader, object state)
        {
            if (reader == null) throw new ArgumentNullException("reader");
            if (reader.ReadNativeBoolean() == true) throw new FormatException();
            if (reader.ReadNativeBoolean() == true) throw new FormatException("invalid field index");
        }
    }
}
