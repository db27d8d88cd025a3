/*
 * Holds one ushort value, fasDllMaxDlsduSize, as an XML attribute alongside nodeId, readAccess and
 * writeAccess. readAccess defaults to true and writeAccess to false. Each of these three
 * attributes is written only once its Specified field turns true, through the setter or through
 * deserialization. The value attribute has no such flag and is always written.
 */
namespace Fdt.Xml.FdtFFH1ManagementSchema
{
    using System.Xml.Serialization;
    using System;
    
    
    public class FasDllMaxDlsduSize : CommonServices.Xml.XmlSettingsBase
    {
        private string m_nodeId;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool nodeIdSpecified;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool readAccessSpecified;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool writeAccessSpecified;
        
        /// <summary>
        /// Parsed from text when the object is built: true here, false for m_writeAccess.
        /// </summary>
        private bool m_readAccess = ((bool)(System.Convert.ChangeType("true", typeof(bool))));
        
        private bool m_writeAccess = ((bool)(System.Convert.ChangeType("false", typeof(bool))));
        
        /// <summary>
        /// A ushort holds 0 to 65535; a document value such as 70000 does not fit, and
        /// XmlSerializer fails the read with an InvalidOperationException.
        /// </summary>
        private ushort m_fasDllMaxDlsduSize;
        
        public FasDllMaxDlsduSize()
        {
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
                // Set on every assignment, null included.
                this.nodeIdSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("readAccess", Namespace="x-schema:FDTDataTypesSchema.xml")]
        public bool readAccess
        {
            get
            {
                return this.m_readAccess;
            }
            set
            {
                this.m_readAccess = value;
                // Raised even if the value equals the default, which makes the attribute appear in
                // the output.
                this.readAccessSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("writeAccess", Namespace="x-schema:FDTDataTypesSchema.xml")]
        public bool writeAccess
        {
            get
            {
                return this.m_writeAccess;
            }
            set
            {
                this.m_writeAccess = value;
                this.writeAccessSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("fasDllMaxDlsduSize", Namespace="x-schema:FdtFFH1ManagementSchema.xml")]
        public ushort fasDllMaxDlsduSize
        {
            get
            {
                return this.m_fasDllMaxDlsduSize;
            }
            set
            {
                this.m_fasDllMaxDlsduSize = value;
            }
        }
    }
}
