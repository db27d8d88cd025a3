/*
 * Carries one ushort value as an attribute in the H1 management namespace, plus nodeId, readAccess
 * and writeAccess attributes in the FDT data types namespace, for XmlSerializer. The optional
 * three are written only when their public Specified flags are true. Each flag is raised by its
 * own setter, so merely having a default does not emit it. The ushort value has no flag and is
 * always written.
 */
namespace Fdt.Xml.FdtFFH1ManagementSchema {
    
    
    public class FmsActualMaxOutstandingServicesCalled : CommonServices.Xml.XmlSettingsBase
    {
        
        private string m_nodeId;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool nodeIdSpecified;
        
        /// <summary>
        /// Kept out of the XML by XmlIgnore. The serializer reads it only to decide whether
        /// readAccess is emitted.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool readAccessSpecified;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool writeAccessSpecified;
        
        /// <summary>
        /// The value is always serialized and written as 0 when never assigned. A ushort limits it
        /// to 0 to 65535, and larger numbers in input XML fail to read.
        /// </summary>
        private ushort m_fmsActualMaxOutstandingServicesCalled;
        
        /// <summary>
        /// Convert.ChangeType("true", typeof(bool), InvariantCulture) returns true, so read access
        /// is on by default.
        /// </summary>
        private bool m_readAccess = ((bool)(System.Convert.ChangeType("true", typeof(bool), System.Globalization.CultureInfo.InvariantCulture)));
        
        /// <summary>
        /// The same conversion of "false" returns false.
        /// </summary>
        private bool m_writeAccess = ((bool)(System.Convert.ChangeType("false", typeof(bool), System.Globalization.CultureInfo.InvariantCulture)));
        
        public FmsActualMaxOutstandingServicesCalled()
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
                // Raised even for null. In that case no attribute is written, because the string
                // value is null.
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
                // Assigning false still raises the flag, so an explicit false is written while the
                // default false is not.
                writeAccessSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("fmsActualMaxOutstandingServicesCalled", Namespace="x-schema:FdtFFH1ManagementSchema.xml")]
        public ushort fmsActualMaxOutstandingServicesCalled
        {
            get
            {
                return this.m_fmsActualMaxOutstandingServicesCalled;
            }
            set
            {
                this.m_fmsActualMaxOutstandingServicesCalled = value;
            }
        }
    }
}
