/*
 * Maps an empty element for XmlSerializer whose only data is the nodeId attribute, bound to
 * FDTDataTypesSchema.
 */
namespace Fdt.Xml.FdtFFH1ManagementSchema
{
    using System.Xml.Serialization;
    using CommonServices.Xml;
    

    public class DlmeBridge : XmlSettingsBase
    {
        private string m_nodeId;
        /// <summary>
        /// Without this flag raised, the element is written with no attributes at all.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public bool nodeIdSpecified;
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
    }
}
