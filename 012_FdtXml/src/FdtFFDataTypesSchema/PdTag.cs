/*
 * Holds the attributes of one XML element as a serializable object: a string node id, read and
 * write access flags, and a string tag, each written as a namespace-qualified attribute. The
 * nodeId, readAccess and writeAccess setters also set a matching ...Specified field. XmlSerializer
 * checks that field to decide whether to write the attribute, so a value appears in output only
 * after code or the deserializer has assigned it.
 */
namespace Fdt.Xml.FdtFFDataTypesSchema {
    using System.Xml.Serialization;
    using CommonServices.Xml;
    public class PdTag : XmlSettingsBase {
        private string m_nodeId;
        /// <summary>
        /// XmlIgnore keeps this flag out of the XML. XmlSerializer pairs it with nodeId by name,
        /// and false suppresses the nodeId attribute.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public bool nodeIdSpecified;
        [System.Xml.Serialization.XmlAttribute("nodeId", Namespace = "x-schema:FDTDataTypesSchema.xml")]
        public string nodeId {
            get {
                return this.m_nodeId;
            }
            set {
                this.m_nodeId = value;
                this.nodeIdSpecified = true;
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public bool readAccessSpecified;
        /// <summary>
        /// Starts as true, but readAccessSpecified stays false until the setter runs. A fresh
        /// object therefore writes no readAccess attribute, while readers of the property still see
        /// true.
        /// </summary>
        private bool m_readAccess = ((bool)(System.Convert.ChangeType("true", typeof(bool))));
        [System.Xml.Serialization.XmlAttribute("readAccess", Namespace = "x-schema:FDTDataTypesSchema.xml")]
        public bool readAccess {
            get {
                return this.m_readAccess;
            }
            set {
                this.m_readAccess = value;
                this.readAccessSpecified = true;
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public bool writeAccessSpecified;
        private bool m_writeAccess = ((bool)(System.Convert.ChangeType("false", typeof(bool))));
        [System.Xml.Serialization.XmlAttribute("writeAccess", Namespace = "x-schema:FDTDataTypesSchema.xml")]
        public bool writeAccess {
            get {
                return this.m_writeAccess;
            }
            set {
                this.m_writeAccess = value;
                this.writeAccessSpecified = true;
            }
        }

        /// <summary>
        /// There is no Specified flag here, so the attribute is written whenever m_tag is non-null
        /// and left out when it is null.
        /// </summary>
        private string m_tag;
        [System.Xml.Serialization.XmlAttribute("tag", Namespace = "x-schema:FDTDataTypesSchema.xml")]
        public string tag {
            get {
                return this.m_tag;
            }
            set {
                this.m_tag = value;
            }
        }
    }
}
