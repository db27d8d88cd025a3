/*
 * Response extending DtmResponseMessage whose only data member holds a NetworkSettingsInfo object.
 */
using Fdt.Dtm;
using Solreria.LordaRia.Dtm.Shared.Models;
using System.Runtime.Serialization;

namespace Solreria.LordaRia.Dtm.Shared.DtmUiMessages
{
    [DataContract]
    public class GetNetworkSettingsInfoResponse : DtmResponseMessage
    {
        [DataMember]
        public NetworkSettingsInfo  Info { get; set; }
    }
}
