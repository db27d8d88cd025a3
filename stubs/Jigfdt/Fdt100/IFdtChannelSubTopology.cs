// Stand-in for Jigfdt.Fdt100.IFdtChannelSubTopology of the FDT 1.2 COM interop assembly Jigfdt: the channel interface managing the DTMs linked below it.
namespace Jigfdt.Fdt100
{
    public interface IFdtChannelSubTopology
    {
        void OnAddChild(string childsystemTag);
        void OnRemoveChild(string childsystemTag);
        bool ScanRequest(string invokeId);
        bool ValidateAddChild(string childsystemTag);
        bool ValidateRemoveChild(string childsystemTag);
    }
}
