/*
 * Carries a validation rule's type, min and max as string attributes; nothing here parses or
 * enforces them.
 */
using System.Xml.Serialization;

namespace DorsaRel
{
    public class Validator
    {
        [XmlAttribute("type")]
        public string Type {   get; set; }

        [XmlAttribute("min")]
        public string Min {   get; set; }

        [XmlAttribute("max")]
        public string Max {   get; set; }        
    }
}
