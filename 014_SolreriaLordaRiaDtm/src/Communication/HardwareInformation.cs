/*
 * Exposes hardware information for the device with synchronous execution. Hardware scans are not
 * supported: every scan request ends in failure, whatever the protocol id, and no progress is
 * reported.
 */
using System;
using Fdt;
using Fdt.Dtm;
using Fdt.Dtm.CommonComponent.Contract.DtmOperations;
using Fdt.Dtm.CommonComponent.Infrastructure.DtmOperations;
using Fdt.Dtm.Hart;
using Fdt.Dtm.Network;
using SydaRio.DtmManager.FdtIntegration;


namespace Solreria.LordaRia.Dtm.Communication
{
    public class HardwareInformation : HardwareInformationBase
    {
        private readonly DeviceModelBase _deviceModel;

        public HardwareInformation(DeviceModelBase deviceModel)
            : base(deviceModel.DtmComponent.DtmOperation, DtmOperationExecutionType.Sync)
        {
            _deviceModel = deviceModel;
        }

        protected override void HardwareScan(ManualDtmOperation<DeviceScanInfo> operation,
                                             DtmOperationCancellationToken cancellationToken, Guid protocolId,
                                             ProgressCallback progress)
        {
            // The NotImplementedException is set on the operation rather than thrown, so callers
            // see a failed operation instead of an exception from this method.
            operation.SetException(new NotImplementedException());
        }
    }
}
