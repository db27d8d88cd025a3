/*
 * Creates the communication object for each channel of this device. For every channel id it builds
 * a new MnCommServicesChannelCommunication that runs synchronously and works on the same device
 * model. The model's DTM operation runner is passed to the base class.
 */
using Fdt.Dtm.CommonComponent.Contract.DtmOperations;
using Fdt.Dtm.CommonComponent.Infrastructure.DtmOperations;
using SydaRio.DtmManager.Communication;


namespace Solreria.LordaRia.Dtm.Communication
{
    internal class ChildCommunication : ChildCommunicationBase
    {
        private readonly DeviceModel _deviceModel;

        public ChildCommunication(DeviceModel deviceModel)
            : base(deviceModel.DtmComponent.DtmOperation)
        {
            _deviceModel = deviceModel;
        }

        protected override ChannelCommunication CreateChannelCommunication(string channelId)
        {
            return new MnCommServicesChannelCommunication(channelId, DtmOperationExecutionType.Sync, _deviceModel);
        }
    }
}
