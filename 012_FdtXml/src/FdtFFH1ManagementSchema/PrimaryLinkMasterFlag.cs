/*
 * Maps a primary link master flag entry to XML as four attributes: an optional nodeId, optional
 * read and write access flags, and the flag value itself. readAccess defaults to true and
 * writeAccess to false, but both stay unwritten until assigned, because their setters raise
 * Specified flags. The flag value has no Specified flag, so it is always written.
 */
#pragma warning disable 1591

namespace Fdt.Xml.FdtFFH1ManagementSchema {

    public class PrimaryLinkMasterFlag : CommonServices.Xml.XmlSettingsBase {
        private string m_nodeId;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool nodeIdSpecified;

        /// <summary>
        /// Convert.ChangeType parses the string into true; readAccessSpecified still starts false,
        /// so the default alone is not written.
        /// </summary>
        private bool m_readAccess = (bool)System.Convert.ChangeType("true", typeof(bool));

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool readAccessSpecified;

        /// <summary>
        /// Parses to false and, like readAccess, is omitted until it is set.
        /// </summary>
        private bool m_writeAccess = (bool)System.Convert.ChangeType("false", typeof(bool));

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool writeAccessSpecified;

        /// <summary>
        /// Defaults to true and has no Specified flag, so a new instance writes
        /// primaryLinkMasterFlag="true".
        /// </summary>
        private bool m_primaryLinkMasterFlag = (bool)System.Convert.ChangeType("true", typeof(bool));
        public PrimaryLinkMasterFlag() {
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
        /// Uses the FdtFFH1ManagementSchema namespace, while the access attributes above use
        /// FDTDataTypesSchema.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("primaryLinkMasterFlag", Namespace="x-schema:FdtFFH1ManagementSchema.xml")]
        public bool primaryLinkMasterFlag {
            get {
                return m_primaryLinkMasterFlag;
            }
            set {
                m_primaryLinkMasterFlag = value;
            }
        }
    }
}

#pragma warning restore 1591
