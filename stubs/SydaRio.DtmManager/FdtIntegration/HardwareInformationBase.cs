// Stand-in for SydaRio.DtmManager.FdtIntegration.HardwareInformationBase of the outside DTM framework: the base of the
// scan for the hardware a communication DTM itself runs on.

using System;
using Fdt;
using Fdt.Dtm;
using Fdt.Dtm.CommonComponent.Contract.DtmOperations;
using Fdt.Dtm.CommonComponent.Infrastructure.DtmOperations;

namespace SydaRio.DtmManager.FdtIntegration
{
    public abstract class HardwareInformationBase
    {
        private readonly DtmOperationService _dtmOperation;
        private readonly DtmOperationExecutionType _executionType;

        protected HardwareInformationBase(DtmOperationService dtmOperation, DtmOperationExecutionType executionType)
        {
            _dtmOperation = dtmOperation;
            _executionType = executionType;
        }

        public ManualDtmOperation<DeviceScanInfo> BeginHardwareScan(Guid protocolId, ProgressCallback progress)
        {
            return OperationRunner.Run(_dtmOperation, _executionType, new ManualDtmOperation<DeviceScanInfo>(),
                                       op => HardwareScan(op, op.CancellationToken, protocolId, progress));
        }

        protected abstract void HardwareScan(ManualDtmOperation<DeviceScanInfo> operation, DtmOperationCancellationToken cancellationToken,
                                             Guid protocolId, ProgressCallback progress);
    }
}
