// Stand-in for SydaRio.DtmManager.DtmUiMessages.InitializeDtmUiRequest of the outside DTM framework: the first request a user interface sends, with the culture it shows.

using System;
using System.Runtime.Serialization;

namespace SydaRio.DtmManager.DtmUiMessages
{
    [DataContract]
    public class InitializeDtmUiRequest : RequestBase
    {
        public InitializeDtmUiRequest(Guid invokeId)
            : base(invokeId)
        {
        }

        [DataMember]
        public string CultureName { get; set; }
    }
}
