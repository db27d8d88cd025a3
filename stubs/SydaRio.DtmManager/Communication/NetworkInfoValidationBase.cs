// Stand-in for SydaRio.DtmManager.Communication.NetworkInfoValidationBase of the outside DTM framework: the base of the
// check whether network data handed to a DTM is valid.

using Fdt;
using Fdt.Dtm.CommonComponent.Contract.DtmOperations;
using Fdt.Dtm.CommonComponent.Infrastructure.DtmOperations;
using Fdt.Dtm.Network;
using SydaRio.DtmManager.FdtIntegration;

namespace SydaRio.DtmManager.Communication
{
    public abstract class NetworkInfoValidationBase
    {
        private readonly DeviceModelBase _deviceModel;
        private readonly DtmOperationExecutionType _executionType;

        protected NetworkInfoValidationBase(DeviceModelBase deviceModel, DtmOperationExecutionType executionType)
        {
            _deviceModel = deviceModel;
            _executionType = executionType;
        }

        public ManualDtmOperation<bool> BeginValidateNetworkInfo(NetworkDataInfo networkDataInfo, ProgressCallback progress)
        {
            return OperationRunner.Run(_deviceModel.DtmComponent.DtmOperation, _executionType, new ManualDtmOperation<bool>(),
                                       op => ValidateNetworkInfo(op, op.CancellationToken, progress, networkDataInfo));
        }

        protected abstract void ValidateNetworkInfo(ManualDtmOperation<bool> operation, DtmOperationCancellationToken token,
                                                    ProgressCallback progressCallback, NetworkDataInfo networkDataInfo);
    }
}
