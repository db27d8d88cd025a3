/*
 * Describes one named, categorized value with optional data and parameter types, plus flags for
 * validity, acceptance and modification. New items start valid and accepted, unmodified and with
 * no original value.
 */
using System.Xml.Serialization;

namespace DorsaRel
{
    [XmlRoot("Item")]
    public class Item 
    {
        /// <summary>
        /// XmlSerializer needs this parameterless constructor to create instances.
        /// </summary>
        public Item() { }

        /// <summary>
        /// Leaves DataType and ParamType null, so those attributes are not written.
        /// </summary>
        public Item(string cname, string cCategory, string cValue)
        {
            Name = cname;
            Value = cValue;
            Category = cCategory;
        }

        public Item(string cname, string cdataType, string cparamType, string cCategory, string cValue)
        {
            Name = cname;
            DataType = cdataType;
            ParamType = cparamType;
            Value = cValue;
            Category = cCategory;
        }

        [XmlAttribute]
        public string Name { get; set; }

        [XmlAttribute]
        public string Category { get; set; }

        [XmlAttribute]
        public string DataType { get; set; }

        [XmlAttribute]
        public string ParamType { get; set; }

        [XmlAttribute]
        public string Value { get; set; }

        /// <summary>
        /// Defaults to true, as Accepted does, so only a false value has to be set.
        /// </summary>
        [XmlAttribute]
        public bool IsValid { get; set; } = true;

        [XmlAttribute]
        public bool Accepted { get; set; } = true;

        [XmlAttribute]
        public bool IsModified { get; set; }

        [XmlAttribute]
        public string OriginalValue { get; set; }
      
    }
}
