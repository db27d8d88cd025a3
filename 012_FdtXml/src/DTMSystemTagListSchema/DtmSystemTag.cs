/*
 * Maps one system-tag record to XML for XmlSerializer: a nodeId attribute qualified by the FDT
 * data-types namespace and a systemTag attribute in the system-tag-list namespace.
 */
namespace Fdt.Xml.DTMSystemTagListSchema {
    public class DtmSystemTag : CommonServices.Xml.XmlSettingsBase {
        private string m_nodeId;
        /// <summary>
        /// XmlSerializer writes nodeId only while this flag is true; the setter raises it, and
        /// XmlIgnore keeps the flag itself out of the XML.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public bool nodeIdSpecified;
        private string m_systemTag;
        public DtmSystemTag() {
        }
        [System.Xml.Serialization.XmlAttribute("nodeId", Namespace="x-schema:FDTDataTypesSchema.xml")]
        public string nodeId {
            get {
                return this.m_nodeId;
            }
            set {
                this.m_nodeId = value;
                this.nodeIdSpecified = true;
            }
        }
        /// <summary>
        /// systemTag has no Specified flag, so it is written whenever it is not null.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("systemTag", Namespace="x-schema:DTMSystemTagListSchema.xml")]
        public string systemTag {
            get {
                return this.m_systemTag;
            }
            set {
                this.m_systemTag = value;
            }
        }
    }
}
