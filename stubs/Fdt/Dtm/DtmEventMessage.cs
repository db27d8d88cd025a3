// Stand-in for Fdt.Dtm.DtmEventMessage of the FDT 2 standard: the base of the messages a DTM
// business object sends its user interface unasked.
using System.Runtime.Serialization;

namespace Fdt.Dtm
{
    [DataContract]
    public class DtmEventMessage
    {
    }
}
