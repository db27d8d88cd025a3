/*
 * Serializable request that passes its invoke id to RequestBase and carries an IsStop flag that
 * callers set after construction.
 */
using SydaRio.DtmManager.DtmUiMessages;
using System;
using System.Runtime.Serialization;

namespace Solreria.LordaRia.Dtm.Shared.DtmUiMessages
{
    [DataContract]
    public class CloseTSLogsRequest : RequestBase
    {
        public CloseTSLogsRequest(Guid invokeId) : base(invokeId)
        {

        }
        [DataMember]
        public Boolean IsStop { get; set; }
    }
}
