// Stand-in for SydaRio.DtmManager.ParameterExposure.OfflineUiMessageHandlerBase of the outside DTM framework: the message
// handler of a user interface that works on the offline dataset; applying changes hands every
// parameter group of the dataset to the frame to store.

using Fdt.Dtm;
using SydaRio.DtmManager.DtmUiMessages;
using SydaRio.DtmManager.FdtIntegration;
using SydaRio.DtmManager.Parameter;
using SydaRio.DtmManager.Parameter.Groups;

namespace SydaRio.DtmManager.ParameterExposure
{
    public abstract class OfflineUiMessageHandlerBase : UiMessageHandlerBase
    {
        protected OfflineUiMessageHandlerBase(DeviceModelBase deviceModel)
            : base(deviceModel)
        {
        }

        protected override DtmResponseMessage HandleApplyChangesRequest(ApplyChangesRequest applyChangesRequest)
        {
            foreach (IParameterGroup group in DeviceModel.OfflineDataset.GroupAccess.Groups)
            {
                DeviceModel.SaveAllParametersInGroup(group, OpenTransaction.Undefined);
            }

            return new ApplyChangesResponse();
        }
    }
}
