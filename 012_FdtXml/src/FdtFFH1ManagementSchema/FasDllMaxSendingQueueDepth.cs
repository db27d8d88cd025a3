/*
 * Carries the fasDllMaxSendingQueueDepth value, a ushort, as an XML attribute beside nodeId,
 * readAccess and writeAccess. Each of those three has a public Specified field that XmlSerializer
 * checks before writing, and the matching setter raises it. The depth itself is written every
 * time, 0 included.
 */
namespace Fdt.Xml.FdtFFH1ManagementSchema
{
    using System.Xml.Serialization;
    using System;
    
    
    public class FasDllMaxSendingQueueDepth : CommonServices.Xml.XmlSettingsBase
    {
        private string m_nodeId;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool nodeIdSpecified;
        
        /// <summary>
        /// Both flags start false, so a new object writes neither readAccess nor writeAccess, even
        /// though the getters return true and false.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool readAccessSpecified;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool writeAccessSpecified;
        
        /// <summary>
        /// Convert.ChangeType parses the literal, giving true here and false on the next field.
        /// </summary>
        private bool m_readAccess = ((bool)(System.Convert.ChangeType("true", typeof(bool))));
        
        private bool m_writeAccess = ((bool)(System.Convert.ChangeType("false", typeof(bool))));
        
        /// <summary>
        /// Range 0 to 65535: a document value of 65535 reads back, while 65536 makes
        /// deserialization fail.
        /// </summary>
        private ushort m_fasDllMaxSendingQueueDepth;
        
        public FasDllMaxSendingQueueDepth()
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
                // Never reset here; set nodeIdSpecified to false to drop the attribute.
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
                this.writeAccessSpecified = true;
            }
        }
        
        /// <summary>
        /// The value attribute lives in FdtFFH1ManagementSchema, while the other three use
        /// FDTDataTypesSchema, so one element carries attributes from two namespaces.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("fasDllMaxSendingQueueDepth", Namespace="x-schema:FdtFFH1ManagementSchema.xml")]
        public ushort fasDllMaxSendingQueueDepth
        {
            get
            {
                return this.m_fasDllMaxSendingQueueDepth;
            }
            set
            {
                this.m_fasDllMaxSendingQueueDepth = value;
            }
        }
    }
}
