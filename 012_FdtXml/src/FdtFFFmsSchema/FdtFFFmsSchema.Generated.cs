/*
 * Maps two FMS initiate messages through XmlSerializer. FmsInitiateRequest carries a data link
 * address and a VFD tag as children, plus connection attributes. FmsInitiateError carries a
 * CommonErrorType child, PDU size limits and a feature byte array. Most attributes are optional
 * and appear only after their setter raises the matching Specified flag; communicationReference,
 * tag and connectOption have no flag. Both byte arrays use XmlSerializer's default base64 text
 * encoding.
 */
namespace Fdt.Xml.FdtFFFmsSchema {
    
    
    public class FmsInitiateRequest : CommonServices.Xml.XmlSettingsBase {
        
        private Fdt.Xml.FdtFFDataTypesSchema.DataLinkAddress m_DataLinkAddress;
        
        private Fdt.Xml.FdtFFDataTypesSchema.VfdTag m_VfdTag;
        
        private string m_nodeId;
        
        private string m_communicationReference;
        
        private string m_tag;
        
        /// <summary>
        /// connectOption has no Specified flag, so it is always written. An unset request sends
        /// VCRSelector, the first connectOptionEnum member.
        /// </summary>
        private connectOptionEnum m_connectOption;
        
        /// <summary>
        /// Starts true via Convert.ChangeType, but accessProtectionSupportedCallingSpecified starts
        /// false, so the true default is not written until the setter is called. Reading XML that
        /// lacks the attribute still leaves true in the field.
        /// </summary>
        private bool m_accessProtectionSupportedCalling = ((bool)(System.Convert.ChangeType("true", typeof(bool))));
        
        /// <summary>
        /// versionOdCalling and profileNumberCalling default to 0 and, like the field above, stay
        /// out of the output until set. short allows -32768 to 32767 and ushort allows 0 to 65535.
        /// </summary>
        private short m_versionOdCalling;
        
        private ushort m_profileNumberCalling;
        
        /// <summary>
        /// byte[] is written as base64 text; for example, bytes 01 AB become "Aas=". The getter
        /// returns the stored array itself, so changing its contents changes what is serialized.
        /// </summary>
        private byte[] m_passwordAndAccessGroupsCalling;
        
        /// <summary>
        /// These five presence flags follow the XmlSerializer Specified naming rule. Each turns
        /// true only in its setter or when the serializer reads the attribute, and nothing here
        /// turns one back to false.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool versionOdCallingSpecified;
        
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool profileNumberCallingSpecified;
        
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool accessProtectionSupportedCallingSpecified;
        
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool nodeIdSpecified;
        
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool passwordAndAccessGroupsCallingSpecified;

        /// <summary>
        /// XmlSerializer needs this public parameterless constructor to create instances while
        /// reading.
        /// </summary>
        public FmsInitiateRequest() {
        }

        [global::System.Xml.Serialization.XmlElementAttribute("DataLinkAddress", typeof(Fdt.Xml.FdtFFDataTypesSchema.DataLinkAddress), Namespace="x-schema:FdtFFDataTypesSchema.xml")]
        public Fdt.Xml.FdtFFDataTypesSchema.DataLinkAddress DataLinkAddress {
            get {
                return this.m_DataLinkAddress;
            }
            set {
                this.m_DataLinkAddress = value;
            }
        }

