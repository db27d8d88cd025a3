/*
 * Describes a channel type node for XmlSerializer: shared version information plus the nodeId,
 * gatewayBusCategory and statusChannel attributes. Every attribute has a Specified flag raised
 * only by its setter, so a freshly built object writes none of them. statusChannel in particular
 * keeps its default true in memory without emitting it.
 */
namespace Fdt.Xml.FdtFFChannelParameterSchema {
    using System.Xml.Serialization;
    
    
    public class FDTChannelType : CommonServices.Xml.XmlSettingsBase {
        
        private Fdt.Xml.FDTDataTypesSchema.VersionInformation m_VersionInformation;
        
        private string m_nodeId;
        
        [XmlIgnore()]
        public bool nodeIdSpecified;
        
        private string m_gatewayBusCategory;
        
        [XmlIgnore()]
        public bool gatewayBusCategorySpecified;
        
        [XmlIgnore()]
        public bool statusChannelSpecified;
        
        /// <summary>
        /// Convert.ChangeType parses the literal to true. When a document omits statusChannel,
        /// deserialization leaves this true and statusChannelSpecified false.
        /// </summary>
        private bool m_statusChannel = ((bool)(System.Convert.ChangeType("true", typeof(bool))));
        
        public FDTChannelType() {
        }
        
        /// <summary>
        /// The type and namespace come from the shared data-types schema. A null value leaves the
        /// element out.
        /// </summary>
        [XmlElement("VersionInformation", typeof(Fdt.Xml.FDTDataTypesSchema.VersionInformation), Namespace="x-schema:FDTDataTypesSchema.xml")]
        public Fdt.Xml.FDTDataTypesSchema.VersionInformation VersionInformation {
            get {
                return this.m_VersionInformation;
            }
            set {
                this.m_VersionInformation = value;
            }
        }
        
        [XmlAttribute("nodeId", Namespace="x-schema:FDTDataTypesSchema.xml")]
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
        /// Qualified with this channel schema's namespace, unlike nodeId, which uses the shared
        /// data-types namespace.
        /// </summary>
        [XmlAttribute("gatewayBusCategory", Namespace="x-schema:FdtFFChannelParameterSchema.xml")]
        public string gatewayBusCategory {
            get {
                return this.m_gatewayBusCategory;
            }
            set {
                this.m_gatewayBusCategory = value;
                this.gatewayBusCategorySpecified = true;
            }
        }
        
        [XmlAttribute("statusChannel", Namespace="x-schema:FdtFFChannelParameterSchema.xml")]
        public bool statusChannel {
            get {
                return this.m_statusChannel;
            }
            set {
                this.m_statusChannel = value;
                this.statusChannelSpecified = true;
            }
        }
    }
}
