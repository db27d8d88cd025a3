/*
 * Maps a schedule domain to XML: the domain bytes are carried as a single hexBinary attribute,
 * alongside an optional nodeId and optional read and write access flags. The access flags default
 * to true and false but are written only after their setters raise the Specified companions. The
 * domain has no flag and is written whenever the array is non-null.
 */
#pragma warning disable 1591

namespace Fdt.Xml.FdtFFH1ManagementSchema {

    public class ScheduleDomain : CommonServices.Xml.XmlSettingsBase {
        private string m_nodeId;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool nodeIdSpecified;

        /// <summary>
        /// Convert.ChangeType parses "true" to true. The attribute is still omitted from output
        /// until readAccess is assigned or read from input.
        /// </summary>
        private bool m_readAccess = (bool)System.Convert.ChangeType("true", typeof(bool));

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool readAccessSpecified;

        private bool m_writeAccess = (bool)System.Convert.ChangeType("false", typeof(bool));

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool writeAccessSpecified;

        /// <summary>
        /// Stays null on a new instance, and a null array writes no domain attribute.
        /// </summary>
        private byte[] m_domain;
        public ScheduleDomain() {
        }

        [System.Xml.Serialization.XmlAttribute("nodeId", Namespace="x-schema:FDTDataTypesSchema.xml")]
        public string nodeId {
            get {
                return m_nodeId;
            }
            set {
                m_nodeId = value;
                nodeIdSpecified = true;
            }
        }

        [System.Xml.Serialization.XmlAttribute("readAccess", Namespace="x-schema:FDTDataTypesSchema.xml")]
        public bool readAccess {
            get {
                return m_readAccess;
            }
            set {
                m_readAccess = value;
                readAccessSpecified = true;
            }
        }

        [System.Xml.Serialization.XmlAttribute("writeAccess", Namespace="x-schema:FDTDataTypesSchema.xml")]
        public bool writeAccess {
            get {
                return m_writeAccess;
            }
            set {
                m_writeAccess = value;
                writeAccessSpecified = true;
            }
        }

        /// <summary>
        /// Because of DataType="hexBinary", the bytes are written as hex digits, two per byte: {
        /// 0x01, 0xAB } becomes domain="01AB". On reading, the hex text is parsed back into a byte
        /// array, and text that is not valid hex makes reading fail.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("domain", DataType="hexBinary", Namespace="x-schema:FdtFFDataTypesSchema.xml")]
        public byte[] domain {
            get {
                return m_domain;
            }
            set {
                m_domain = value;
            }
        }
    }
}

#pragma warning restore 1591
