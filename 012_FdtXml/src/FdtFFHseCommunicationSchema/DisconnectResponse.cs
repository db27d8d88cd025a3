/*
 * Holds a nodeId and a communicationReference as XML attributes for XmlSerializer. nodeId is
 * written only after its setter raises nodeIdSpecified. communicationReference is written whenever
 * it is non-null.
 */
namespace Fdt.Xml.FdtFFHseCommunicationSchema {
    
    
    public class DisconnectResponse : CommonServices.Xml.XmlSettingsBase
    {
        
        private string m_nodeId;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool nodeIdSpecified;
        
        /// <summary>
        /// There is no Specified flag here. Null omits the attribute, and any non-null string,
        /// empty included, is written as given.
        /// </summary>
        private string m_communicationReference;
        
        public DisconnectResponse()
        {
          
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
                // This setter is the only code here that raises the flag. Reading XML that
                // contains nodeId goes through it too.
                nodeIdSpecified = true;
            }
        }
        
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
