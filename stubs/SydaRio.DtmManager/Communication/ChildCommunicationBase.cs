// Stand-in for SydaRio.DtmManager.Communication.ChildCommunicationBase of the outside DTM framework: the channels of a
// communication DTM, created by channel id.

using Fdt.Dtm.CommonComponent.Infrastructure.DtmOperations;

namespace SydaRio.DtmManager.Communication
{
    public abstract class ChildCommunicationBase
    {
        protected ChildCommunicationBase(DtmOperationService dtmOperation)
        {
            DtmOperation = dtmOperation;
        }

        protected DtmOperationService DtmOperation { get; private set; }

        protected abstract ChannelCommunication CreateChannelCommunication(string channelId);
    }
}
