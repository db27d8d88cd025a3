/*
 * Maps one audit trail entry for a changed variable to XML: the old and new values become
 * ChangedFrom and ChangedTo child elements, and the identifying data becomes attributes. nodeId
 * and descriptor are optional, because their setters raise companion Specified flags that
 * XmlSerializer checks before writing them. name has no flag and is written whenever it is
 * non-null.
 */
#pragma warning disable 1591

namespace Fdt.Xml.DTMAuditTrailSchema {

    public class AuditTrailVariableEvent : CommonServices.Xml.XmlSettingsBase {
        /// <summary>
        /// Either child may stay null; a null child element is left out of the output rather than
        /// written empty.
        /// </summary>
        private ChangedFrom m_ChangedFrom;

        private ChangedTo m_ChangedTo;

        private string m_nodeId;

        /// <summary>
        /// XmlSerializer reads this flag to decide whether nodeId is written, and sets it to true
        /// when reading input that carries the attribute; XmlIgnore keeps the flag itself out of
        /// the XML.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool nodeIdSpecified;

        private string m_name;

        private string m_descriptor;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool descriptorSpecified;
        public AuditTrailVariableEvent() {
        }

        [System.Xml.Serialization.XmlElement("ChangedFrom", typeof(ChangedFrom), Namespace="x-schema:DTMAuditTrailSchema.xml")]
        public ChangedFrom ChangedFrom {
            get {
                return m_ChangedFrom;
            }
            set {
                m_ChangedFrom = value;
            }
        }

        [System.Xml.Serialization.XmlElement("ChangedTo", typeof(ChangedTo), Namespace="x-schema:DTMAuditTrailSchema.xml")]
        public ChangedTo ChangedTo {
            get {
                return m_ChangedTo;
            }
            set {
                m_ChangedTo = value;
            }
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

        /// <summary>
        /// There is no Specified flag, so this attribute appears on every instance whose name is
        /// not null.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("name", Namespace="x-schema:FDTDataTypesSchema.xml")]
        public string name {
            get {
                return m_name;
            }
            set {
                m_name = value;
            }
        }

        [System.Xml.Serialization.XmlAttribute("descriptor", Namespace="x-schema:FDTDataTypesSchema.xml")]
        public string descriptor {
            get {
                return m_descriptor;
            }
            set {
                m_descriptor = value;
                descriptorSpecified = true;
            }
        }
    }
}

#pragma warning restore 1591
