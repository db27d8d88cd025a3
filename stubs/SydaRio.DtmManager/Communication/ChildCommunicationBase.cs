// Stand-in for SydaRio.DtmManager.Communication.ChildCommunicationBase of the outside DTM framework: the channels of a
// communication DTM by channel id; each channel is created once when it is first asked for.

using System.Collections.Generic;
using Fdt.Dtm.CommonComponent.Infrastructure.DtmOperations;

namespace SydaRio.DtmManager.Communication
{
    public abstract class ChildCommunicationBase
    {
        private readonly Dictionary<string, ChannelCommunication> _channels = new Dictionary<string, ChannelCommunication>();

        protected ChildCommunicationBase(DtmOperationService dtmOperation)
        {
            DtmOperation = dtmOperation;
        }

        protected DtmOperationService DtmOperation { get; private set; }

        public ChannelCommunication GetChannel(string channelId)
        {
            lock (_channels)
            {
                ChannelCommunication channel;
                if (!_channels.TryGetValue(channelId, out channel))
                {
                    channel = CreateChannelCommunication(channelId);
                    _channels.Add(channelId, channel);
                }

                return channel;
            }
        }

        protected abstract ChannelCommunication CreateChannelCommunication(string channelId);
    }
}
