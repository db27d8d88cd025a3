/*
 * Serializable response extending DtmResponseMessage. It carries an address-change result and
 * state, a server URI, the HTTP address and port as strings, and a connection flag. Every property
 * is a data member and defaults to null, false or 0 until it is set.
 */
using Fdt.Dtm;
using System;
using System.Runtime.Serialization;
using Tutorial.Communication.Dtm.Shared.DtmUiMessages;

namespace Solreria.LordaRia.Dtm.Shared.DtmUiMessages
{
    [System.Runtime.Serialization.DataContract]
    public class GetAdvancedSettingUIResponse : DtmResponseMessage
    {
        [DataMember]
        public AddressChangedResult AddressChangedResult { get; set; }
        [DataMember]
        public AddressChangedState State { get; set; }
        [DataMember]
        public string ServerUri { get; set; }
        [DataMember]
        public string HttpAddress { get; set; }
        [DataMember]
        public string HttpPort { get; set; }
        [DataMember]
        public Boolean IsConnected { get; set; }
    }
}
