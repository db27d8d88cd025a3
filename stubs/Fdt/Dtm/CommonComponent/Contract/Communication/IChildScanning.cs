// Stand-in for the child scanning contract of the DTM Common Component
// (namespace Fdt.Dtm.CommonComponent.Contract.Communication): scans a channel for connected devices.
using Fdt.Dtm.CommonComponent.Infrastructure.DtmOperations;
using Fdt.Dtm.Network;

namespace Fdt.Dtm.CommonComponent.Contract.Communication
{
    public interface IChildScanning
    {
        ManualDtmOperation<FdtList<DeviceScanInfo>> BeginScan(string channelId, ScanRequest request, ProgressCallback<FdtList<DeviceScanInfo>> progress);
    }
}
