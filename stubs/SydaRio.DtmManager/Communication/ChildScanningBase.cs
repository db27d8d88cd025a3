// Stand-in for SydaRio.DtmManager.Communication.ChildScanningBase of the outside DTM framework: the base of the bus scan
// of a communication DTM's channels, which the frame starts.

using Fdt;
using Fdt.Dtm;
using Fdt.Dtm.CommonComponent.Contract.Communication;
using Fdt.Dtm.CommonComponent.Contract.DtmOperations;
using Fdt.Dtm.CommonComponent.Infrastructure.DtmOperations;
using SydaRio.DtmManager.FdtIntegration;

namespace SydaRio.DtmManager.Communication
{
    public abstract class ChildScanningBase
    {
        private readonly DtmOperationService _dtmOperation;
        private readonly DtmOperationExecutionType _executionType;

        protected ChildScanningBase(DtmOperationService dtmOperation, DtmOperationExecutionType executionType)
        {
            _dtmOperation = dtmOperation;
            _executionType = executionType;
        }

        /// <summary>The frame scans a channel; the operation ends with the devices found.</summary>
        public ManualDtmOperation<FdtList<DeviceScanInfo>> BeginScan(string channelId, ScanRequest request)
        {
            return OperationRunner.Run(_dtmOperation, _executionType, new ManualDtmOperation<FdtList<DeviceScanInfo>>(),
                                       op => Scan(op, op.CancellationToken, channelId, request, (info, state) => { }));
        }

        protected abstract void Scan(ManualDtmOperation<FdtList<DeviceScanInfo>> operation, DtmOperationCancellationToken cancellationToken,
                                     string channelId, ScanRequest request, ProgressCallback<FdtList<DeviceScanInfo>> progressCallBack);
    }
}
