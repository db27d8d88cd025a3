// Stand-in for Fdt.Dtm.Network.PhysicalLayer of the FDT 2 standard: a physical layer of a bus,
// named by its fixed identifier and a display name.
using System;
using System.Runtime.Serialization;

namespace Fdt.Dtm.Network
{
    [DataContract]
    public class PhysicalLayer
    {
        public PhysicalLayer(Guid id, String name)
        {
            this.Id = id;
            this.Name = name;
        }

        [DataMember(IsRequired = true)]
        public Guid Id { get; set; }

        [DataMember(IsRequired = true)]
        public String Name { get; set; }
    }
}
