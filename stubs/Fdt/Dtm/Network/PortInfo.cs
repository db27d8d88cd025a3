// Stand-in for Fdt.Dtm.Network.PortInfo of the FDT 2 standard: the ports a communication DTM offers.
using System.Runtime.Serialization;

namespace Fdt.Dtm.Network
{
    [DataContract]
    public class PortInfo
    {
        public PortInfo(FdtList<Port> ports)
        {
            Ports = ports;
        }

        [DataMember]
        public FdtList<Port> Ports { get; set; }
    }
}
