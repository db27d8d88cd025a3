/*
 * Request that passes its invoke id to RequestBase and carries a COM port number as a data member.
 */
using SydaRio.DtmManager.DtmUiMessages;
using System;
using System.Runtime.Serialization;

namespace Solreria.LordaRia.Dtm.Shared.DtmUiMessages
{
    [DataContract]
    public  class ReleaseComPortRequest :RequestBase
    {
        [DataMember]
        public int ComPort { get; set; }

        /// <summary>
        /// The parameter named info is stored in ComPort.
        /// </summary>
        public ReleaseComPortRequest(Guid invokeId,int info) : base(invokeId)
        {
            this.ComPort = info;
        }
    }
}
