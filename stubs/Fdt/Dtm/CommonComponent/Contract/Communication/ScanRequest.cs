// Stand-in for the scan request of the FDT 2 standard as the DTM Common Component hands it on: what
// to scan for on a channel (the protocol).
using System;

namespace Fdt.Dtm.CommonComponent.Contract.Communication
{
    public class ScanRequest
    {
        public ScanRequest(Guid protocolId)
        {
            ProtocolId = protocolId;
        }

        public Guid ProtocolId { get; private set; }
    }
}
