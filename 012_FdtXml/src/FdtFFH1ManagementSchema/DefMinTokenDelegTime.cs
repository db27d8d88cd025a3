/*
 * Carries one ushort value as an attribute in the H1 management namespace, plus nodeId, readAccess
 * and writeAccess attributes in the FDT data types namespace, for XmlSerializer. The three
 * optional attributes each have a public Specified flag that the serializer consults and the
 * matching setter raises. The ushort value has no flag and is always written. readAccess defaults
 * to true and writeAccess to false, but neither default reaches the XML until its setter runs.
 */
namespace Fdt.Xml.FdtFFH1ManagementSchema {
    
    
    public class DefMinTokenDelegTime : CommonServices.Xml.XmlSettingsBase
    {
        
        private string m_nodeId;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool nodeIdSpecified;
        
        /// <summary>
        /// While false, readAccess is not written even though m_readAccess holds true by default. A
        /// reader then sees the attribute absent rather than true.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool readAccessSpecified;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool writeAccessSpecified;
        
        /// <summary>
        /// The value is always serialized because it has no Specified flag, as 0 when never
        /// assigned. Its range is 0 to 65535.
        /// </summary>
        private ushort m_defMinTokenDelegTime;
        
        /// <summary>
        /// Convert.ChangeType of "true" gives true. When XML without a readAccess attribute is
        /// read, the property keeps this value.
        /// </summary>
        private bool m_readAccess = ((bool)(System.Convert.ChangeType("true", typeof(bool), System.Globalization.CultureInfo.InvariantCulture)));
        
        private bool m_writeAccess = ((bool)(System.Convert.ChangeType("false", typeof(bool), System.Globalization.CultureInfo.InvariantCulture)));
        
        public DefMinTokenDelegTime()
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
                // The flag is raised even when the assigned value equals the default. Setting
                // readAccess = true explicitly therefore makes the attribute appear.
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
                // Same rule as readAccess: assigning false writes writeAccess="false", while
                // leaving it untouched writes nothing.
                writeAccessSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("defMinTokenDelegTime", Namespace="x-schema:FdtFFH1ManagementSchema.xml")]
        public ushort defMinTokenDelegTime
        {
            get
            {
                return this.m_defMinTokenDelegTime;
            }
            set
            {
                this.m_defMinTokenDelegTime = value;
            }
        }
    }
}
