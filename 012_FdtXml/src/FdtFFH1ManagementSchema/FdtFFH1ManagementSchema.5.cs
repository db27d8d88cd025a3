/*
 * Maps five management attributes for XmlSerializer, each as a node with nodeId, readAccess,
 * writeAccess and one value attribute. readAccess defaults to true and writeAccess to false
 * through Convert.ChangeType on string literals, but neither is written until its setter raises
 * the matching Specified flag. The value attributes carry no flag and are always written, except
 * addressSubfieldsNminus1, a byte array that is omitted while null and otherwise encoded as
 * hexBinary. Each class holds its own copy of this pattern, so changing one class's access
 * defaults does not affect the others.
 */
namespace Fdt.Xml.FdtFFH1ManagementSchema {
    using System.Xml.Serialization;
    
    
    public class LinkMaintTokHoldTime : CommonServices.Xml.XmlSettingsBase {
        
        private string m_nodeId;
        
        [XmlIgnore()]
        public bool nodeIdSpecified;
        
        /// <summary>
        /// Raised by the readAccess setter, whether the caller's code or XmlSerializer reading the
        /// attribute assigns it. A new object leaves it false, which keeps the readAccess default
        /// out of the output.
        /// </summary>
        [XmlIgnore()]
        public bool readAccessSpecified;
        
        [XmlIgnore()]
        public bool writeAccessSpecified;
        
        /// <summary>
        /// ushort covers 0 through 65535, so attribute text outside that range, or text that is not
        /// an integer, fails deserialization. When unset it is written as 0.
        /// </summary>
        private ushort m_linkMaintTokHoldTime;
        
        /// <summary>
        /// ChangeType parses the literal, so readAccess starts true, and writeAccess below starts
        /// false. A document that omits either attribute keeps these values on read.
        /// </summary>
        private bool m_readAccess = ((bool)(System.Convert.ChangeType("true", typeof(bool))));
        
        private bool m_writeAccess = ((bool)(System.Convert.ChangeType("false", typeof(bool))));
        
        public LinkMaintTokHoldTime() {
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
        
        [XmlAttribute("readAccess", Namespace="x-schema:FDTDataTypesSchema.xml")]
        public bool readAccess {
            get {
                return this.m_readAccess;
            }
            set {
                this.m_readAccess = value;
                this.readAccessSpecified = true;
            }
        }
        
        [XmlAttribute("writeAccess", Namespace="x-schema:FDTDataTypesSchema.xml")]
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
        /// nodeId is qualified with the shared data-types namespace, as in every class here, while
        /// the value attribute uses this management schema's namespace.
        /// </summary>
        [XmlAttribute("linkMaintTokHoldTime", Namespace="x-schema:FdtFFH1ManagementSchema.xml")]
        public ushort linkMaintTokHoldTime {
            get {
                return this.m_linkMaintTokHoldTime;
            }
            set {
                this.m_linkMaintTokHoldTime = value;
            }
        }
    }
    
    public class FmsState : CommonServices.Xml.XmlSettingsBase {
        
        private string m_nodeId;
        
        [XmlIgnore()]
        public bool nodeIdSpecified;
        
        [XmlIgnore()]
        public bool readAccessSpecified;
        
        [XmlIgnore()]
        public bool writeAccessSpecified;
        
        /// <summary>
        /// Written on every serialization, so an unset FmsState emits fmsState as 0 rather than
        /// leaving it out.
        /// </summary>
        private ushort m_fmsState;
        
        private bool m_readAccess = ((bool)(System.Convert.ChangeType("true", typeof(bool))));
        
        /// <summary>
        /// Same default as the other classes: writeAccess stays false unless the document or a
        /// caller sets it, and setting it also raises writeAccessSpecified.
        /// </summary>
        private bool m_writeAccess = ((bool)(System.Convert.ChangeType("false", typeof(bool))));
        
        public FmsState() {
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
        
        [XmlAttribute("readAccess", Namespace="x-schema:FDTDataTypesSchema.xml")]
        public bool readAccess {
            get {
                return this.m_readAccess;
            }
            set {
                this.m_readAccess = value;
                this.readAccessSpecified = true;
            }
        }
        
        [XmlAttribute("writeAccess", Namespace="x-schema:FDTDataTypesSchema.xml")]
        public bool writeAccess {
            get {
                return this.m_writeAccess;
            }
            set {
                this.m_writeAccess = value;
                this.writeAccessSpecified = true;
            }
        }
        
        [XmlAttribute("fmsState", Namespace="x-schema:FdtFFH1ManagementSchema.xml")]
        public ushort fmsState {
            get {
                return this.m_fmsState;
            }
            set {
                this.m_fmsState = value;
            }
        }
    }
    
    /// <summary>
    /// The access flags and the value here are all bools, but only readAccess and writeAccess can
    /// be left out of the output.
    /// </summary>
    public class DynamicsSupportedFlag : CommonServices.Xml.XmlSettingsBase {
        
        private string m_nodeId;
        
        [XmlIgnore()]
        public bool nodeIdSpecified;
        
        [XmlIgnore()]
        public bool readAccessSpecified;
        
        [XmlIgnore()]
        public bool writeAccessSpecified;
        
        private bool m_readAccess = ((bool)(System.Convert.ChangeType("true", typeof(bool))));
        
        private bool m_writeAccess = ((bool)(System.Convert.ChangeType("false", typeof(bool))));
        
