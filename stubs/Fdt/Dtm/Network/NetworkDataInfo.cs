// Stand-in for Fdt.Dtm.Network.NetworkDataInfo of the FDT 2 standard: the network data of a DTM
// handed over for validation.
using System.Runtime.Serialization;

namespace Fdt.Dtm.Network
{
    [DataContract]
    public class NetworkDataInfo
    {
    }
}
