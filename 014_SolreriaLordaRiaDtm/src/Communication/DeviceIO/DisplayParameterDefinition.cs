/*
 * Reads the Name, DisplayName and Units attributes of one display-parameter XML node; each missing
 * attribute leaves its property null.
 */
using System.Xml;

namespace Solreria.LordaRia.Dtm.Communication.DeviceIO
{
    public class DisplayParameterDefinition
    {
        public DisplayParameterDefinition(XmlNode node)
        {
            ParseXml(node);
        }

        /// <summary>
        /// Only attributes are read; child nodes are ignored.
        /// </summary>
        private void ParseXml(XmlNode node)
        {
            XmlAttribute attr = node.Attributes["Name"];
            if (attr != null)
            {
                this.Name = attr.Value;
            }

            attr = node.Attributes["DisplayName"];
            if (attr != null)
            {
                this.DisplayName = attr.Value;
            }

            attr = node.Attributes["Units"];
            if (attr != null)
            {
                this.Units = attr.Value;
            }
        }

        public string Name { get; set; }

        public string DisplayName { get; set; }

        public string Units { get; set; }
    }
}
