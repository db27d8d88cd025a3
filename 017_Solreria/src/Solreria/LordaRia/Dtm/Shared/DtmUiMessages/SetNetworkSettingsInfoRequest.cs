/*
 * Request that passes its invoke id to RequestBase and carries a NetworkSettingsInfo object as a
 * data member.
 */
using SydaRio.DtmManager.DtmUiMessages;
using System;
using System.Runtime.Serialization;

namespace Solreria.LordaRia.Dtm.Shared.DtmUiMessages
{
    [DataContract]
    public class SetNetworkSettingsInfoRequest : RequestBase
    {
        [DataMember]
        public NetworkSettingsInfo Info { get; set; }
        public SetNetworkSettingsInfoRequest(Guid invokeId,NetworkSettingsInfo info) : base(invokeId)
        {
            // The object is stored as given, so later changes to it by the caller show up in this
            // request.
            this.Info = info;
        }
    }
}
