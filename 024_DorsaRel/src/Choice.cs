/*
 * Carries a single choice as a caption and a tag, each read from and written to an XML attribute.
 */
using System.Xml.Serialization;

namespace DorsaRel
{
    public class Choice
    {
        [XmlAttribute("caption")]
        public string Caption
        {
            get;
            set;
        }

        [XmlAttribute("tag")]
        public string Tag
        {
            get;
            set;
        }
    }

}
