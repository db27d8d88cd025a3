/*
 * Response extending DtmResponseMessage whose only data member is a string of transaction logs.
 */
using Fdt.Dtm;
using System.Runtime.Serialization;

namespace Solreria.LordaRia.Dtm.Shared.DtmUiMessages
{
    [DataContract]
    public class TraceCommunicationLogResponse:DtmResponseMessage
    {
        [DataMember]
        public string TransactionsLogs { get; set; }
    }
}
