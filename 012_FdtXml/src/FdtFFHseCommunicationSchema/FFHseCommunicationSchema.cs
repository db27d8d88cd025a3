/*
 * Defines XML-mapped query classes: SmFindTagQuery bundles optional address and query child
 * elements with nodeId, communicationReference and queryType attributes, and SourceIP wraps a
 * single IP element. The child types come from the data-types and H1 communication namespaces, and
 * each is serialized in the XML namespace named on its property. None of the classes check which
 * children are filled in against the chosen queryType.
 */
namespace Fdt.Xml.FdtFFHseCommunicationSchema {
    using Fdt.Xml.FdtFFDataTypesSchema;
    using System.Xml;
    using System.Xml.Serialization;
    
    
    /// <summary>
    /// Every child element is optional and is written only when non-null, so a caller fills in just
    /// the parts relevant to its query. Only nodeId has a Specified flag. communicationReference is
    /// skipped when null, and queryType is always written.
    /// </summary>
    public class SmFindTagQuery : CommonServices.Xml.XmlSettingsBase {
        
        private Fdt.Xml.FdtFFDataTypesSchema.IP m_IP;
        
        private Fdt.Xml.FdtFFDataTypesSchema.DataLinkAddress m_DataLinkAddress;
        
        private Fdt.Xml.FdtFFH1CommunicationSchema.SmQueryPhysicalDevice m_SmQueryPhysicalDevice;
        
        private Fdt.Xml.FdtFFH1CommunicationSchema.SmQueryVFD m_SmQueryVFD;
        
        private Fdt.Xml.FdtFFH1CommunicationSchema.SmQueryFB m_SmQueryFB;
        
        /// <summary>
        /// SmQueryVFDRef and SmQueryDeviceIndex are types from this namespace. The three other
        /// query elements come from the H1 communication namespace.
        /// </summary>
        private SmQueryVFDRef m_SmQueryVFDRef;
        
        private SmQueryDeviceIndex m_SmQueryDeviceIndex;
        
        private string m_nodeId;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool nodeIdSpecified;
        
        /// <summary>
        /// A plain string with no Specified flag. It is written whenever it is non-null and lives
        /// in the FdtFFDataTypesSchema namespace.
        /// </summary>
        private string m_communicationReference;
        
        /// <summary>
        /// Starts at the enum's zero member, so an instance whose queryType is never assigned
        /// writes queryType="queryPrimaryPD".
        /// </summary>
        private queryTypeEnum m_queryType;
        
