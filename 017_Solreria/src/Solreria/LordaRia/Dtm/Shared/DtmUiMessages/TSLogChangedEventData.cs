/*
 * Event message extending DtmEventMessage whose only data member is a log string.
 */
using Fdt.Dtm;
using System.Runtime.Serialization;

namespace Solreria.LordaRia.Dtm.Shared.DtmUiMessages
{
    [DataContract]
    public class TSLogChangedEventData : DtmEventMessage
    {
        [DataMember]
        public string Log { get; set; }
    }
}
