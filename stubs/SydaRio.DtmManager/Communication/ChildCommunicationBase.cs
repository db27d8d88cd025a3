// Stand-in for SydaRio.DtmManager.Communication.ChildCommunicationBase of the outside DTM framework: the channels of a
// communication DTM, created by channel id the first time the frame asks for one and kept after.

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

        /// <summary>The communication of the channel with the id, which the frame hands to the channel's children.</summary>
        public ChannelCommunication GetChannelCommunication(string channelId)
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
