/*
 * Holds three string slots written as the attributes Item0, Item1 and Item2; a null slot writes no
 * attribute.
 */
using System;
using System.Xml.Serialization;

namespace DorsaRel
{
    public class Layout
    {
        public delegate String DelTranslateValueString(String value);

        [XmlAttribute("Item0")]
        public String Item0
        {
            get;
            set;
        }

        [XmlAttribute("Item1")]
        public String Item1
        {
            get;
            set;
        }

        [XmlAttribute("Item2")]
        public String Item2
        {
            get;
            set;
        }
    }
}
