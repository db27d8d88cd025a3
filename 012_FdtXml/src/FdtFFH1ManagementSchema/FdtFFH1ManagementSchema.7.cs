/*
 * Three XmlSerializer-mapped types: T1 and FrameControlOctetNminus2 each wrap one numeric
 * attribute with nodeId, readAccess and writeAccess attributes, and SmAgent groups an SmSupport
 * element with T1, T2 and T3 child elements and its own nodeId. readAccess defaults to true and
 * writeAccess to false, and both are written only while their Specified flags are true; each
 * setter raises its flag. The numeric attributes have no flag and are written on every
 * serialization, as 0 when never assigned.
 */
namespace Fdt.Xml.FdtFFH1ManagementSchema
{
    using System.Xml.Serialization;
    using System.Xml.Schema;
    using System;
    
    public class T1 : CommonServices.Xml.XmlSettingsBase
    {
        
        private string m_nodeId;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool nodeIdSpecified;
        
        /// <summary>
        /// Convert.ChangeType turns "true" into true, so readAccess is true unless input or a
        /// caller sets it; input that omits the attribute keeps this default and leaves
        /// readAccessSpecified false.
        /// </summary>
        private bool m_readAccess = ((bool)(System.Convert.ChangeType("true", typeof(bool))));
        
        /// <summary>
        /// XmlSerializer binds this flag to readAccess by name: while false the attribute is
        /// omitted even though m_readAccess holds true, and reading the attribute sets it.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool readAccessSpecified;
        
        /// <summary>
        /// Starts false; setting it to false explicitly still raises writeAccessSpecified, so the
        /// output then contains writeAccess="false".
        /// </summary>
        private bool m_writeAccess = ((bool)(System.Convert.ChangeType("false", typeof(bool))));
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool writeAccessSpecified;
        
        /// <summary>
        /// No Specified flag, so t1 is always part of the output; a missing t1 attribute on input
        /// leaves 0, and text outside 0 to 4294967295 fails on read.
        /// </summary>
        private uint m_t1;
        
        public T1()
        {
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
                // Raised on any assignment, so setting readAccess to true, equal to its default,
                // still writes readAccess="true".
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
        
        [System.Xml.Serialization.XmlAttribute("t1", Namespace="x-schema:FdtFFH1ManagementSchema.xml")]
        public uint t1
        {
            get
            {
                return this.m_t1;
            }
            set
            {
                this.m_t1 = value;
            }
        }
    }
    
    /// <summary>
    /// Carries no attribute but nodeId; the rest of its content is the four optional child
    /// elements.
    /// </summary>
    public class SmAgent : CommonServices.Xml.XmlSettingsBase
    {
        
        private Fdt.Xml.FdtFFDataTypesSchema.SmSupport m_SmSupport;
        
        /// <summary>
        /// T1, T2 and T3 are separate child elements in the FdtFFH1ManagementSchema namespace,
        /// while SmSupport comes from FdtFFDataTypesSchema; a null field omits its element.
        /// </summary>
        private T1 m_T1;
        
        private T2 m_T2;
        
        private T3 m_T3;
        
        private string m_nodeId;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool nodeIdSpecified;
        
        public SmAgent()
        {
        }
        
        [System.Xml.Serialization.XmlElement("SmSupport", typeof(Fdt.Xml.FdtFFDataTypesSchema.SmSupport), Namespace="x-schema:FdtFFDataTypesSchema.xml")]
        public Fdt.Xml.FdtFFDataTypesSchema.SmSupport SmSupport
        {
            get
            {
                return this.m_SmSupport;
            }
            set
            {
                this.m_SmSupport = value;
            }
        }
        
        [System.Xml.Serialization.XmlElement("T1", typeof(T1), Namespace="x-schema:FdtFFH1ManagementSchema.xml")]
        public T1 T1
        {
            get
            {
                return this.m_T1;
            }
            set
            {
                this.m_T1 = value;
            }
        }
        
        [System.Xml.Serialization.XmlElement("T2", typeof(T2), Namespace="x-schema:FdtFFH1ManagementSchema.xml")]
        public T2 T2
        {
            get
            {
                return this.m_T2;
            }
            set
            {
                this.m_T2 = value;
            }
        }
        
        [System.Xml.Serialization.XmlElement("T3", typeof(T3), Namespace="x-schema:FdtFFH1ManagementSchema.xml")]
        public T3 T3
        {
            get
            {
                return this.m_T3;
            }
            set
            {
                this.m_T3 = value;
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
    }
    
    /// <summary>
    /// Same attribute layout as T1, with readAccess true and writeAccess false by default, but its
    /// value is a ushort, so the attribute text must parse as 0 to 65535 or deserialization fails.
    /// </summary>
    public class FrameControlOctetNminus2 : CommonServices.Xml.XmlSettingsBase
    {
        
        private string m_nodeId;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool nodeIdSpecified;
        
        private bool m_readAccess = ((bool)(System.Convert.ChangeType("true", typeof(bool))));
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool readAccessSpecified;
        
        private bool m_writeAccess = ((bool)(System.Convert.ChangeType("false", typeof(bool))));
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool writeAccessSpecified;
        
        private ushort m_frameControlOctetNminus2;
        
        public FrameControlOctetNminus2()
        {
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
        
        [System.Xml.Serialization.XmlAttribute("frameControlOctetNminus2", Namespace="x-schema:FdtFFH1ManagementSchema.xml")]
        public ushort frameControlOctetNminus2
        {
            get
            {
                return this.m_frameControlOctetNminus2;
            }
            set
            {
                this.m_frameControlOctetNminus2 = value;
            }
        }
    }
}
