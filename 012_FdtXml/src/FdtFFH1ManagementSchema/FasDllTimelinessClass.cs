/*
 * Maps the ushort fasDllTimelinessClass and its nodeId, readAccess and writeAccess attributes to
 * one XML element. Each of the three non-value attributes is gated by a public Specified field
 * that starts false and that its setter raises. A new instance therefore serializes with only the
 * fasDllTimelinessClass attribute, while the getters still return the defaults true and false for
 * readAccess and writeAccess.
 */
namespace Fdt.Xml.FdtFFH1ManagementSchema
{
    using System.Xml.Serialization;
    using System;
    
    
    public class FasDllTimelinessClass : CommonServices.Xml.XmlSettingsBase
    {
        private string m_nodeId;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool nodeIdSpecified;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool readAccessSpecified;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool writeAccessSpecified;
        
        /// <summary>
        /// Parsed from the literals when the object is built, giving true and false.
        /// </summary>
        private bool m_readAccess = ((bool)(System.Convert.ChangeType("true", typeof(bool))));
        
        private bool m_writeAccess = ((bool)(System.Convert.ChangeType("false", typeof(bool))));
        
        /// <summary>
        /// Range 0 to 65535; the default 0 is written as "0", since no flag suppresses it.
        /// </summary>
        private ushort m_fasDllTimelinessClass;
        
        public FasDllTimelinessClass()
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
                // Stays true after a null assignment; clear it by hand to stop writing nodeId.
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
                // Raised even when the value matches the default false.
                this.writeAccessSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("fasDllTimelinessClass", Namespace="x-schema:FdtFFH1ManagementSchema.xml")]
        public ushort fasDllTimelinessClass
        {
            get
            {
                return this.m_fasDllTimelinessClass;
            }
            set
            {
                this.m_fasDllTimelinessClass = value;
            }
        }
    }
}
