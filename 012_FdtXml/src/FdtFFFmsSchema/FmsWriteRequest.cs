/*
 * Describes a write request in XML: AccessSpecificationVar, SubIndex and CommunicationData child
 * elements plus nodeId and communicationReference attributes. The three element types come from
 * three schema namespaces. Each XmlElement attribute therefore gives the element name, its type
 * and its namespace, and XmlSerializer matches incoming elements on all of these. Child elements
 * are written only when non-null, while nodeId also needs nodeIdSpecified, which its setter
 * raises.
 */
namespace Fdt.Xml.FdtFFFmsSchema
{
    using System.Xml.Serialization;
    
    
    public class FmsWriteRequest : CommonServices.Xml.XmlSettingsBase
    {
        private AccessSpecificationVar m_AccessSpecificationVar;
        
        private Fdt.Xml.FdtFFDataTypesSchema.SubIndex m_SubIndex;
        
        private Fdt.Xml.FDTDataTypesSchema.CommunicationData m_CommunicationData;
        
        private string m_nodeId;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool nodeIdSpecified;
        
        private string m_communicationReference;
        
        public FmsWriteRequest()
        {
        }
        
        [System.Xml.Serialization.XmlElementAttribute("AccessSpecificationVar", typeof(AccessSpecificationVar), Namespace="x-schema:FdtFFFmsSchema.xml")]
        public AccessSpecificationVar AccessSpecificationVar
        {
            get
            {
                return this.m_AccessSpecificationVar;
            }
            set
            {
                this.m_AccessSpecificationVar = value;
            }
        }
        
        /// <summary>
        /// SubIndex is taken from the FdtFFDataTypesSchema namespace, not this file's own. An
        /// element under a different namespace is not bound, and the property stays null.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("SubIndex", typeof(Fdt.Xml.FdtFFDataTypesSchema.SubIndex), Namespace="x-schema:FdtFFDataTypesSchema.xml")]
        public Fdt.Xml.FdtFFDataTypesSchema.SubIndex SubIndex
        {
            get
            {
                return this.m_SubIndex;
            }
            set
            {
                this.m_SubIndex = value;
            }
        }
        
        /// <summary>
        /// CommunicationData belongs to FDTDataTypesSchema, the same namespace nodeId uses.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("CommunicationData", typeof(Fdt.Xml.FDTDataTypesSchema.CommunicationData), Namespace="x-schema:FDTDataTypesSchema.xml")]
        public Fdt.Xml.FDTDataTypesSchema.CommunicationData CommunicationData
        {
            get
            {
                return this.m_CommunicationData;
            }
            set
            {
                this.m_CommunicationData = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("nodeId", Namespace="x-schema:FDTDataTypesSchema.xml")]
        public string nodeId
        {
            get
            {
                return this.m_nodeId;
            }
            set
            {
                this.m_nodeId = value;
                // Raised on every set, null included; clear nodeIdSpecified by hand to omit
                // nodeId.
                this.nodeIdSpecified = true;
            }
        }
        
        /// <summary>
        /// No flag here: written whenever non-null.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("communicationReference", Namespace="x-schema:FdtFFDataTypesSchema.xml")]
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