        /// <summary>
        /// Both IP and DataLinkAddress can be set at once. Nothing here enforces a choice between
        /// them.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("IP", typeof(Fdt.Xml.FdtFFDataTypesSchema.IP), Namespace="x-schema:FdtFFDataTypesSchema.xml")]
        public Fdt.Xml.FdtFFDataTypesSchema.IP IP {
            get {
                return this.m_IP;
            }
            set {
                this.m_IP = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("DataLinkAddress", typeof(Fdt.Xml.FdtFFDataTypesSchema.DataLinkAddress), Namespace="x-schema:FdtFFDataTypesSchema.xml")]
        public Fdt.Xml.FdtFFDataTypesSchema.DataLinkAddress DataLinkAddress {
            get {
                return this.m_DataLinkAddress;
            }
            set {
                this.m_DataLinkAddress = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("SmQueryPhysicalDevice", typeof(Fdt.Xml.FdtFFH1CommunicationSchema.SmQueryPhysicalDevice), Namespace="x-schema:FdtFFH1CommunicationSchema.xml")]
        public Fdt.Xml.FdtFFH1CommunicationSchema.SmQueryPhysicalDevice SmQueryPhysicalDevice {
            get {
                return this.m_SmQueryPhysicalDevice;
            }
            set {
                this.m_SmQueryPhysicalDevice = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("SmQueryVFD", typeof(Fdt.Xml.FdtFFH1CommunicationSchema.SmQueryVFD), Namespace="x-schema:FdtFFH1CommunicationSchema.xml")]
        public Fdt.Xml.FdtFFH1CommunicationSchema.SmQueryVFD SmQueryVFD {
            get {
                return this.m_SmQueryVFD;
            }
            set {
                this.m_SmQueryVFD = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("SmQueryFB", typeof(Fdt.Xml.FdtFFH1CommunicationSchema.SmQueryFB), Namespace="x-schema:FdtFFH1CommunicationSchema.xml")]
        public Fdt.Xml.FdtFFH1CommunicationSchema.SmQueryFB SmQueryFB {
            get {
                return this.m_SmQueryFB;
            }
            set {
                this.m_SmQueryFB = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("SmQueryVFDRef", typeof(SmQueryVFDRef), Namespace="x-schema:FdtFFHseCommunicationSchema.xml")]
        public SmQueryVFDRef SmQueryVFDRef {
            get {
                return this.m_SmQueryVFDRef;
            }
            set {
                this.m_SmQueryVFDRef = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("SmQueryDeviceIndex", typeof(SmQueryDeviceIndex), Namespace="x-schema:FdtFFHseCommunicationSchema.xml")]
        public SmQueryDeviceIndex SmQueryDeviceIndex {
            get {
                return this.m_SmQueryDeviceIndex;
            }
            set {
                this.m_SmQueryDeviceIndex = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="nodeId", Namespace="x-schema:FDTDataTypesSchema.xml")]
        public string nodeId {
            get {
                return this.m_nodeId;
            }
            set {
                this.m_nodeId = value;
                this.nodeIdSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="communicationReference", Namespace="x-schema:FdtFFDataTypesSchema.xml")]
        public string communicationReference {
            get {
                return this.m_communicationReference;
            }
            set {
                this.m_communicationReference = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="queryType", Namespace="x-schema:FdtFFHseCommunicationSchema.xml")]
        public queryTypeEnum queryType {
            get {
                return this.m_queryType;
            }
            set {
                this.m_queryType = value;
            }
        }
        
        /// <summary>
        /// Each member is written as the text in its XmlEnum attribute. Reading any other text,
        /// such as a different letter case, fails deserialization. The declared order fixes the
        /// numeric values, with queryPrimaryPD as 0 and querySecondaryPD as 6.
        /// </summary>
        public enum queryTypeEnum {
            
            [System.Xml.Serialization.XmlEnumAttribute("queryPrimaryPD")]
            queryPrimaryPD,
            
            [System.Xml.Serialization.XmlEnumAttribute("queryVFD")]
            queryVFD,
            
            [System.Xml.Serialization.XmlEnumAttribute("queryFB")]
            queryFB,
            
            [System.Xml.Serialization.XmlEnumAttribute("queryElementId")]
            queryElementId,
            
            [System.Xml.Serialization.XmlEnumAttribute("queryVFDRef")]
            queryVFDRef,
            
            [System.Xml.Serialization.XmlEnumAttribute("queryDeviceIndex")]
            queryDeviceIndex,
            
            [System.Xml.Serialization.XmlEnumAttribute("querySecondaryPD")]
            querySecondaryPD,
        }
    }
    
    /// <summary>
    /// Wraps one optional IP child element, written in the FdtFFDataTypesSchema namespace. A
    /// SourceIP with a null IP writes no IP child.
    /// </summary>
    public class SourceIP : CommonServices.Xml.XmlSettingsBase {
        
        private Fdt.Xml.FdtFFDataTypesSchema.IP m_IP;
        
        [System.Xml.Serialization.XmlElementAttribute("IP", typeof(Fdt.Xml.FdtFFDataTypesSchema.IP), Namespace="x-schema:FdtFFDataTypesSchema.xml")]
        public Fdt.Xml.FdtFFDataTypesSchema.IP IP {
            get {
                return this.m_IP;
            }
            set {
                this.m_IP = value;
            }
        }
    }
}
