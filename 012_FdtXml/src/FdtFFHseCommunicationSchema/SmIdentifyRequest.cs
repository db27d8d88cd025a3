/*
 * Holds an IP element and a DataLinkAddress element from the FF data types schema, plus nodeId and
 * communicationReference attributes, for XmlSerializer. Either child element is left out while
 * null, so a request can carry one address form, both or neither. nodeId is written only once its
 * setter has raised nodeIdSpecified. communicationReference is written whenever it is non-null.
 */
namespace Fdt.Xml.FdtFFHseCommunicationSchema {
    
    
    public class SmIdentifyRequest : CommonServices.Xml.XmlSettingsBase
    {
        
        /// <summary>
        /// Starts null. Nothing here requires IP or DataLinkAddress to be set, so callers decide
        /// which to fill.
        /// </summary>
        private Fdt.Xml.FdtFFDataTypesSchema.IP m_IP;
        
        private Fdt.Xml.FdtFFDataTypesSchema.DataLinkAddress m_DataLinkAddress;
        
        private string m_nodeId;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool nodeIdSpecified;
        
        private string m_communicationReference;
        
        public SmIdentifyRequest()
        {
          
        }
        
        /// <summary>
        /// The explicit element name, type and namespace keep the XML element as IP in the FF data
        /// types namespace, regardless of the property name.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("IP", typeof(Fdt.Xml.FdtFFDataTypesSchema.IP), Namespace="x-schema:FdtFFDataTypesSchema.xml")]
        public Fdt.Xml.FdtFFDataTypesSchema.IP IP
        {
            get
            {
                return this.m_IP;
            }
            set
            {
                this.m_IP = value;
            }
        }
        
        /// <summary>
        /// Kept by reference as assigned. Changes to the assigned object appear the next time this
        /// request is serialized.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("DataLinkAddress", typeof(Fdt.Xml.FdtFFDataTypesSchema.DataLinkAddress), Namespace="x-schema:FdtFFDataTypesSchema.xml")]
        public Fdt.Xml.FdtFFDataTypesSchema.DataLinkAddress DataLinkAddress
        {
            get
            {
                return this.m_DataLinkAddress;
            }
            set
            {
                this.m_DataLinkAddress = value;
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
                // Raised even for null, though a null string still produces no attribute.
                nodeIdSpecified = true;
            }
        }
        
        /// <summary>
        /// This attribute is in the FF data types namespace, while nodeId uses the FDT data types
        /// one.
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
