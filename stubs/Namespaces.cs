// Stand-ins for namespaces of the maker's libraries that files import but take no type from
// (JALBETIX.IO.Xml in NetworkSettingsControl, JALBETIX.IO.FileFormatDefine in DocumentStorage,
// JALBETIX.Common in UpgradeForm, JALBETIX.PO.UIText in UpgradeForm, PacketDecoder and ProbeBase;
// JALBETIX.IO exists through JALBETIX.IO.USB), and the program's own JALBETIX.TR8500.BaseClass.Parameters
// in PacketDecoder. C# has no empty namespace declaration, so each holds an unused placeholder.

namespace JALBETIX.IO.Xml
{
    internal static class NamespacePlaceholder
    {
    }
}

namespace JALBETIX.IO.FileFormatDefine
{
    internal static class NamespacePlaceholder
    {
    }
}

namespace JALBETIX.Common
{
    internal static class NamespacePlaceholder
    {
    }
}

namespace JALBETIX.PO.UIText
{
    internal static class NamespacePlaceholder
    {
    }
}

namespace JALBETIX.TR8500.BaseClass.Parameters
{
    internal static class NamespacePlaceholder
    {
    }
}
