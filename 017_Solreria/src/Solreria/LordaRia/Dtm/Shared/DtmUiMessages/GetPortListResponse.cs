/*
 * Response extending DtmResponseMessage whose only data member is an array of ComPortInfo entries.
 */
using Fdt.Dtm;
using Solreria.LordaRia.Dtm.Shared.Models;
using System.Runtime.Serialization;

namespace Solreria.LordaRia.Dtm.Shared.DtmUiMessages
{
    [DataContract]
    public  class GetPortListResponse:DtmResponseMessage
    {
        [DataMember]
        public ComPortInfo[] PortInfos { get; set; }
    }
}
