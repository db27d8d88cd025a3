/*
 * Stores the uint fasDllSubscriberSynchronizingDlcep as an XML attribute, with nodeId, readAccess
 * and writeAccess on the same element. XmlSerializer writes nodeId, readAccess and writeAccess
 * only when their Specified fields are true. The setters raise those fields, and deserialization
 * raises them for attributes it finds. readAccess and writeAccess default to true and false, which
 * is what a reader sees when the document omits them.
 */
namespace Fdt.Xml.FdtFFH1ManagementSchema
{
    using System.Xml.Serialization;
    using System;
    
    
    public class FasDllSubscriberSynchronizingDlcep : CommonServices.Xml.XmlSettingsBase
    {
        private string m_nodeId;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool nodeIdSpecified;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool readAccessSpecified;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool writeAccessSpecified;
        
        /// <summary>
        /// ChangeType converts the text to a bool once per new object: true here, false below.
        /// </summary>
        private bool m_readAccess = ((bool)(System.Convert.ChangeType("true", typeof(bool))));
        
        private bool m_writeAccess = ((bool)(System.Convert.ChangeType("false", typeof(bool))));
        
        /// <summary>
        /// A uint holds 0 to 4294967295; a larger number or a negative value in the document makes
        /// XmlSerializer fail the read.
        /// </summary>
        private uint m_fasDllSubscriberSynchronizingDlcep;
        
        public FasDllSubscriberSynchronizingDlcep()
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
                // Raised for any value, null included.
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
                // Assigning false still raises the flag, so writeAccess="false" then appears in
                // the output.
                this.writeAccessSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("fasDllSubscriberSynchronizingDlcep", Namespace="x-schema:FdtFFH1ManagementSchema.xml")]
        public uint fasDllSubscriberSynchronizingDlcep
        {
            get
            {
                return this.m_fasDllSubscriberSynchronizingDlcep;
            }
            set
            {
                this.m_fasDllSubscriberSynchronizingDlcep = value;
            }
        }
    }
}
