// Stand-in for the jabber-net library (part of the project's stubs/).
// The project's files import these jabber-net namespaces but call nothing in them; each holds
// only this marker so that the namespace exists.
namespace jabber.protocol.iq
{
    internal static class NamespaceMarker
    {
    }
}

namespace jabber.protocol.x
{
    internal static class NamespaceMarker
    {
    }
}
