/*
 * Data contract that wraps an array of ComPortInfo entries so they can be serialized as one
 * object.
 */
using Solreria.LordaRia.Dtm.Shared.Models;
using System.Runtime.Serialization;

namespace Solreria.LordaRia.Dtm.Shared.DtmUiMessages
{
    [DataContract]
    public  class ComPortInfoList
    {
        [DataMember]
        public ComPortInfo[] PortInfos { get; set; }
    }
}
