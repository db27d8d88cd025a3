/*
 * Maps data link management objects through XmlSerializer. Two container types hold child elements
 * whose types come from this namespace. Two leaf types each hold one value attribute alongside
 * readAccess and writeAccess flags. The leaf types start with readAccess true and writeAccess
 * false, but those two attributes, like nodeId, are written only after their setters raise the
 * Specified flags. The value attributes have no flag: the ushort counter is always written, and
 * the byte array is written as hexBinary when it is non-null.
 */
namespace Fdt.Xml.FdtFFH1ManagementSchema {
    
    
    /// <summary>
    /// Holds a single child element, which is left out while null; apart from it, only nodeId is
    /// serialized.
    /// </summary>
    public class DlmeLinkMasterStatistics : CommonServices.Xml.XmlSettingsBase {
        
        private NumLasRoleDelegOrClaimOrDelegTokenHoldTimeout m_NumLasRoleDelegOrClaimOrDelegTokenHoldTimeout;
        
        private string m_nodeId;
        
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool nodeIdSpecified;

        public DlmeLinkMasterStatistics() {
        }

        [global::System.Xml.Serialization.XmlElementAttribute("NumLasRoleDelegOrClaimOrDelegTokenHoldTimeout", typeof(NumLasRoleDelegOrClaimOrDelegTokenHoldTimeout), Namespace="x-schema:FdtFFH1ManagementSchema.xml")]
        public NumLasRoleDelegOrClaimOrDelegTokenHoldTimeout NumLasRoleDelegOrClaimOrDelegTokenHoldTimeout {
            get {
                return this.m_NumLasRoleDelegOrClaimOrDelegTokenHoldTimeout;
            }
            set {
                this.m_NumLasRoleDelegOrClaimOrDelegTokenHoldTimeout = value;
            }
        }

        [global::System.Xml.Serialization.XmlAttributeAttribute("nodeId", Namespace="x-schema:FDTDataTypesSchema.xml")]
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

    /// <summary>
    /// Four optional child elements, each qualified with the management schema namespace and
    /// written only when non-null.
    /// </summary>
    public class DlmeBasicCharacteristics : CommonServices.Xml.XmlSettingsBase {
        
        private Version m_Version;
        
        private BasicStatisticsSupportedFlag m_BasicStatisticsSupportedFlag;
        
        private DlOperatFunctionalClass m_DlOperatFunctionalClass;
        
        private DlDeviceConformance m_DlDeviceConformance;
        
        private string m_nodeId;
        
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool nodeIdSpecified;

        public DlmeBasicCharacteristics() {
        }

        [global::System.Xml.Serialization.XmlElementAttribute("Version", typeof(Version), Namespace="x-schema:FdtFFH1ManagementSchema.xml")]
        public Version Version {
            get {
                return this.m_Version;
            }
            set {
                this.m_Version = value;
            }
        }

        [global::System.Xml.Serialization.XmlElementAttribute("BasicStatisticsSupportedFlag", typeof(BasicStatisticsSupportedFlag), Namespace="x-schema:FdtFFH1ManagementSchema.xml")]
        public BasicStatisticsSupportedFlag BasicStatisticsSupportedFlag {
            get {
                return this.m_BasicStatisticsSupportedFlag;
            }
            set {
                this.m_BasicStatisticsSupportedFlag = value;
            }
        }

        [global::System.Xml.Serialization.XmlElementAttribute("DlOperatFunctionalClass", typeof(DlOperatFunctionalClass), Namespace="x-schema:FdtFFH1ManagementSchema.xml")]
        public DlOperatFunctionalClass DlOperatFunctionalClass {
            get {
                return this.m_DlOperatFunctionalClass;
            }
            set {
                this.m_DlOperatFunctionalClass = value;
            }
        }

        [global::System.Xml.Serialization.XmlElementAttribute("DlDeviceConformance", typeof(DlDeviceConformance), Namespace="x-schema:FdtFFH1ManagementSchema.xml")]
        public DlDeviceConformance DlDeviceConformance {
            get {
                return this.m_DlDeviceConformance;
            }
            set {
                this.m_DlDeviceConformance = value;
            }
        }

        [global::System.Xml.Serialization.XmlAttributeAttribute("nodeId", Namespace="x-schema:FDTDataTypesSchema.xml")]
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
    
    /// <summary>
    /// Wraps one ushort counter, dllNumOfDtPdusReceived, that has no presence flag. It is always
    /// written, as 0 when never set, and must fit 0 to 65535.
    /// </summary>
    public class DllNumOfDtPdusReceived : CommonServices.Xml.XmlSettingsBase {
        
