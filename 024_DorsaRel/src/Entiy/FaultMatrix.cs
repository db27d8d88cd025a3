using System.Collections.Generic;
using System.Xml.Serialization;

namespace DorsaRel.Entiy
{
    /// <summary>
    /// The fault bits of the device status, read from the FaultMatrix resource.
    /// </summary>
    [XmlRoot("FaultMatrix")]
    public class FaultMatrix
    {
        [XmlElement("BitVariable")]
        public List<BitVariable> lsBitVariable = new List<BitVariable>();
    }
}
