/*
 * Request with no payload of its own; its constructor only passes the invoke id to RequestBase.
 */
using SydaRio.DtmManager.DtmUiMessages;
using System;
using System.Runtime.Serialization;

namespace Solreria.LordaRia.Dtm.Shared.DtmUiMessages
{
    [DataContract]
    public class GetNetworkSettingsInfoRequest : RequestBase
    {
        public GetNetworkSettingsInfoRequest(Guid invokeId) : base(invokeId)
        {
        }
    }
}
