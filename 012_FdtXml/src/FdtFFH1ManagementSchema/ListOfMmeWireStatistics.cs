/*
 * Maps a list element for XmlSerializer with repeated MmeWireStatistics children, a flagged nodeId
 * attribute, and a listCount attribute bound to FdtFFDataTypesSchema. The items are written as
 * sibling elements directly under this one.
 */
namespace Fdt.Xml.FdtFFH1ManagementSchema
{
    using System.Xml.Serialization;
    using CommonServices.Xml;
    using System.Collections;
    

    public class ListOfMmeWireStatistics : XmlSettingsBase
    {
        private string m_nodeId;
        [System.Xml.Serialization.XmlIgnore]
        public bool nodeIdSpecified;
        /// <summary>
        /// The serializer knows only MmeWireStatistics items here. The list starts empty so reading
        /// can append into it.
        /// </summary>
        private System.Collections.ArrayList m_MmeWireStatistics = new System.Collections.ArrayList();
        /// <summary>
        /// listCount is a plain string set on its own. Nothing in this class updates it when items
        /// are added or removed.
        /// </summary>
        private string m_listCount;
        [System.Xml.Serialization.XmlElement("MmeWireStatistics", typeof(MmeWireStatistics),
            Namespace = "x-schema:FdtFFH1ManagementSchema.xml")]
        public System.Collections.ArrayList MmeWireStatistics
        {
            get
            {
                return this.m_MmeWireStatistics;
            }
            set
            {
                this.m_MmeWireStatistics = value;
            }
        }

        [System.Xml.Serialization.XmlAttribute("nodeId", Namespace = "x-schema:FDTDataTypesSchema.xml")]
        public string nodeId
        {
            get
            {
                return this.m_nodeId;
            }
            set
            {
                this.m_nodeId = value;
                this.nodeIdSpecified = true;
            }
        }

        [System.Xml.Serialization.XmlAttribute("listCount", Namespace = "x-schema:FdtFFDataTypesSchema.xml")]
        public string listCount
        {
            get
            {
                return this.m_listCount;
            }
            set
            {
                this.m_listCount = value;
            }
        }
    }
}
