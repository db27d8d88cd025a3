// Stand-in for SydaRio.DtmManager.Communication.ChildScanningBase of the outside DTM framework: the base of the bus scan
// of a communication DTM's channels.

using Fdt;
using Fdt.Dtm;
using Fdt.Dtm.CommonComponent.Contract.Communication;
using Fdt.Dtm.CommonComponent.Contract.DtmOperations;
using Fdt.Dtm.CommonComponent.Infrastructure.DtmOperations;

namespace SydaRio.DtmManager.Communication
{
    public abstract class ChildScanningBase
    {
        protected ChildScanningBase(DtmOperationService dtmOperation, DtmOperationExecutionType executionType)
        {
        }

        protected abstract void Scan(ManualDtmOperation<FdtList<DeviceScanInfo>> operation, DtmOperationCancellationToken cancellationToken,
                                     string channelId, ScanRequest request, ProgressCallback<FdtList<DeviceScanInfo>> progressCallBack);
    }
}
