// Stand-in replacement for the vendor library SGLibrary, written from this project's call sites.
// These namespaces are only imported by the project; each needs one type to exist.

namespace SGLibrary
{
    internal static class NamespaceMarker { }
}

namespace SG.IO
{
    internal static class NamespaceMarker { }
}

namespace SGLibrary.Data
{
    internal static class NamespaceMarker { }
}

namespace SGLibrary.Reflection
{
    internal static class NamespaceMarker { }
}

namespace SGLibrary.Serialization
{
    internal static class NamespaceMarker { }
}

namespace SGLibrary.Framework.PropertyValueAnalysis
{
    internal static class NamespaceMarker { }
}
