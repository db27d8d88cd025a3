/*
 * Holds a uint index, with nodeId, readAccess and writeAccess, as attributes of one XML element;
 * FbStartEntry embeds it as its FbObjectIndex child. readAccess and writeAccess default to true
 * and false. They are written only after their Specified fields turn true, by a setter or by
 * reading them from a document. index is always written.
 */
namespace Fdt.Xml.FdtFFH1ManagementSchema
{
    using System.Xml.Serialization;
    using System;
    
    
    public class FbObjectIndex : CommonServices.Xml.XmlSettingsBase
    {
        private string m_nodeId;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool nodeIdSpecified;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool readAccessSpecified;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool writeAccessSpecified;
        
        /// <summary>
        /// Convert.ChangeType gives true here and false for m_writeAccess.
        /// </summary>
        private bool m_readAccess = ((bool)(System.Convert.ChangeType("true", typeof(bool))));
        
        private bool m_writeAccess = ((bool)(System.Convert.ChangeType("false", typeof(bool))));
        
        /// <summary>
        /// No Specified flag, so even 0 is written as index="0".
        /// </summary>
        private uint m_index;
        
        public FbObjectIndex()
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
                // Set regardless of the value, and nothing here clears it.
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
        /// index is qualified with FDTDataTypesSchema, the same namespace as nodeId and the access
        /// flags.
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
