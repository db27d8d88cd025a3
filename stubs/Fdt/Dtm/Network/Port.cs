// Stand-in for Fdt.Dtm.Network.Port of the FDT 2 standard: a hardware port of a communication
// device with the physical and data link layers it offers.
using System.Runtime.Serialization;

namespace Fdt.Dtm.Network
{
    [DataContract]
    public class Port
    {
        public Port(string id, string label, string name, string type, bool isUsed, int number,
                    FdtList<PhysicalLayer> physicalLayers, FdtList<DataLinkLayer> dataLinkLayers)
        {
            Id = id;
            Label = label;
            Name = name;
            Type = type;
            IsUsed = isUsed;
            Number = number;
            PhysicalLayers = physicalLayers;
            DataLinkLayers = dataLinkLayers;
        }

        [DataMember] public string Id { get; set; }
        [DataMember] public string Label { get; set; }
        [DataMember] public string Name { get; set; }
        [DataMember] public string Type { get; set; }
        [DataMember] public bool IsUsed { get; set; }
        [DataMember] public int Number { get; set; }
        [DataMember] public FdtList<PhysicalLayer> PhysicalLayers { get; set; }
        [DataMember] public FdtList<DataLinkLayer> DataLinkLayers { get; set; }
    }
}
