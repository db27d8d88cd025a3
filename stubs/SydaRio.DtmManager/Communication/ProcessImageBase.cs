// Stand-in for SydaRio.DtmManager.Communication.ProcessImageBase of the outside DTM framework: the base of the process image
// a master DTM reads and sets.

using Fdt;
using Fdt.Dtm.CommonComponent.Contract.DtmOperations;
using Fdt.Dtm.CommonComponent.Infrastructure.DtmOperations;
using Fdt.Dtm.ProcessImage;
using SydaRio.DtmManager.FdtIntegration;

namespace SydaRio.DtmManager.Communication
{
    public abstract class ProcessImageBase
    {
        protected ProcessImageBase(DeviceModelBase deviceModel, DtmOperationExecutionType executionType)
        {
        }

        protected abstract void GetProcessImageInfo(ManualDtmOperation<ProcessImageInfo> operation, string masterId,
                                                    DtmOperationCancellationToken cancellationToken, ProgressCallback progressCallback);

        protected abstract void SetProcessImageInfo(ManualDtmOperation operation, string masterId, ProcessImageInfo processImageDescription,
                                                    DtmOperationCancellationToken cancellationToken, ProgressCallback progressCallback);
    }
}
