/*
 * XmlSerializer mappings for two FF H1 messages: a physical-device reply carrying a devID and a
 * disconnect request carrying a communicationReference, each also with a nodeId from the FDT
 * data-types namespace. The FF attributes are in the FF data-types namespace, have no Specified
 * flag and are written whenever they are not null. nodeId appears only after its setter has run.
 */
namespace Fdt.Xml.FdtFFH1CommunicationSchema {
    public class SmReplyPhysicalDevice : CommonServices.Xml.XmlSettingsBase {
        private string m_nodeId;
        [System.Xml.Serialization.XmlIgnore()]
        public bool nodeIdSpecified;
        private string m_devID;
        public SmReplyPhysicalDevice() {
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
        [System.Xml.Serialization.XmlAttribute("devID", Namespace="x-schema:FdtFFDataTypesSchema.xml")]
        public string devID {
            get {
                return this.m_devID;
            }
            set {
                this.m_devID = value;
            }
        }
    }
    
    public class DisconnectRequest : CommonServices.Xml.XmlSettingsBase {
        private string m_nodeId;
        [System.Xml.Serialization.XmlIgnore()]
        public bool nodeIdSpecified;
        private string m_communicationReference;
        public DisconnectRequest() {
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
        /// This uses the same attribute name and FF data-types namespace as communicationReference
        /// in the FMS request classes, so a reference read from one message can be written into
        /// another unchanged.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("communicationReference", Namespace="x-schema:FdtFFDataTypesSchema.xml")]
        public string communicationReference {
            get {
                return this.m_communicationReference;
            }
            set {
                this.m_communicationReference = value;
            }
        }
    }
}
