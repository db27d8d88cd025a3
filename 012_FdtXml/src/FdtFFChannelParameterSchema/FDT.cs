/*
 * Maps an FF channel-parameter element that holds one channel type and one channel as child
 * elements in the channel-parameter namespace. It also carries a nodeId attribute qualified by the
 * FDT data-types namespace, which is written only after it has been set.
 */
namespace Fdt.Xml.FdtFFChannelParameterSchema {
    public class FDT : CommonServices.Xml.XmlSettingsBase {
        private FDTChannelType m_FDTChannelType;
        private FDTChannel m_FDTChannel;
        private string m_nodeId;
        [System.Xml.Serialization.XmlIgnore()]
        public bool nodeIdSpecified;
        public FDT() {
        }
        /// <summary>
        /// Child elements left null are omitted from the written XML, so they need no Specified
        /// flag.
        /// </summary>
        [System.Xml.Serialization.XmlElement("FDTChannelType", typeof(FDTChannelType), Namespace="x-schema:FdtFFChannelParameterSchema.xml")]
        public FDTChannelType FDTChannelType {
            get {
                return this.m_FDTChannelType;
            }
            set {
                this.m_FDTChannelType = value;
            }
        }
        [System.Xml.Serialization.XmlElement("FDTChannel", typeof(FDTChannel), Namespace="x-schema:FdtFFChannelParameterSchema.xml")]
        public FDTChannel FDTChannel {
            get {
                return this.m_FDTChannel;
            }
            set {
                this.m_FDTChannel = value;
            }
        }
        /// <summary>
        /// nodeIdSpecified gates this attribute; the setter raises it.
        /// </summary>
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
