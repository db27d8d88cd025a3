// Stand-in for Fdt.Communication.AbortCallback of the FDT 2 standard: how a channel tells the DTM
// that connected through it that its communication link was aborted.
namespace Fdt.Communication
{
    public delegate void AbortCallback(AbortMessage abortMessage);
}
