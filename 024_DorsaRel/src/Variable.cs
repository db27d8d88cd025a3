/*
 * Is a named string value with flags for validity, acceptance and modification, all written as
 * attributes.
 */
using System.Xml.Serialization;

namespace DorsaRel
{
    [XmlRoot("Variable")]
    public class Variable
    {
        [XmlAttribute]
        public string Name { get; set; }

        [XmlAttribute]
        public string Value { get; set; }

        /// <summary>
        /// New variables start valid and accepted, while IsModified starts false and OriginalValue
        /// null.
        /// </summary>
        [XmlAttribute]
        public bool IsValid { get; set; } = true;

        [XmlAttribute]
        public bool Accepted { get; set; } = true;

        [XmlAttribute]
        public bool IsModified
        {
            get;
            set;
        } 

        [XmlAttribute]
        public string OriginalValue { get; set; }

        /// <summary>
        /// XmlSerializer needs this parameterless constructor; the other one sets only the name and
        /// value.
        /// </summary>
        public Variable() { }

        public Variable(string cname, string cvalue)
        {
            Name = cname;
            Value = cvalue;
        }
        
    }
}
