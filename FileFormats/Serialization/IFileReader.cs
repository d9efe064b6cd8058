namespace Gibbed.Cryptic.FileFormats.Serialization
{
    /// <summary>
    /// Reads the file form, in which nested records are laid out by their own file form.
    /// </summary>
    public interface IFileReader : IBaseReader
    {
    }
}
