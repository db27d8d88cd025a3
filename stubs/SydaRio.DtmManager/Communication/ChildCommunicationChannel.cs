// Stand-in for SydaRio.DtmManager.Communication.ChildCommunicationChannel of the outside DTM framework: the parts of a
// DTM that serve its child DTMs: channel communication, scanning, sub-topology and child events.

namespace SydaRio.DtmManager.Communication
{
    public class ChildCommunicationChannel
    {
        public ChildCommunicationChannel(ChildCommunicationBase communication, ChildScanningBase scanning,
                                         ChildSubTopologyBase subTopology, ChildDtmEventsBase events)
        {
            Communication = communication;
            Scanning = scanning;
            SubTopology = subTopology;
        }

        public ChildCommunicationBase Communication { get; private set; }

        public ChildScanningBase Scanning { get; private set; }

        public ChildSubTopologyBase SubTopology { get; private set; }
    }
}
