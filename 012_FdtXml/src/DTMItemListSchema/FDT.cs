/*
 * Describes the root element of a DTM item list document for XmlSerializer. It holds three child
 * objects, each mapped to an element in the item-list schema namespace, and a nodeId attribute
 * taken from the shared data-types namespace. A child left null is omitted when writing, and stays
 * null after reading if its element is absent. The attribute is written only while nodeIdSpecified
 * is true.
 */
using System.Xml.Serialization;

namespace Fdt.Xml.DTMItemListSchema
{
    public class FDT : CommonServices.Xml.XmlSettingsBase
    {
        private DtmItemInfoList m_DtmItemInfoList;
        private DtmItemList m_DtmItemList;
        private DtmItemSelectionList m_DtmItemSelectionList;
        private string m_nodeId;
        /// <summary>
        /// XmlSerializer treats a public bool named after a member plus "Specified" as that
        /// member's presence flag. XmlIgnore keeps the flag itself out of the XML.
        /// </summary>
        [XmlIgnore]
        public bool nodeIdSpecified;

        [XmlElement("DtmItemInfoList", typeof(DtmItemInfoList), Namespace = "x-schema:DTMItemListSchema.xml")]
        public DtmItemInfoList DtmItemInfoList
        {
            get { return m_DtmItemInfoList; }
            set { m_DtmItemInfoList = value; }
        }

        [XmlElement("DtmItemList", typeof(DtmItemList), Namespace = "x-schema:DTMItemListSchema.xml")]
        public DtmItemList DtmItemList
        {
            get { return m_DtmItemList; }
            set { m_DtmItemList = value; }
        }

        [XmlElement("DtmItemSelectionList", typeof(DtmItemSelectionList), Namespace = "x-schema:DTMItemListSchema.xml")]
        public DtmItemSelectionList DtmItemSelectionList
        {
            get { return m_DtmItemSelectionList; }
            set { m_DtmItemSelectionList = value; }
        }

        [XmlAttribute("nodeId", Namespace = "x-schema:FDTDataTypesSchema.xml")]
        public string nodeId
        {
            get { return m_nodeId; }
            set
            {
                m_nodeId = value;
                // Any assignment raises the flag, including one the serializer makes while
                // reading. A nodeId that was read in is therefore written back out on the next
                // serialization.
                nodeIdSpecified = true;
            }
        }
    }
}
