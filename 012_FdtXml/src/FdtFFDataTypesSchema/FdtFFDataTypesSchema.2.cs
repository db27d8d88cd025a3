/*
 * Maps two data type elements: DataLinkAddress, a triple of 16-bit numbers, and CurrentTime, which
 * holds access flags and a raw time value. Both carry the shared string nodeId attribute from the
 * FDT data types namespace along with its nodeIdSpecified flag. CurrentTime uses the same
 * Specified pattern for readAccess and writeAccess.
 */
namespace Fdt.Xml.FdtFFDataTypesSchema {
    public class DataLinkAddress : CommonServices.Xml.XmlSettingsBase {
        
        private string m_nodeId;
        
        [System.Xml.Serialization.XmlIgnore()]
        public bool nodeIdSpecified;
        
        private ushort m_linkId;
        
        /// <summary>
        /// Backs a second attribute, also named nodeId but in the FdtFFDataTypesSchema namespace;
        /// the leading underscore keeps its C# name apart from the string nodeId property.
        /// </summary>
        private ushort m__nodeId;
        
        private ushort m_selector;
        [System.Xml.Serialization.XmlAttribute("nodeId", Namespace="x-schema:FDTDataTypesSchema.xml")]
        public string nodeId {
            get {
                return this.m_nodeId;
            }
            set {
                this.m_nodeId = value;
                nodeIdSpecified = true;
            }
        }
        
        /// <summary>
        /// ushort limits linkId, _nodeId and selector to 0 through 65535; with no Specified flags,
        /// all three are written even when left at 0.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("linkId", Namespace="x-schema:FdtFFDataTypesSchema.xml")]
        public ushort linkId {
            get {
                return this.m_linkId;
            }
            set {
                this.m_linkId = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttribute("nodeId", Namespace="x-schema:FdtFFDataTypesSchema.xml")]
        public ushort _nodeId {
            get {
                return this.m__nodeId;
            }
            set {
                this.m__nodeId = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttribute("selector", Namespace="x-schema:FdtFFDataTypesSchema.xml")]
        public ushort selector {
            get {
                return this.m_selector;
            }
            set {
                this.m_selector = value;
            }
        }
    }

    public class CurrentTime : CommonServices.Xml.XmlSettingsBase {
        
        private string m_nodeId;
        
        [System.Xml.Serialization.XmlIgnore()]
        public bool nodeIdSpecified;
        
        /// <summary>
        /// These flags start false, so the default access values are not written until a setter
        /// runs.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public bool readAccessSpecified;
        
        [System.Xml.Serialization.XmlIgnore()]
        public bool writeAccessSpecified;
        
        /// <summary>
        /// Convert.ChangeType parses the text, giving true here and false for writeAccess; these
        /// defaults stay in effect when the XML has no such attribute.
        /// </summary>
        private bool m_readAccess = ((bool)(System.Convert.ChangeType("true", typeof(bool))));
        
        private bool m_writeAccess = ((bool)(System.Convert.ChangeType("false", typeof(bool))));
        
        private byte[] m_timeValue;
        [System.Xml.Serialization.XmlAttribute("nodeId", Namespace="x-schema:FDTDataTypesSchema.xml")]
        public string nodeId {
            get {
                return this.m_nodeId;
            }
            set {
                this.m_nodeId = value;
                nodeIdSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlAttribute("readAccess", Namespace="x-schema:FDTDataTypesSchema.xml")]
        public bool readAccess {
            get {
                return this.m_readAccess;
            }
            set {
                this.m_readAccess = value;
                readAccessSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlAttribute("writeAccess", Namespace="x-schema:FDTDataTypesSchema.xml")]
        public bool writeAccess {
            get {
                return this.m_writeAccess;
            }
            set {
                this.m_writeAccess = value;
                writeAccessSpecified = true;
            }
        }
        
        /// <summary>
        /// hexBinary writes each byte as two hex digits, so the bytes 0x01 and 0xAB become the text
        /// 01AB; a null array leaves the attribute out.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("timeValue", DataType="hexBinary", Namespace="x-schema:FdtFFDataTypesSchema.xml")]
        public byte[] timeValue {
            get {
                return this.m_timeValue;
            }
            set {
                this.m_timeValue = value;
            }
        }
    }
}