        /// <summary>
        /// Unlike the access flags, this value has no Specified companion, so its default true is
        /// always written, even when nobody set it.
        /// </summary>
        private bool m_dynamicsSupportedFlag = ((bool)(System.Convert.ChangeType("true", typeof(bool))));
        
        public DynamicsSupportedFlag() {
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
        /// The setter records presence as well as the value. Assigning true, which equals the
        /// default, still makes the attribute appear in the output.
        /// </summary>
        [XmlAttribute("readAccess", Namespace="x-schema:FDTDataTypesSchema.xml")]
        public bool readAccess {
            get {
                return this.m_readAccess;
            }
            set {
                this.m_readAccess = value;
                this.readAccessSpecified = true;
            }
        }
        
        [XmlAttribute("writeAccess", Namespace="x-schema:FDTDataTypesSchema.xml")]
        public bool writeAccess {
            get {
                return this.m_writeAccess;
            }
            set {
                this.m_writeAccess = value;
                this.writeAccessSpecified = true;
            }
        }
        
        [XmlAttribute("dynamicsSupportedFlag", Namespace="x-schema:FdtFFH1ManagementSchema.xml")]
        public bool dynamicsSupportedFlag {
            get {
                return this.m_dynamicsSupportedFlag;
            }
            set {
                this.m_dynamicsSupportedFlag = value;
            }
        }
    }
    
    public class DlcepDeliveryFeaturesSupported : CommonServices.Xml.XmlSettingsBase {
        
        private string m_nodeId;
        
        [XmlIgnore()]
        public bool nodeIdSpecified;
        
        /// <summary>
        /// These flags let an object state its access explicitly. Once set, readAccess="true" is
        /// written even though it equals the default.
        /// </summary>
        [XmlIgnore()]
        public bool readAccessSpecified;
        
        [XmlIgnore()]
        public bool writeAccessSpecified;
        
        /// <summary>
        /// Stored and written as a plain number from 0 through 65535. This class gives no meaning
        /// to individual bits and always emits the value.
        /// </summary>
        private ushort m_dlcepDeliveryFeaturesSupported;
        
        private bool m_readAccess = ((bool)(System.Convert.ChangeType("true", typeof(bool))));
        
        private bool m_writeAccess = ((bool)(System.Convert.ChangeType("false", typeof(bool))));
        
        public DlcepDeliveryFeaturesSupported() {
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
        
        [XmlAttribute("readAccess", Namespace="x-schema:FDTDataTypesSchema.xml")]
        public bool readAccess {
            get {
                return this.m_readAccess;
            }
            set {
                this.m_readAccess = value;
                this.readAccessSpecified = true;
            }
        }
        
        [XmlAttribute("writeAccess", Namespace="x-schema:FDTDataTypesSchema.xml")]
        public bool writeAccess {
            get {
                return this.m_writeAccess;
            }
            set {
                this.m_writeAccess = value;
                this.writeAccessSpecified = true;
            }
        }
        
        [XmlAttribute("dlcepDeliveryFeaturesSupported", Namespace="x-schema:FdtFFH1ManagementSchema.xml")]
        public ushort dlcepDeliveryFeaturesSupported {
            get {
                return this.m_dlcepDeliveryFeaturesSupported;
            }
            set {
                this.m_dlcepDeliveryFeaturesSupported = value;
            }
        }
    }
    
    public class AddressSubfieldsNminus1 : CommonServices.Xml.XmlSettingsBase {
        
        private string m_nodeId;
        
        [XmlIgnore()]
        public bool nodeIdSpecified;
        
        [XmlIgnore()]
        public bool readAccessSpecified;
        
        [XmlIgnore()]
        public bool writeAccessSpecified;
        
        /// <summary>
        /// Starts null, and XmlSerializer omits a null attribute. So unlike the other value
        /// attributes, this one can be absent without a Specified flag.
        /// </summary>
        private byte[] m_addressSubfieldsNminus1;
        
        private bool m_readAccess = ((bool)(System.Convert.ChangeType("true", typeof(bool))));
        
        private bool m_writeAccess = ((bool)(System.Convert.ChangeType("false", typeof(bool))));
        
        public AddressSubfieldsNminus1() {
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
        
        [XmlAttribute("readAccess", Namespace="x-schema:FDTDataTypesSchema.xml")]
        public bool readAccess {
            get {
                return this.m_readAccess;
            }
            set {
                this.m_readAccess = value;
                this.readAccessSpecified = true;
            }
        }
        
        /// <summary>
        /// writeAccess defaults to false through the initializer, and assigning it here is the only
        /// way for this object to write the attribute.
        /// </summary>
        [XmlAttribute("writeAccess", Namespace="x-schema:FDTDataTypesSchema.xml")]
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
        /// hexBinary writes two hex digits per byte with no separator, so the bytes 0x01 and 0xAB
        /// become 01AB, and reading maps the text back. Odd-length or non-hex text fails to parse.
        /// </summary>
        [XmlAttribute("addressSubfieldsNminus1", DataType="hexBinary", Namespace="x-schema:FdtFFH1ManagementSchema.xml")]
        public byte[] addressSubfieldsNminus1 {
            get {
                return this.m_addressSubfieldsNminus1;
            }
            // Stores the caller's array reference directly, so later changes to that array show up
            // in the next serialization.
            set {
                this.m_addressSubfieldsNminus1 = value;
            }
        }
    }
}
