/*
 * Response extending DtmResponseMessage whose only data member is a success flag.
 */
using Fdt.Dtm;
using System.Runtime.Serialization;

namespace Solreria.LordaRia.Dtm.Shared.DtmUiMessages
{
    [DataContract]
    public  class ReleaseComPortResponse:DtmResponseMessage
    {
        [DataMember]
        public bool bIsSuccess { get; set; }
    }
}