        private string m_nodeId;
        
        /// <summary>
        /// Convert.ChangeType turns "true" and "false" into the defaults readAccess = true and
        /// writeAccess = false. Reading XML without these attributes keeps those defaults, but
        /// writing a fresh object emits neither until the setters run.
        /// </summary>
        private bool m_readAccess = ((bool)(System.Convert.ChangeType("true", typeof(bool))));
        
        private bool m_writeAccess = ((bool)(System.Convert.ChangeType("false", typeof(bool))));
        
        private ushort m_dllNumOfDtPdusReceived;
        
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool nodeIdSpecified;
        
        /// <summary>
        /// Each flag is raised only by the matching setter. Assigning readAccess = true, the value
        /// it already holds, still makes the attribute appear in the output.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool readAccessSpecified;
        
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool writeAccessSpecified;

        /// <summary>
        /// XmlSerializer needs this public parameterless constructor to create instances while
        /// reading.
        /// </summary>
        public DllNumOfDtPdusReceived() {
        }

        [global::System.Xml.Serialization.XmlAttributeAttribute("nodeId", Namespace="x-schema:FDTDataTypesSchema.xml")]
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
        /// readAccess and writeAccess use the shared data-types namespace, while the counter uses
        /// the management schema namespace.
        /// </summary>
        [global::System.Xml.Serialization.XmlAttributeAttribute("readAccess", Namespace="x-schema:FDTDataTypesSchema.xml")]
        public bool readAccess {
            get {
                return this.m_readAccess;
            }
            set {
                this.m_readAccess = value;
                this.readAccessSpecified = true;
            }
        }

        [global::System.Xml.Serialization.XmlAttributeAttribute("writeAccess", Namespace="x-schema:FDTDataTypesSchema.xml")]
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
        /// Setting the counter never touches any flag, because the counter has none.
        /// </summary>
        [global::System.Xml.Serialization.XmlAttributeAttribute("dllNumOfDtPdusReceived", Namespace="x-schema:FdtFFH1ManagementSchema.xml")]
        public ushort dllNumOfDtPdusReceived {
            get {
                return this.m_dllNumOfDtPdusReceived;
            }
            set {
                this.m_dllNumOfDtPdusReceived = value;
            }
        }
    }
    
    /// <summary>
    /// Same shape as the counter type, except the value is a byte array. Null leaves the value
    /// attribute out, and the getter hands back the stored array, not a copy.
    /// </summary>
    public class AddressSubfieldsNminus3 : CommonServices.Xml.XmlSettingsBase {
        
        private string m_nodeId;
        
        /// <summary>
        /// Same defaults and same flag behaviour as in DllNumOfDtPdusReceived.
        /// </summary>
        private bool m_readAccess = ((bool)(System.Convert.ChangeType("true", typeof(bool))));
        
        private bool m_writeAccess = ((bool)(System.Convert.ChangeType("false", typeof(bool))));
        
        private byte[] m_addressSubfieldsNminus3;
        
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool nodeIdSpecified;
        
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool readAccessSpecified;
        
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool writeAccessSpecified;

        public AddressSubfieldsNminus3() {
        }

        [global::System.Xml.Serialization.XmlAttributeAttribute("nodeId", Namespace="x-schema:FDTDataTypesSchema.xml")]
        public string nodeId {
            get {
                return this.m_nodeId;
            }
            set {
                this.m_nodeId = value;
                this.nodeIdSpecified = true;
            }
        }

        [global::System.Xml.Serialization.XmlAttributeAttribute("readAccess", Namespace="x-schema:FDTDataTypesSchema.xml")]
        public bool readAccess {
            get {
                return this.m_readAccess;
            }
            set {
                this.m_readAccess = value;
                this.readAccessSpecified = true;
            }
        }

        [global::System.Xml.Serialization.XmlAttributeAttribute("writeAccess", Namespace="x-schema:FDTDataTypesSchema.xml")]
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
        /// DataType hexBinary switches the text form from base64 to hex: bytes 01 AB are written as
        /// "01AB" rather than "Aas=". Reading hex text fills the array back, one byte per two
        /// digits.
        /// </summary>
        [global::System.Xml.Serialization.XmlAttributeAttribute("addressSubfieldsNminus3", DataType="hexBinary", Namespace="x-schema:FdtFFH1ManagementSchema.xml")]
        public byte[] addressSubfieldsNminus3 {
            get {
                return this.m_addressSubfieldsNminus3;
            }
            set {
                this.m_addressSubfieldsNminus3 = value;
            }
        }
    }
}
