// Stand-in for Fdt.Dtm.DtmRequestMessage of the FDT 2 standard: the base of the messages a DTM user
// interface sends to its DTM business object.
using System.Runtime.Serialization;

namespace Fdt.Dtm
{
    [DataContract]
    public abstract class DtmRequestMessage
    {
    }
}
