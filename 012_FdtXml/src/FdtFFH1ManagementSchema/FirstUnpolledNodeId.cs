/*
 * Carries one ushort value as an attribute in the H1 management namespace, plus nodeId, readAccess
 * and writeAccess attributes in the FDT data types namespace, for XmlSerializer. The value
 * attribute is always written. The other three appear only when their public Specified flags are
 * true, and the matching setters raise those flags. readAccess starts true and writeAccess false
 * in memory, but neither is emitted until assigned.
 */
namespace Fdt.Xml.FdtFFH1ManagementSchema {
    
    
    public class FirstUnpolledNodeId : CommonServices.Xml.XmlSettingsBase
    {
        
        private string m_nodeId;
        
        /// <summary>
        /// Naming convention read by XmlSerializer: false means the nodeId attribute is skipped on
        /// output.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool nodeIdSpecified;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool readAccessSpecified;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool writeAccessSpecified;
        
        /// <summary>
        /// No Specified flag goes with this field, so a never-assigned instance still writes the
        /// value as 0. Values range from 0 to 65535.
        /// </summary>
        private ushort m_firstUnpolledNodeId;
        
        /// <summary>
        /// Evaluates to true through Convert.ChangeType. It is the value seen when readAccess is
        /// absent from XML being read.
        /// </summary>
        private bool m_readAccess = ((bool)(System.Convert.ChangeType("true", typeof(bool), System.Globalization.CultureInfo.InvariantCulture)));
        
        /// <summary>
        /// Evaluates to false, so write access is off unless assigned or read from XML.
        /// </summary>
        private bool m_writeAccess = ((bool)(System.Convert.ChangeType("false", typeof(bool), System.Globalization.CultureInfo.InvariantCulture)));
        
        public FirstUnpolledNodeId()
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
                nodeIdSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("readAccess", Namespace = "x-schema:FDTDataTypesSchema.xml")]
        public bool readAccess
        {
            get
            {
                return this.m_readAccess;
            }
            set
            {
                this.m_readAccess = value;
                // Assigning true here, though equal to the default, still turns the attribute on
                // in the output.
                readAccessSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("writeAccess", Namespace = "x-schema:FDTDataTypesSchema.xml")]
        public bool writeAccess
        {
            get
            {
                return this.m_writeAccess;
            }
            set
            {
                this.m_writeAccess = value;
                // Any assignment raises the flag. Only a fresh instance, or one read from XML
                // without writeAccess, leaves it false.
                writeAccessSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("firstUnpolledNodeId", Namespace="x-schema:FdtFFH1ManagementSchema.xml")]
        public ushort firstUnpolledNodeId
        {
            get
            {
                return this.m_firstUnpolledNodeId;
            }
            set
            {
                this.m_firstUnpolledNodeId = value;
            }
        }
    }
}
