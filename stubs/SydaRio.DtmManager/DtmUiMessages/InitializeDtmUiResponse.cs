// Stand-in for SydaRio.DtmManager.DtmUiMessages.InitializeDtmUiResponse of the outside DTM framework: the answer to the initialize request.

using System.Runtime.Serialization;
using Fdt.Dtm;

namespace SydaRio.DtmManager.DtmUiMessages
{
    [DataContract]
    public class InitializeDtmUiResponse : DtmResponseMessage
    {
        [DataMember]
        public string CultureName { get; set; }
    }
}
