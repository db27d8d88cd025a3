/*
 * Maps a time resolution entry to XML as an unsigned 16-bit attribute, alongside an optional
 * nodeId and optional read and write access flags. Access defaults to read-only, true and false,
 * but neither flag is written until its setter raises the matching Specified field. The resolution
 * has no flag, so it is written on every instance.
 */
#pragma warning disable 1591

namespace Fdt.Xml.FdtFFH1ManagementSchema {

    public class TimeResolution : CommonServices.Xml.XmlSettingsBase {
        private string m_nodeId;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool nodeIdSpecified;

        /// <summary>
        /// Convert.ChangeType parses "true" into true. readAccessSpecified stays false, so the
        /// default is reported by the getter but not written.
        /// </summary>
        private bool m_readAccess = (bool)System.Convert.ChangeType("true", typeof(bool));

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool readAccessSpecified;

        private bool m_writeAccess = (bool)System.Convert.ChangeType("false", typeof(bool));

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool writeAccessSpecified;

        /// <summary>
        /// A ushort holds 0 to 65535 and starts at 0, so a new instance writes timeResolution="0".
        /// An input value outside that range, or a negative one, makes reading fail.
        /// </summary>
        private ushort m_timeResolution;
        public TimeResolution() {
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
        /// Bound to FdtFFH1ManagementSchema, not to the FDTDataTypesSchema namespace that the
        /// access attributes use.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("timeResolution", Namespace="x-schema:FdtFFH1ManagementSchema.xml")]
        public ushort timeResolution {
            get {
                return m_timeResolution;
            }
            set {
                m_timeResolution = value;
            }
        }
    }
}

#pragma warning restore 1591
