using System.Xml.Serialization;

namespace DorsaRel.Entiy
{
    /// <summary>
    /// A bit of the fault matrix: its number (1 for bit 0) and its name.
    /// </summary>
    public class BitVariable
    {
        [XmlAttribute("BitNum")]
        public string BitNum { get; set; }

        [XmlAttribute("Name")]
        public string Name { get; set; }
    }
}
