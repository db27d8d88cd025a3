/*
 * Maps a module entry for XmlSerializer as three optional child elements (version information,
 * channel references, exported variables) and attributes such as nodeId, moduleId, moduleTypeId,
 * slot, the access flags, redundant and configurationData. Every attribute except moduleId follows
 * the Specified pattern: a public bool named after the member decides whether XmlSerializer writes
 * it, and each property setter raises that flag. moduleId has no flag and is written on every
 * serialization, as 0 if never set. Fields with non-zero defaults keep them when the attribute is
 * absent from the input, because XmlSerializer leaves unread members as construction left them.
 */
namespace Fdt.Xml.DTMParameterSchema
{
    using System.Xml.Serialization;
    using System.Xml.Schema;
    using System;

    public class Module : CommonServices.Xml.XmlSettingsBase
    {
        
        private Fdt.Xml.FDTDataTypesSchema.VersionInformation m_VersionInformation;
        
        private Fdt.Xml.FDTDataTypesSchema.ChannelReferences m_ChannelReferences;
        
        private ExportedVariables m_ExportedVariables;
        
        private string m_nodeId;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool nodeIdSpecified;

        /// <summary>
        /// readAccessSpecified and writeAccessSpecified sit apart from their backing fields but
        /// work the same way: while false the attribute is left out even though the field holds a
        /// default.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool readAccessSpecified;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool writeAccessSpecified;
        
        /// <summary>
        /// No Specified flag, so moduleId is written on every serialization; an unset value appears
        /// as 0, and attribute text outside 0 to 4294967295 fails on read.
        /// </summary>
        private uint m_moduleId;
        
        private uint m_moduleTypeId;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool moduleTypeIdSpecified;
        
        private uint m_slot;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool slotSpecified;
        
        /// <summary>
        /// Convert.ChangeType turns "true" into true; input without readAccess keeps it true, while
        /// output omits it unless readAccessSpecified is set, so a reader of that output sees no
        /// attribute rather than the default.
        /// </summary>
        private bool m_readAccess = ((bool)(System.Convert.ChangeType("true", typeof(bool))));
        
        /// <summary>
        /// Starts false by the same conversion, with the same omission rule through
        /// writeAccessSpecified.
        /// </summary>
        private bool m_writeAccess = ((bool)(System.Convert.ChangeType("false", typeof(bool))));
        
        /// <summary>
        /// Starts true; redundantSpecified stays false until the setter runs or input supplies the
        /// attribute.
        /// </summary>
        private bool m_redundant = ((bool)(System.Convert.ChangeType("true", typeof(bool))));
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool redundantSpecified;
        
        /// <summary>
        /// XmlSerializer encodes a byte[] attribute as base64 text, e.g. bytes 1, 2, 3 become
        /// "AQID".
        /// </summary>
        private byte[] m_configurationData;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool configurationDataSpecified;
        
        public Module()
        {
        }
        
        [System.Xml.Serialization.XmlElement("VersionInformation", typeof(Fdt.Xml.FDTDataTypesSchema.VersionInformation), Namespace="x-schema:FDTDataTypesSchema.xml")]
        public Fdt.Xml.FDTDataTypesSchema.VersionInformation VersionInformation
        {
            get
            {
                return this.m_VersionInformation;
            }
            set
            {
                this.m_VersionInformation = value;
            }
        }
        
        [System.Xml.Serialization.XmlElement("ChannelReferences", typeof(Fdt.Xml.FDTDataTypesSchema.ChannelReferences), Namespace="x-schema:FDTDataTypesSchema.xml")]
        public Fdt.Xml.FDTDataTypesSchema.ChannelReferences ChannelReferences
        {
            get
            {
                return this.m_ChannelReferences;
            }
            set
            {
                this.m_ChannelReferences = value;
            }
        }
        
        [System.Xml.Serialization.XmlElement("ExportedVariables", typeof(ExportedVariables), Namespace="x-schema:DTMParameterSchema.xml")]
        public ExportedVariables ExportedVariables
        {
            get
            {
                return this.m_ExportedVariables;
            }
            set
            {
                this.m_ExportedVariables = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttribute("nodeId", Namespace="x-schema:FDTDataTypesSchema.xml")]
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
        
        [System.Xml.Serialization.XmlAttribute("readAccess", Namespace="x-schema:FDTDataTypesSchema.xml")]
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
        
        [System.Xml.Serialization.XmlAttribute("writeAccess", Namespace="x-schema:FDTDataTypesSchema.xml")]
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
        /// nodeId, readAccess and writeAccess are qualified with the FDTDataTypesSchema namespace,
        /// while moduleId and the attributes after it use DTMParameterSchema; input must match each
        /// to bind.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("moduleId", Namespace="x-schema:DTMParameterSchema.xml")]
        public uint moduleId
        {
            get
            {
                return this.m_moduleId;
            }
            set
            {
                this.m_moduleId = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttribute("moduleTypeId", Namespace="x-schema:DTMParameterSchema.xml")]
        public uint moduleTypeId
        {
            get
            {
                return this.m_moduleTypeId;
            }
            set
            {
                this.m_moduleTypeId = value;
                this.moduleTypeIdSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlAttribute("slot", Namespace="x-schema:DTMParameterSchema.xml")]
        public uint slot
        {
            get
            {
                return this.m_slot;
            }
            set
            {
                this.m_slot = value;
                this.slotSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlAttribute("redundant", Namespace="x-schema:DTMParameterSchema.xml")]
        public bool redundant
        {
            get
            {
                return this.m_redundant;
            }
            set
            {
                this.m_redundant = value;
                this.redundantSpecified = true;
            }
        }

        [System.Xml.Serialization.XmlAttribute("configurationData", Namespace="x-schema:DTMParameterSchema.xml")]
        public byte[] configurationData
        {
            get
            {
                return this.m_configurationData;
            }
            set
            {
                this.m_configurationData = value;
                // Assigning null still raises the flag.
                this.configurationDataSpecified = true;
            }
        }
    }
}
