/*
 * Describes one comment for XML, written as a Comment element. Timestamp, Guid, User, Type and
 * TestGuid become attributes, Notes becomes a child element, and null values are left out.
 */
using System;
using System.Xml.Serialization;

namespace DorsaRel
{
    public class Comment
    {       
        
        [XmlAttribute("Timestamp")]
        public string Timestamp { get; set; }
       
        [XmlAttribute("Guid")]
        public string Guid { get; set; }
     
        [XmlAttribute("User")]
        public string User { get; set; }
    
        [XmlAttribute("Type")]
        public string Type { get; set; }
       
        [XmlElement("Notes")]
        public string Notes { get; set; }
        
        [XmlAttribute("TestGuid")]
        public string TestGuid { get; set; }
    }
}
