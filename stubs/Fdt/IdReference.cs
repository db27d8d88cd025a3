// Stand-in for Fdt.IdReference of the FDT 2 standard: names a data item (network data, IO signal,
// accessible data) of a DTM by its id.
using System.Runtime.Serialization;

namespace Fdt
{
    [DataContract]
    public class IdReference
    {
        public IdReference(string id)
        {
            Id = id;
        }

        [DataMember(IsRequired = true)]
        public string Id { get; set; }
    }
}
