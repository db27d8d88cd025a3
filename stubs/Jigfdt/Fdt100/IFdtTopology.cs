// Stand-in for Jigfdt.Fdt100.IFdtTopology of the FDT 1.2 COM interop assembly Jigfdt: the frame application's topology interface.
namespace Jigfdt.Fdt100
{
    public interface IFdtTopology
    {
        string GetChildNodes(string systemTag, string channelPath);
        bool DeleteChild(string systemTag, string channelPath);
        object GetDtmForSystemTag(string systemTag);
        bool MoveChild(string systemTag, string channelPath);
        bool ReleaseDtmForSystemTag(string systemTag);
    }
}
