// Stand-in for the DTM Common Component's namespace Fdt.Dtm.CommonComponent.Contract.Topology. The
// project's files name it only in using directives and use none of its types, so it holds just this
// empty internal class that makes the namespace exist.
namespace Fdt.Dtm.CommonComponent.Contract.Topology
{
    internal static class NamespaceAnchor
    {
    }
}
