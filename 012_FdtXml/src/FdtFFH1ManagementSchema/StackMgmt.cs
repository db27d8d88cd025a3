/*
 * Maps a stack-management element with one StackCapabilities child element and a nodeId attribute.
 * nodeId is written only after its setter sets nodeIdSpecified, which XmlSerializer checks by
 * name.
 */
namespace Fdt.Xml.FdtFFH1ManagementSchema {
    using System.Xml.Serialization;
    using CommonServices.Xml;
    public class StackMgmt : XmlSettingsBase {
        /// <summary>
        /// Serialized as a nested element in the management namespace; when this is null, the
        /// element is left out.
        /// </summary>
        private StackCapabilities m_StackCapabilities;
        [System.Xml.Serialization.XmlElement("StackCapabilities", typeof(StackCapabilities), Namespace="x-schema:FdtFFH1ManagementSchema.xml")]
        public StackCapabilities StackCapabilities {
            get {
                return this.m_StackCapabilities;
            }
            set {
                this.m_StackCapabilities = value;
            }
        }
        private string m_nodeId;
        [System.Xml.Serialization.XmlIgnore()]
        public bool nodeIdSpecified;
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
    }
}
