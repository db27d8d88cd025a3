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
        private readonly DeviceModelBase _deviceModel;
        private readonly DtmOperationExecutionType _executionType;

        protected ProcessImageBase(DeviceModelBase deviceModel, DtmOperationExecutionType executionType)
        {
            _deviceModel = deviceModel;
            _executionType = executionType;
        }

        public ManualDtmOperation<ProcessImageInfo> BeginGetProcessImageInfo(string masterId, ProgressCallback progress)
        {
            return OperationRunner.Run(_deviceModel.DtmComponent.DtmOperation, _executionType, new ManualDtmOperation<ProcessImageInfo>(),
                                       op => GetProcessImageInfo(op, masterId, op.CancellationToken, progress));
        }

        public ManualDtmOperation BeginSetProcessImageInfo(string masterId, ProcessImageInfo processImageDescription, ProgressCallback progress)
        {
            return OperationRunner.Run(_deviceModel.DtmComponent.DtmOperation, _executionType, new ManualDtmOperation(),
                                       op => SetProcessImageInfo(op, masterId, processImageDescription, op.CancellationToken, progress));
        }

        protected abstract void GetProcessImageInfo(ManualDtmOperation<ProcessImageInfo> operation, string masterId,
                                                    DtmOperationCancellationToken cancellationToken, ProgressCallback progressCallback);

        protected abstract void SetProcessImageInfo(ManualDtmOperation operation, string masterId, ProcessImageInfo processImageDescription,
                                                    DtmOperationCancellationToken cancellationToken, ProgressCallback progressCallback);
    }
}
