// Stand-in for Jigfdt.Fdt100.IFdtChannelScan of the FDT 1.2 COM interop assembly Jigfdt: the channel interface scanning the bus for devices.
namespace Jigfdt.Fdt100
{
    public interface IFdtChannelScan
    {
        bool CancelAction(string invokeId);
        bool ScanRequest(string invokeId, string request);
    }
}
