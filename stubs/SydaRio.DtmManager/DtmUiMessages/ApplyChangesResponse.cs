// Stand-in for SydaRio.DtmManager.DtmUiMessages.ApplyChangesResponse of the outside DTM framework: the answer to the apply changes request.

using System.Runtime.Serialization;
using Fdt.Dtm;

namespace SydaRio.DtmManager.DtmUiMessages
{
    [DataContract]
    public class ApplyChangesResponse : DtmResponseMessage
    {
    }
}
