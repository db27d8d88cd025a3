/*
 * Carries one ushort value as an attribute in the H1 management namespace, plus nodeId, readAccess
 * and writeAccess attributes in the FDT data types namespace, for XmlSerializer. The three
 * optional attributes each pair with a public Specified flag that the serializer checks and the
 * matching setter raises. The ushort value is always written. readAccess defaults to true and
 * writeAccess to false, and these defaults appear in output only after being assigned.
 */
namespace Fdt.Xml.FdtFFH1ManagementSchema {
    
    
    public class NumOfSchedules : CommonServices.Xml.XmlSettingsBase
    {
        
        private string m_nodeId;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool nodeIdSpecified;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool readAccessSpecified;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool writeAccessSpecified;
        
        /// <summary>
        /// With no Specified flag, this always appears in the XML, as 0 when unset. It holds 0 to
        /// 65535.
        /// </summary>
        private ushort m_numOfSchedules;
        
        /// <summary>
        /// Convert.ChangeType turns "true" into true, so reading XML without readAccess yields
        /// true.
        /// </summary>
        private bool m_readAccess = ((bool)(System.Convert.ChangeType("true", typeof(bool), System.Globalization.CultureInfo.InvariantCulture)));
        
        /// <summary>
        /// Converts "false" to false, which is the starting value of writeAccess.
        /// </summary>
        private bool m_writeAccess = ((bool)(System.Convert.ChangeType("false", typeof(bool), System.Globalization.CultureInfo.InvariantCulture)));
        
        public NumOfSchedules()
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
                // The flag is raised on every assignment, so an explicit true becomes a written
                // attribute even though it matches the default.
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
                // The same rule as readAccess: only assignment, or reading the attribute from XML,
                // makes writeAccess appear on output.
                writeAccessSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("numOfSchedules", Namespace="x-schema:FdtFFH1ManagementSchema.xml")]
        public ushort numOfSchedules
        {
            get
            {
                return this.m_numOfSchedules;
            }
            set
            {
                this.m_numOfSchedules = value;
            }
        }
    }
}
