// Stand-in for Fdt.Dtm.DtmResponseMessage of the FDT 2 standard: the base of the messages a DTM
// business object answers its user interface with.
using System.Runtime.Serialization;

namespace Fdt.Dtm
{
    [DataContract]
    public class DtmResponseMessage
    {
    }
}
