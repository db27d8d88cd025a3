/*
 * Response extending DtmResponseMessage whose only data member is an online flag.
 */
using Fdt.Dtm;
using System.Runtime.Serialization;

namespace Solreria.LordaRia.Dtm.Shared.DtmUiMessages
{
    [DataContract]
    public  class TestDTMOnlineResponse:DtmResponseMessage
    {
        [DataMember]
        public bool IsOnline { get; set; }
    }
}
