// Stand-in for SydaRio.DtmManager.DtmUiMessages.DtmGoOfflineEventData of the outside DTM framework: tells the user interfaces that the DTM went offline.

using System.Runtime.Serialization;
using Fdt.Dtm;

namespace SydaRio.DtmManager.DtmUiMessages
{
    [DataContract]
    public class DtmGoOfflineEventData : DtmEventMessage
    {
    }
}
