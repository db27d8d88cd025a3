/*
 * Represents one index value with access flags, as attributes on a single XML element: nodeId,
 * readAccess, writeAccess and index. readAccess and writeAccess have defaults, but their Specified
 * flags start false. XmlSerializer therefore leaves them out until a setter runs or a document
 * supplies them, and a reader that finds them absent sees the defaults.
 */
namespace Fdt.Xml.FdtFFH1ManagementSchema
{
    using System.Xml.Serialization;
    using System;
    
    
    public class ActiveScheduleOdIndex : CommonServices.Xml.XmlSettingsBase
    {
        private string m_nodeId;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool nodeIdSpecified;
        
        /// <summary>
        /// These flags decide output on their own, apart from the field defaults below, so the
        /// default true readAccess is not written unless it is assigned.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool readAccessSpecified;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool writeAccessSpecified;
        
        /// <summary>
        /// Convert.ChangeType turns the text into a bool, so readAccess reads true and writeAccess
        /// reads false until assigned.
        /// </summary>
        private bool m_readAccess = ((bool)(System.Convert.ChangeType("true", typeof(bool))));
        
        private bool m_writeAccess = ((bool)(System.Convert.ChangeType("false", typeof(bool))));
        
        private uint m_index;
        
        public ActiveScheduleOdIndex()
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
                // The flag rises even when the assigned value equals the default, so assigning
                // true explicitly makes the attribute appear.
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
        /// A uint with no flag, so it is always written; 0 appears as index="0".
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("index", Namespace="x-schema:FDTDataTypesSchema.xml")]
        public uint index
        {
            get
            {
                return this.m_index;
            }
            set
            {
                this.m_index = value;
            }
        }
    }
}
