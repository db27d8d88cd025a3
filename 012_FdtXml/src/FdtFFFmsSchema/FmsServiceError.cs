/*
 * Carries a service error in XML: CommonErrorType and OdErrorType child elements plus nodeId and
 * communicationReference attributes. XmlSerializer maps each property through its attribute. A
 * null child element or a null communicationReference is left out, and nodeId is written only
 * while nodeIdSpecified is true, which the nodeId setter sets.
 */
namespace Fdt.Xml.FdtFFFmsSchema
{
    using System.Xml.Serialization;
    
    
    public class FmsServiceError : CommonServices.Xml.XmlSettingsBase
    {
        private CommonErrorType m_CommonErrorType;
        
        private OdErrorType m_OdErrorType;
        
        private string m_nodeId;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool nodeIdSpecified;
        
        private string m_communicationReference;
        
        public FmsServiceError()
        {
        }
        
        /// <summary>
        /// Nothing here ties the two error elements together: either, both or neither may be set,
        /// and a missing one reads back as null.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("CommonErrorType", typeof(CommonErrorType), Namespace="x-schema:FdtFFFmsSchema.xml")]
        public CommonErrorType CommonErrorType
        {
            get
            {
                return this.m_CommonErrorType;
            }
            set
            {
                this.m_CommonErrorType = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("OdErrorType", typeof(OdErrorType), Namespace="x-schema:FdtFFFmsSchema.xml")]
        public OdErrorType OdErrorType
        {
            get
            {
                return this.m_OdErrorType;
            }
            set
            {
                this.m_OdErrorType = value;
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
                // Raised even when the value is null, and never lowered here.
                this.nodeIdSpecified = true;
            }
        }
        
        /// <summary>
        /// With no Specified flag, this attribute's presence depends only on the string being
        /// non-null.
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
