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
        protected NetworkInfoValidationBase(DeviceModelBase deviceModel, DtmOperationExecutionType executionType)
        {
        }

        protected abstract void ValidateNetworkInfo(ManualDtmOperation<bool> operation, DtmOperationCancellationToken token,
                                                    ProgressCallback progressCallback, NetworkDataInfo networkDataInfo);
    }
}
