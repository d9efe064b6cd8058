// Types and namespaces that the records name only in their using lines. Nothing calls a member
// of any of them.

namespace Gibbed.Cryptic.FileFormats
{
    public class StaticDefineReference
    {
    }
}

namespace Gibbed.Cryptic.FileFormats.Serialization
{
    public class Structure
    {
    }

    public class StructInfo
    {
    }

    public enum StructInfoFieldFlags
    {
    }

    public enum StructInfoMemberFlags
    {
    }
}

namespace Gibbed.Cryptic.FileFormats.Serialization.Binding
{
}

namespace Gibbed.Cryptic.FileFormats.Serialization.Serializers
{
}

namespace Gibbed.Cryptic.FileFormats.Packets
{
}

namespace Gibbed.Cryptic.FileFormats.Structures
{
}

namespace Gibbed.StarTrekOnline.FileFormats.Serialization.Polymorphics
{
}

namespace Gibbed.StarTrekOnline.Serialization.Polymorphics
{
}
