// Stand-in for StrangeIoC: namespaces the game imports without using anything from them. A namespace
// is only seen from another assembly when it holds a type, so each holds one internal marker.
namespace strange.framework.api
{
    internal static class NamespaceMarker { }
}

namespace strange.extensions.implicitBind
{
    internal static class NamespaceMarker { }
}

namespace strange.extensions.pool.api
{
    internal static class NamespaceMarker { }
}

namespace strange.extensions.command.api
{
    internal static class NamespaceMarker { }
}
