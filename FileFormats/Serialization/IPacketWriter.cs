namespace Gibbed.Cryptic.FileFormats.Serialization
{
    /// <summary>
    /// Records take it as a parameter only; none of them writes packets.
    /// </summary>
    public interface IPacketWriter
    {
    }
}
