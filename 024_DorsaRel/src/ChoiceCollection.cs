/*
 * Holds Choice entries serialized as repeated Choice elements, with no wrapping list element.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace DorsaRel
{
    public class ChoiceCollection
    {
        [XmlElement(ElementName = "Choice")]
        public List<Choice> choices = new List<Choice>();
    }
}
