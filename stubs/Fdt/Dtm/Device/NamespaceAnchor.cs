// Stand-in for the FDT 2 standard's namespace Fdt.Dtm.Device. The project's files name it only in using
// directives and use none of its types, so it holds just this empty internal class that makes the
// namespace exist.
namespace Fdt.Dtm.Device
{
    internal static class NamespaceAnchor
    {
    }
}
