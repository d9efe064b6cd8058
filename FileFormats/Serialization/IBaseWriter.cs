/*
 * Reports which side, server or client, a writer was built for.
 */
namespace Gibbed.Cryptic.FileFormats.Serialization
{
    public interface IBaseWriter
    {
        bool IsServer { get; }
        bool IsClient { get; }
    }
}
