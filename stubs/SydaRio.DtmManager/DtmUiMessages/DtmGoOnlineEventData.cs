// Stand-in for SydaRio.DtmManager.DtmUiMessages.DtmGoOnlineEventData of the outside DTM framework: tells the user interfaces that the DTM's online state
// changed on going online.

using System.Runtime.Serialization;
using Fdt.Dtm;

namespace SydaRio.DtmManager.DtmUiMessages
{
    [DataContract]
    public class DtmGoOnlineEventData : DtmEventMessage
    {
    }
}
