// Stand-in for SydaRio.DtmManager.DtmUiMessages.RequestBase of the outside DTM framework: the base
// of a user interface request to the DTM, named by the invoke id its response is matched with.
using System;
using System.Runtime.Serialization;
using Fdt.Dtm;

namespace SydaRio.DtmManager.DtmUiMessages
{
    [DataContract]
    public abstract class RequestBase : DtmRequestMessage
    {
        protected RequestBase(Guid invokeId)
        {
            this.InvokeId = invokeId;
        }

        [DataMember]
        public Guid InvokeId { get; set; }
    }
}
