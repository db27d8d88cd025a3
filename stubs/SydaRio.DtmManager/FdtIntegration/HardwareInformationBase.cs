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
        protected HardwareInformationBase(DtmOperationService dtmOperation, DtmOperationExecutionType executionType)
        {
        }

        protected abstract void HardwareScan(ManualDtmOperation<DeviceScanInfo> operation, DtmOperationCancellationToken cancellationToken,
                                             Guid protocolId, ProgressCallback progress);
    }
}
