/*
 * Holds Comment entries written as repeated Comment elements with no wrapper; the list starts
 * empty.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace DorsaRel
{
    public class Comments 
    {
        [XmlElement(ElementName = "Comment")]
        public List<Comment> ListComments { get; set; } = new List<Comment>();
    }
}
