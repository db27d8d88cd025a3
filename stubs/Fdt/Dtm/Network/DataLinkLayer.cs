// Stand-in for Fdt.Dtm.Network.DataLinkLayer of the FDT 2 standard: a data link layer of a port,
// named by its identifier and a display name.
using System;
using System.Runtime.Serialization;

namespace Fdt.Dtm.Network
{
    [DataContract]
    public class DataLinkLayer
    {
        public DataLinkLayer(Guid id, String name)
        {
            Id = id;
            Name = name;
        }

        [DataMember(IsRequired = true)]
        public Guid Id { get; set; }

        [DataMember(IsRequired = true)]
        public String Name { get; set; }
    }
}
