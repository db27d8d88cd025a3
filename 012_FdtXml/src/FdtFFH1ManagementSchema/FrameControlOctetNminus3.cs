/*
 * Holds the ushort frameControlOctetNminus3, with nodeId, readAccess and writeAccess, as
 * attributes of one XML element; LastValues holds an instance as its FrameControlOctetNminus3
 * child. nodeId, readAccess and writeAccess are written only while their Specified fields are
 * true, which the setters and deserialization bring about. When absent, readAccess and writeAccess
 * fall back to true and false.
 */
namespace Fdt.Xml.FdtFFH1ManagementSchema
{
    using System.Xml.Serialization;
    using System;
    
    
    public class FrameControlOctetNminus3 : CommonServices.Xml.XmlSettingsBase
    {
        private string m_nodeId;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool nodeIdSpecified;
        
        /// <summary>
        /// Both flags start false, so the defaults below stay out of the XML until assigned.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool readAccessSpecified;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool writeAccessSpecified;
        
        /// <summary>
        /// ChangeType parses the text, giving true; the next field parses to false.
        /// </summary>
        private bool m_readAccess = ((bool)(System.Convert.ChangeType("true", typeof(bool))));
        
        private bool m_writeAccess = ((bool)(System.Convert.ChangeType("false", typeof(bool))));
        
        /// <summary>
        /// Range 0 to 65535. The value is always written because no flag gates it, and a document
        /// value above 65535 fails the read.
        /// </summary>
        private ushort m_frameControlOctetNminus3;
        
        public FrameControlOctetNminus3()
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
                // Stays raised after a null assignment.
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
        /// Qualified with FdtFFH1ManagementSchema, unlike the other three attributes.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("frameControlOctetNminus3", Namespace="x-schema:FdtFFH1ManagementSchema.xml")]
        public ushort frameControlOctetNminus3
        {
            get
            {
                return this.m_frameControlOctetNminus3;
            }
            set
            {
                this.m_frameControlOctetNminus3 = value;
            }
        }
    }
}
