/*
 * Carries one uint value as an attribute in the H1 management namespace, plus nodeId, readAccess
 * and writeAccess attributes in the FDT data types namespace, for XmlSerializer. The three
 * optional attributes are written only when their public Specified flags are true, and each setter
 * raises its own flag. The uint value has no flag and is always emitted. The access defaults of
 * true for read and false for write apply in memory and when reading XML that lacks them, but they
 * are not written unless set.
 */
namespace Fdt.Xml.FdtFFH1ManagementSchema {
    
    
    public class DlDeviceConformance : CommonServices.Xml.XmlSettingsBase
    {
        
        private string m_nodeId;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool nodeIdSpecified;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool readAccessSpecified;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool writeAccessSpecified;
        
        /// <summary>
        /// This is a uint, unlike the ushort in the sibling classes, so it holds 0 to 4294967295.
        /// It is written as 0 when never assigned.
        /// </summary>
        private uint m_dlDeviceConformance;
        
        /// <summary>
        /// Convert.ChangeType of the string "true" under the invariant culture evaluates to true.
        /// </summary>
        private bool m_readAccess = ((bool)(System.Convert.ChangeType("true", typeof(bool), System.Globalization.CultureInfo.InvariantCulture)));
        
        /// <summary>
        /// Convert.ChangeType of "false" gives false, so write access starts off.
        /// </summary>
        private bool m_writeAccess = ((bool)(System.Convert.ChangeType("false", typeof(bool), System.Globalization.CultureInfo.InvariantCulture)));
        
        public DlDeviceConformance()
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
                // Any assignment, including one equal to the default, switches the attribute from
                // omitted to written.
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
                writeAccessSpecified = true;
            }
        }
        
        /// <summary>
        /// There is no Specified companion, so this attribute appears in every serialized instance.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("dlDeviceConformance", Namespace="x-schema:FdtFFH1ManagementSchema.xml")]
        public uint dlDeviceConformance
        {
            get
            {
                return this.m_dlDeviceConformance;
            }
            set
            {
                this.m_dlDeviceConformance = value;
            }
        }
    }
}
