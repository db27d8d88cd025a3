/*
 * Defines two DTM parameter elements that share one pattern: an optional nodeId plus readAccess
 * and writeAccess in the FDTDataTypesSchema namespace, and type-specific attributes in
 * DTMParameterSchema. Constructors store the access defaults straight into the backing fields, so
 * a new object reports readAccess true and writeAccess false but writes neither until a setter
 * runs or the reader finds them. DtmDevice nests four child elements drawn from two schemas, and
 * each is dropped when null.
 */
namespace Fdt.Xml.DTMParameterSchema {
    using System.Xml.Serialization;
    
    /// <summary>
    /// Holds one master-slave bus entry: the shared access attributes, a numeric busAddress and a
    /// binary configuration block.
    /// </summary>
    public class MasterSlaveBus : CommonServices.Xml.XmlSettingsBase {
        
        private string m_nodeId;
        
        /// <summary>
        /// Each Specified flag pairs with the property whose name it extends. XmlSerializer writes
        /// that attribute only while the flag is true.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public	 bool nodeIdSpecified;
        
        private bool m_readAccess;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public	 bool readAccessSpecified;
        
        private bool m_writeAccess;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public	 bool writeAccessSpecified;
        
        private uint m_busAddress;
        
        /// <summary>
        /// Holds raw bytes that are carried as one attribute value, not as a child element.
        /// </summary>
        private byte[] m_busMasterConfigurationPart;
        
        /// <summary>
        /// Convert.ChangeType parses "true" and "false" into the two defaults. Writing the fields
        /// rather than the properties leaves both Specified flags false, so the defaults are not
        /// serialized. On reading, an absent attribute keeps its default value.
        /// </summary>
        public MasterSlaveBus() {
            this.m_readAccess =  ((bool)System.Convert.ChangeType("true", typeof(bool)));
            this.m_writeAccess =  ((bool)System.Convert.ChangeType("false", typeof(bool)));
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Namespace="x-schema:FDTDataTypesSchema.xml")]
        public string nodeId {
            get {
                return this.m_nodeId;
            }
            set {
				this.m_nodeId = value;
				this.nodeIdSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Namespace="x-schema:FDTDataTypesSchema.xml")]
        public bool readAccess {
            get {
                return this.m_readAccess;
            }
            // Setting the property, even to the default true, raises readAccessSpecified, so an
            // explicit assignment always shows up in the written XML.
            set {
				this.m_readAccess = value;
				this.readAccessSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Namespace="x-schema:FDTDataTypesSchema.xml")]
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
        /// busAddress is a uint with no Specified flag, so it is always written, as 0 when never
        /// assigned. Values range from 0 to 4294967295, and a larger or negative value in the XML
        /// makes deserialization fail.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute(Namespace="x-schema:DTMParameterSchema.xml")]
        public uint busAddress {
            get {
                return this.m_busAddress;
            }
            set {
				this.m_busAddress = value;
            }
        }
        
        /// <summary>
        /// XmlSerializer writes a byte[] attribute as base64 text; for example, the bytes 1, 2, 3
        /// become "AQID". A null array leaves the attribute out.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute(Namespace="x-schema:DTMParameterSchema.xml")]
        public byte[] busMasterConfigurationPart {
            get {
                return this.m_busMasterConfigurationPart;
            }
            set {
				this.m_busMasterConfigurationPart = value;
            }
        }
    }
    
    /// <summary>
    /// Describes one device: child elements for channel references, bus information, internal
    /// topology and exported variables, plus nodeId, the access flags, a tag and a redundant flag.
    /// </summary>
    public class DtmDevice : CommonServices.Xml.XmlSettingsBase {
        
        /// <summary>
        /// ChannelReferences is a type from FDTDataTypesSchema and serializes in that namespace.
        /// The other three children use DTMParameterSchema.
        /// </summary>
        private Fdt.Xml.FDTDataTypesSchema.ChannelReferences m_ChannelReferences;
        
        private BusInformation m_BusInformation;
        
        private InternalTopology m_InternalTopology;
        
        private ExportedVariables m_ExportedVariables;
        
        private string m_nodeId;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public	 bool nodeIdSpecified;
        
        private bool m_readAccess;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public	 bool readAccessSpecified;
        
        private bool m_writeAccess;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public	 bool writeAccessSpecified;
        
        private string m_tag;
        
        private bool m_redundant;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public	 bool redundantSpecified;
        
        /// <summary>
        /// Besides the read-true and write-false access defaults, redundant starts as true. It is
        /// also stored through the field only, so redundantSpecified stays false and a fresh device
        /// writes no redundant attribute.
        /// </summary>
        public DtmDevice() {
            this.m_readAccess =  ((bool)System.Convert.ChangeType("true", typeof(bool)));
            this.m_writeAccess =  ((bool)System.Convert.ChangeType("false", typeof(bool)));
            this.m_redundant =  ((bool)System.Convert.ChangeType("true", typeof(bool)));
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ChannelReferences", typeof(Fdt.Xml.FDTDataTypesSchema.ChannelReferences), Namespace="x-schema:FDTDataTypesSchema.xml")]
        public Fdt.Xml.FDTDataTypesSchema.ChannelReferences ChannelReferences {
            get {
                return this.m_ChannelReferences;
            }
            set {
				this.m_ChannelReferences = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("BusInformation", typeof(BusInformation), Namespace="x-schema:DTMParameterSchema.xml")]
        public BusInformation BusInformation {
            get {
                return this.m_BusInformation;
            }
            set {
				this.m_BusInformation = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("InternalTopology", typeof(InternalTopology), Namespace="x-schema:DTMParameterSchema.xml")]
        public InternalTopology InternalTopology {
            get {
                return this.m_InternalTopology;
            }
            set {
				this.m_InternalTopology = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ExportedVariables", typeof(ExportedVariables), Namespace="x-schema:DTMParameterSchema.xml")]
        public ExportedVariables ExportedVariables {
            get {
                return this.m_ExportedVariables;
            }
            set {
				this.m_ExportedVariables = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Namespace="x-schema:FDTDataTypesSchema.xml")]
        public string nodeId {
            get {
                return this.m_nodeId;
            }
            set {
				this.m_nodeId = value;
				this.nodeIdSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Namespace="x-schema:FDTDataTypesSchema.xml")]
        public bool readAccess {
            get {
                return this.m_readAccess;
            }
            set {
				this.m_readAccess = value;
				this.readAccessSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Namespace="x-schema:FDTDataTypesSchema.xml")]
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
        /// tag has no Specified flag: it is written whenever non-null and stays null when the XML
        /// lacks it.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute(Namespace="x-schema:FDTDataTypesSchema.xml")]
        public string tag {
            get {
                return this.m_tag;
            }
            set {
				this.m_tag = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Namespace="x-schema:DTMParameterSchema.xml")]
        public bool redundant {
            get {
                return this.m_redundant;
            }
            // Any assignment raises redundantSpecified, so setting true explicitly still writes
            // redundant="true" even though it matches the constructor default.
            set {
				this.m_redundant = value;
				this.redundantSpecified = true;
            }
        }
    }
}
