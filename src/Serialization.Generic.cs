using Gibbed.Cryptic.FileFormats;
using Gibbed.Cryptic.FileFormats.Serialization;

namespace Gibbed.StarTrekOnline.Serialization
{
    using StructureBase = Gibbed.Cryptic.FileFormats.Serialization.Structure;
}
