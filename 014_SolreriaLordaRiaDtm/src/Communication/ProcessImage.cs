/*
 * Declares process image support for the device with asynchronous execution. Reading and writing
 * the process image information both fail: each call completes its operation with a
 * NotImplementedException and ignores the master id, description, token and progress callback.
 */
using System;
using Fdt;
using Fdt.Dtm.CommonComponent.Contract.DtmOperations;
using Fdt.Dtm.CommonComponent.Infrastructure.DtmOperations;
using Fdt.Dtm.Network;
using Fdt.Dtm.ProcessImage;
using SydaRio.DtmManager.Communication;
using SydaRio.DtmManager.FdtIntegration;


namespace Solreria.LordaRia.Dtm.Communication
{
    public class ProcessImage : ProcessImageBase
    {
        public ProcessImage(DeviceModelBase deviceModel)
            : base(deviceModel, DtmOperationExecutionType.Async)
        {
        }

        protected override void GetProcessImageInfo(ManualDtmOperation<ProcessImageInfo> operation, string masterId,
                                                    DtmOperationCancellationToken cancellationToken, ProgressCallback progressCallback)
        {
            // No process image information is ever returned, so callers always receive the
            // failure.
            operation.SetException(new NotImplementedException());
        }

        protected override void SetProcessImageInfo(ManualDtmOperation operation, string masterId,
                                                    ProcessImageInfo processImageDescription,
                                                    DtmOperationCancellationToken cancellationToken, ProgressCallback progressCallback)
        {
            // The supplied description is never read or stored.
            operation.SetException(new NotImplementedException());
        }
    }
}
