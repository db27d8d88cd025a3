/*
The DtmChild contains a Sub FDT DtmSystemTagList.
*/
using System.Xml.Serialization;

namespace Fdt.Xml.DTMSystemTagListSchema
{
    /// <summary>
    /// Holds one nested DtmSystemTagList element. That element is left out of the output when null.
    /// nodeId is the only attribute on this type.
    /// </summary>
    public class DtmChildList : CommonServices.Xml.XmlSettingsBase
    {
        private DtmSystemTagList m_DtmSystemTagList;
        private string m_nodeId;
        /// <summary>
        /// Presence flag for nodeId. It is raised by the setter below and read by XmlSerializer.
        /// </summary>
        [XmlIgnore]
        public bool nodeIdSpecified;

        [XmlElement("DtmSystemTagList", typeof(DtmSystemTagList), Namespace = "x-schema:DTMSystemTagListSchema.xml")]
        public DtmSystemTagList DtmSystemTagList
        {
            get { return m_DtmSystemTagList; }
            set { m_DtmSystemTagList = value; }
        }

        [XmlAttribute("nodeId", Namespace = "x-schema:FDTDataTypesSchema.xml")]
        public string nodeId
        {
            get { return m_nodeId; }
            set
            {
                m_nodeId = value;
                // Raising the flag here means a nodeId read from XML is written back unchanged.
                nodeIdSpecified = true;
            }
        }
    }
}
