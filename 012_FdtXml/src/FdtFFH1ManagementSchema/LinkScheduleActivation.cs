/*
 * Holds a string scheduleActivation, with nodeId, readAccess and writeAccess, as attributes of one
 * XML element. nodeId, readAccess and writeAccess are each written only while their Specified
 * field is true. The setters raise those fields, so a new instance writes none of the three.
 * scheduleActivation has no flag and appears whenever the string is non-null.
 */
namespace Fdt.Xml.FdtFFH1ManagementSchema
{
    using System.Xml.Serialization;
    using System;
    
    
    public class LinkScheduleActivation : CommonServices.Xml.XmlSettingsBase
    {
        private string m_nodeId;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool nodeIdSpecified;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool readAccessSpecified;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool writeAccessSpecified;
        
        /// <summary>
        /// Convert.ChangeType parses the literal: true here, false for m_writeAccess. These are the
        /// values a reader sees when the document omits the attributes.
        /// </summary>
        private bool m_readAccess = ((bool)(System.Convert.ChangeType("true", typeof(bool))));
        
        private bool m_writeAccess = ((bool)(System.Convert.ChangeType("false", typeof(bool))));
        
        /// <summary>
        /// Stored as text with no check here; any non-null string is written as given.
        /// </summary>
        private string m_scheduleActivation;
        
        public LinkScheduleActivation()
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
                // Not reset when the value is null.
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
        /// Qualified with FdtFFDataTypesSchema, while the other three attributes use
        /// FDTDataTypesSchema.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("scheduleActivation", Namespace="x-schema:FdtFFDataTypesSchema.xml")]
        public string scheduleActivation
        {
            get
            {
                return this.m_scheduleActivation;
            }
            set
            {
                this.m_scheduleActivation = value;
            }
        }
    }
}
