/*
 * Maps an attribute-only FMS status request for XmlSerializer: nodeId, guarded by its Specified
 * flag, and communicationReference, bound to FdtFFDataTypesSchema. There are no child elements.
 */
namespace Fdt.Xml.FdtFFFmsSchema
{
    using System.Xml.Serialization;
    using CommonServices.Xml;
    

    public class FmsStatusRequest : XmlSettingsBase
    {
        private string m_nodeId;
        /// <summary>
        /// Written-or-not switch for nodeId. The setter and the reader raise it, and nothing here
        /// lowers it again.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public bool nodeIdSpecified;
        private string m_communicationReference;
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

        [System.Xml.Serialization.XmlAttribute("communicationReference",
            Namespace = "x-schema:FdtFFDataTypesSchema.xml")]
        public string communicationReference
        {
            get
            {
                return this.m_communicationReference;
            }
            set
            {
                this.m_communicationReference = value;
            }
        }
    }
}
