/*
 * One XML-serialized schema entry: Name matches a list property, DisplayName captions the
 * container, DisplayProperty labels item nodes, and ChildLists nests further entries.
 */
using System.Xml.Serialization;
using System.Collections;
using CommonServices.Xml;

namespace CommonServices.Windows.Forms
{
    public class TreeViewTopologyNode : XmlSettingsBase
    {
        [XmlAttribute("Name")]
        public string Name;
        [XmlAttribute("DisplayName")]
        public string DisplayName;
        [XmlAttribute("DisplayProperty")]
        public string DisplayProperty = string.Empty;
        [XmlElement(typeof(TreeViewTopologyNode))]
        public ArrayList ChildLists = new ArrayList();
    }

}