        /// <summary>
        /// DataLinkAddress and VfdTag are child elements that are left out while null.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute("VfdTag", typeof(Fdt.Xml.FdtFFDataTypesSchema.VfdTag), Namespace="x-schema:FdtFFDataTypesSchema.xml")]
        public Fdt.Xml.FdtFFDataTypesSchema.VfdTag VfdTag {
            get {
                return this.m_VfdTag;
            }
            set {
                this.m_VfdTag = value;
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

        /// <summary>
        /// communicationReference is written whenever it is non-null, since it has no flag. Its
        /// namespace is the shared FF data-types schema, the same one used by the DataLinkAddress
        /// and VfdTag children.
        /// </summary>
        [global::System.Xml.Serialization.XmlAttributeAttribute("communicationReference", Namespace="x-schema:FdtFFDataTypesSchema.xml")]
        public string communicationReference {
            get {
                return this.m_communicationReference;
            }
            set {
                this.m_communicationReference = value;
            }
        }

        [global::System.Xml.Serialization.XmlAttributeAttribute("tag", Namespace="x-schema:FDTDataTypesSchema.xml")]
        public string tag {
            get {
                return this.m_tag;
            }
            set {
                this.m_tag = value;
            }
        }

        [global::System.Xml.Serialization.XmlAttributeAttribute("connectOption", Namespace="x-schema:FdtFFFmsSchema.xml")]
        public connectOptionEnum connectOption {
            get {
                return this.m_connectOption;
            }
            set {
                this.m_connectOption = value;
            }
        }

        [global::System.Xml.Serialization.XmlAttributeAttribute("versionOdCalling", Namespace="x-schema:FdtFFFmsSchema.xml")]
        public short versionOdCalling {
            get {
                return this.m_versionOdCalling;
            }
            set {
                this.m_versionOdCalling = value;
                this.versionOdCallingSpecified = true;
            }
        }

        [global::System.Xml.Serialization.XmlAttributeAttribute("profileNumberCalling", Namespace="x-schema:FdtFFFmsSchema.xml")]
        public ushort profileNumberCalling {
            get {
                return this.m_profileNumberCalling;
            }
            set {
                this.m_profileNumberCalling = value;
                this.profileNumberCallingSpecified = true;
            }
        }

        [global::System.Xml.Serialization.XmlAttributeAttribute("accessProtectionSupportedCalling", Namespace="x-schema:FdtFFFmsSchema.xml")]
        public bool accessProtectionSupportedCalling {
            get {
                return this.m_accessProtectionSupportedCalling;
            }
            set {
                this.m_accessProtectionSupportedCalling = value;
                this.accessProtectionSupportedCallingSpecified = true;
            }
        }

        [global::System.Xml.Serialization.XmlAttributeAttribute("passwordAndAccessGroupsCalling", Namespace="x-schema:FdtFFFmsSchema.xml")]
        public byte[] passwordAndAccessGroupsCalling {
            get {
                return this.m_passwordAndAccessGroupsCalling;
            }
            set {
                this.m_passwordAndAccessGroupsCalling = value;
                this.passwordAndAccessGroupsCallingSpecified = true;
            }
        }
        
        /// <summary>
        /// Member order fixes the numeric values, and attribute text outside these three names
        /// fails deserialization.
        /// </summary>
        public enum connectOptionEnum {
            
            [global::System.Xml.Serialization.XmlEnumAttribute("VCRSelector")]
            VCRSelector,
            
            [global::System.Xml.Serialization.XmlEnumAttribute("NMAAccess")]
            NMAAccess,
            
            [global::System.Xml.Serialization.XmlEnumAttribute("FBAPConnect")]
            FBAPConnect,
        }
    }
    
    /// <summary>
    /// Mirrors the request's nodeId and communicationReference, adds a CommonErrorType child that
    /// stays out while null, and reports size limits and features as optional attributes.
    /// </summary>
    public class FmsInitiateError : CommonServices.Xml.XmlSettingsBase {
        
        private CommonErrorType m_CommonErrorType;
        
        private string m_nodeId;
        
        private string m_communicationReference;
        
        /// <summary>
        /// Both PDU sizes are ushort (0 to 65535) and default to 0. Because their flags start
        /// false, an error object whose limits were never assigned carries no size attributes
        /// rather than zeros.
        /// </summary>
        private ushort m_maxFmsPduSendingCalled;
        
        private ushort m_maxFmsPduReceivingCalled;
        
        private byte[] m_fmsFeaturesSupported;
        
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool nodeIdSpecified;
        
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool maxFmsPduSendingCalledSpecified;
        
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool maxFmsPduReceivingCalledSpecified;
        
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool fmsFeaturesSupportedSpecified;

        public FmsInitiateError() {
        }

        /// <summary>
        /// CommonErrorType resolves in this namespace, and its element is qualified with the FMS
        /// schema namespace.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute("CommonErrorType", typeof(CommonErrorType), Namespace="x-schema:FdtFFFmsSchema.xml")]
        public CommonErrorType CommonErrorType {
            get {
                return this.m_CommonErrorType;
            }
            set {
                this.m_CommonErrorType = value;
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

        [global::System.Xml.Serialization.XmlAttributeAttribute("communicationReference", Namespace="x-schema:FdtFFDataTypesSchema.xml")]
        public string communicationReference {
            get {
                return this.m_communicationReference;
            }
            set {
                this.m_communicationReference = value;
            }
        }

        [global::System.Xml.Serialization.XmlAttributeAttribute("maxFmsPduSendingCalled", Namespace="x-schema:FdtFFFmsSchema.xml")]
        public ushort maxFmsPduSendingCalled {
            get {
                return this.m_maxFmsPduSendingCalled;
            }
            set {
                this.m_maxFmsPduSendingCalled = value;
                this.maxFmsPduSendingCalledSpecified = true;
            }
        }

        [global::System.Xml.Serialization.XmlAttributeAttribute("maxFmsPduReceivingCalled", Namespace="x-schema:FdtFFFmsSchema.xml")]
        public ushort maxFmsPduReceivingCalled {
            get {
                return this.m_maxFmsPduReceivingCalled;
            }
            set {
                this.m_maxFmsPduReceivingCalled = value;
                this.maxFmsPduReceivingCalledSpecified = true;
            }
        }

        /// <summary>
        /// Unlike passwordAndAccessGroupsCalling, this attribute is in the FF data-types namespace,
        /// not the FMS one. Both arrays use the default base64 encoding.
        /// </summary>
        [global::System.Xml.Serialization.XmlAttributeAttribute("fmsFeaturesSupported", Namespace="x-schema:FdtFFDataTypesSchema.xml")]
        public byte[] fmsFeaturesSupported {
            get {
                return this.m_fmsFeaturesSupported;
            }
            set {
                this.m_fmsFeaturesSupported = value;
                this.fmsFeaturesSupportedSpecified = true;
            }
        }
    }
}
