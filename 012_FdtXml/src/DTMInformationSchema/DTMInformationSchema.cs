/*
 * Maps a DTM information document for XmlSerializer as a chain of nested objects. The FDT root
 * holds one DtmInfo, which holds FDT version, version information and a list of DtmDeviceTypes,
 * and each of those lists DtmDeviceType entries from the shared data-types schema. Every class
 * carries an optional nodeId attribute in the data-types namespace, paired with a public Specified
 * flag that only its setter raises. Child objects start null and lists start empty, so a freshly
 * built tree serializes to bare elements until callers fill it in.
 */
namespace Fdt.Xml.DTMInformationSchema {
    using System.Xml.Serialization;
    using System.Collections;
    
    
    public class FDT : CommonServices.Xml.XmlSettingsBase {
        
        private DtmInfo m_DtmInfo;
        
        private string m_nodeId;
        
        /// <summary>
        /// The serializer does not write this field as data, but it reads it through its Specified
        /// convention: while false, nodeId is left out of the output. Assigning nodeId sets it,
        /// even when the value is the same.
        /// </summary>
        [XmlIgnore()]
        public bool nodeIdSpecified;
        
        public FDT() {
        }
        
        /// <summary>
        /// Null by default, and XmlSerializer writes no DtmInfo element while it stays null.
        /// </summary>
        [XmlElement("DtmInfo", typeof(DtmInfo), Namespace="x-schema:DTMInformationSchema.xml")]
        public DtmInfo DtmInfo {
            get {
                return this.m_DtmInfo;
            }
            set {
                this.m_DtmInfo = value;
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
    }
    
    public class DtmInfo : CommonServices.Xml.XmlSettingsBase {
        
        private FDTVersion m_FDTVersion;
        
        private Fdt.Xml.FDTDataTypesSchema.VersionInformation m_VersionInformation;
        
        private string m_nodeId;
        
        [XmlIgnore()]
        public bool nodeIdSpecified;
        
        private System.Collections.ArrayList m_DtmDeviceTypes = new System.Collections.ArrayList();
        
        public DtmInfo() {
        }
        
        [XmlElement("FDTVersion", typeof(FDTVersion), Namespace="x-schema:DTMInformationSchema.xml")]
        public FDTVersion FDTVersion {
            get {
                return this.m_FDTVersion;
            }
            set {
                this.m_FDTVersion = value;
            }
        }
        
        /// <summary>
        /// The element is qualified with the data-types schema namespace rather than this schema's,
        /// so it is written in that namespace even though it sits inside DtmInfo.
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
        
        /// <summary>
        /// Each DtmDeviceTypes item in the list becomes its own repeated DtmDeviceTypes element
        /// directly under DtmInfo. There is no wrapping element, and list order is document order.
        /// </summary>
        [XmlElement("DtmDeviceTypes", typeof(DtmDeviceTypes), Namespace="x-schema:DTMInformationSchema.xml")]
        public System.Collections.ArrayList DtmDeviceTypes {
            get {
                return this.m_DtmDeviceTypes;
            }
            set {
                this.m_DtmDeviceTypes = value;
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
    }
    
    public class DtmDeviceTypes : CommonServices.Xml.XmlSettingsBase {
        
        private string m_nodeId;
        
        [XmlIgnore()]
        public bool nodeIdSpecified;
        
        private System.Collections.ArrayList m_DtmDeviceType = new System.Collections.ArrayList();
        
        public DtmDeviceTypes() {
        }
        
        /// <summary>
        /// Items are DtmDeviceType objects from the data-types schema and are written in that
        /// schema's namespace.
        /// </summary>
        [XmlElement("DtmDeviceType", typeof(Fdt.Xml.FDTDataTypesSchema.DtmDeviceType), Namespace="x-schema:FDTDataTypesSchema.xml")]
        public System.Collections.ArrayList DtmDeviceType {
            get {
                return this.m_DtmDeviceType;
            }
            set {
                this.m_DtmDeviceType = value;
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
    }
}
