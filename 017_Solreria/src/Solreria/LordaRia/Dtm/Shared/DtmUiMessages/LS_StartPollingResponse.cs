/*
 * Response extending DtmResponseMessage whose only data member is an LS_PollingInfo object.
 */
using Solreria.LordaRia.Dtm.Shared.Models;
using System.Runtime.Serialization;
using Fdt.Dtm;

namespace Solreria.LordaRia.Dtm.Shared.DtmUiMessages
{
    [DataContract]
    public class LS_StartPollingResponse : DtmResponseMessage
    {
        [DataMember]
        public LS_PollingInfo PollingInfo { get; set; }
    }
}
