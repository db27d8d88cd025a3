/*
 * Carries the attributes of one SmSetAddressRequest element as a serializable class. The string
 * attributes nodeId, tag and communicationReference are written only when non-null, and nodeId
 * also needs its Specified flag. The three ushort attributes are always written. The attributes
 * come from three schema namespaces, one of which repeats the name nodeId.
 */
namespace Fdt.Xml.FdtFFH1CommunicationSchema {
    public class SmSetAddressRequest : CommonServices.Xml.XmlSettingsBase {
        
        private string m_nodeId;
        
        [System.Xml.Serialization.XmlIgnore()]
        public bool nodeIdSpecified;
        
        private string m_communicationReference;
        
        private string m_tag;
        
        /// <summary>
        /// Maps to a second nodeId attribute in the FdtFFDataTypesSchema namespace; it is a 16-bit
        /// number, unlike the string nodeId, so the XML can carry both.
        /// </summary>
        private ushort m_fftypes_nodeId;
        
        /// <summary>
        /// ushort keeps both values within 0 through 65535; with no Specified flag, an unset value
        /// is written as 0.
        /// </summary>
        private ushort m_smAPClockSyncInterval;
        
        private ushort m_smPrimaryAPTimePublisher;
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
        
        [System.Xml.Serialization.XmlAttribute("communicationReference", Namespace="x-schema:FdtFFDataTypesSchema.xml")]
        public string communicationReference {
            get {
                return this.m_communicationReference;
            }
            set {
                this.m_communicationReference = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttribute("tag", Namespace="x-schema:FDTDataTypesSchema.xml")]
        public string tag {
            get {
                return this.m_tag;
            }
            set {
                this.m_tag = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttribute("nodeId", Namespace="x-schema:FdtFFDataTypesSchema.xml")]
        public ushort fftypes_nodeId {
            get {
                return this.m_fftypes_nodeId;
            }
            set {
                this.m_fftypes_nodeId = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttribute("smAPClockSyncInterval", Namespace="x-schema:FdtFFH1CommunicationSchema.xml")]
        public ushort smAPClockSyncInterval {
            get {
                return this.m_smAPClockSyncInterval;
            }
            set {
                this.m_smAPClockSyncInterval = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttribute("smPrimaryAPTimePublisher", Namespace="x-schema:FdtFFH1CommunicationSchema.xml")]
        public ushort smPrimaryAPTimePublisher {
            get {
                return this.m_smPrimaryAPTimePublisher;
            }
            set {
                this.m_smPrimaryAPTimePublisher = value;
            }
        }
    }
}
