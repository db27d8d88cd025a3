/*
 * Data contract request with no members of its own; its constructor only passes the invoke id to
 * RequestBase.
 */
using SydaRio.DtmManager.DtmUiMessages;
using System;
using System.Runtime.Serialization;

namespace Solreria.LordaRia.Dtm.Shared.DtmUiMessages
{
    [System.Runtime.Serialization.DataContract]
    public class GetAdvancedSettingUIRequest : RequestBase
    {
        public GetAdvancedSettingUIRequest(Guid invokeId) : base(invokeId)
        {
        }
    }
}
