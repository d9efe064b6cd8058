namespace Gibbed.Cryptic.FileFormats.Serialization
{
    /// <summary>
    /// Reads the packet form: the values of the file form, and the flags and field indexes
    /// between them. Nested records come in their own packet form.
    /// </summary>
    public interface IPacketReader : IBaseReader
    {
        bool ReadNativeBoolean();
        int ReadNativeInt32Packed();
    }
}
