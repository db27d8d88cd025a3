/*
 * Wraps one DlmeLinkSettings child element and an optional nodeId attribute for XmlSerializer. The
 * child is omitted while null, and nodeId is omitted while nodeIdSpecified is false, which its
 * setter turns true. Its XML shape matches DlmeCurrentLinkSettings, but it is a separate type, so
 * DlmeLinkMaster can hold both under different element names.
 */
namespace Fdt.Xml.FdtFFH1ManagementSchema {
    
    
    public class DlmeConfiguredLinkSettings : CommonServices.Xml.XmlSettingsBase
    {
        
        private DlmeLinkSettings m_DlmeLinkSettings;
        
        private string m_nodeId;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool nodeIdSpecified;
        
        public DlmeConfiguredLinkSettings()
        {
          
        }
        
        /// <summary>
        /// The child is kept by reference as assigned and starts null.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("DlmeLinkSettings", typeof(DlmeLinkSettings), Namespace="x-schema:FdtFFH1ManagementSchema.xml")]
        public DlmeLinkSettings DlmeLinkSettings
        {
            get
            {
                return this.m_DlmeLinkSettings;
            }
            set
            {
                this.m_DlmeLinkSettings = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("nodeId", Namespace = "x-schema:FDTDataTypesSchema.xml")]
        public string nodeId
        {
            get
            {
                return this.m_nodeId;
            }
            set
            {
                this.m_nodeId = value;
                nodeIdSpecified = true;
            }
        }
    }
}
