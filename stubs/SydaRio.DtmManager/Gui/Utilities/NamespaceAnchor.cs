// Stand-in for the outside DTM framework's namespace SydaRio.DtmManager.Gui.Utilities. The project's files name it only in
// using directives and use none of its types, so it holds just this empty internal class that makes
// the namespace exist.
namespace SydaRio.DtmManager.Gui.Utilities
{
    internal static class NamespaceAnchor
    {
    }
}
