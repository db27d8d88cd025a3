/*
 * XmlSerializer classes for FF FMS messages: a start index, a status response, requests to start a
 * download sequence and to define a variable list, and error information with its description.
 * nodeId, index and byteArray use the FDT data-types namespace, communicationReference and
 * listCount use the FF data-types namespace, and the other attributes use the FMS namespace.
 * Optional attributes carry a public ...Specified flag that their setter raises. Members without a
 * flag are written whenever they hold a value, and for value types that means on every
 * serialization. Nested messages are child elements that are omitted while null.
 */
namespace Fdt.Xml.FdtFFFmsSchema {
    public class StartIndex : CommonServices.Xml.XmlSettingsBase {
        private string m_nodeId;
        [System.Xml.Serialization.XmlIgnore()]
        public bool nodeIdSpecified;
        /// <summary>
        /// index has no flag and is a uint, so it is always written; an untouched instance writes
        /// index="0", and the value can run from 0 to 4294967295.
        /// </summary>
        private uint m_index;
        public StartIndex() {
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
        /// The attribute is qualified by the FDT data-types namespace, not the FMS one, so a
        /// document must use that namespace for the value to bind here.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("index", Namespace="x-schema:FDTDataTypesSchema.xml")]
        public uint index {
            get {
                return this.m_index;
            }
            set {
                this.m_index = value;
            }
        }
    }
    
    public class FmsStatusResponse : CommonServices.Xml.XmlSettingsBase {
        private string m_nodeId;
        [System.Xml.Serialization.XmlIgnore()]
        public bool nodeIdSpecified;
        /// <summary>
        /// communicationReference is a plain string in the FF data-types namespace, written
        /// whenever it is not null.
        /// </summary>
        private string m_communicationReference;
        /// <summary>
        /// Neither status enum has a flag, so both are always written; unset, they come out as
        /// logicalStatus="stateChangesAllowed" and physicalStatus="operational", the members with
        /// value zero, and a reader cannot tell those apart from values that were actually sent.
        /// </summary>
        private FmsStatusResponse.logicalStatusEnum m_logicalStatus;
        private FmsStatusResponse.physicalStatusEnum m_physicalStatus;
        /// <summary>
        /// localDetail is written as base64 text, and only after localDetailSpecified has been
        /// raised by the setter or by reading the attribute.
        /// </summary>
        private byte[] m_localDetail;
        [System.Xml.Serialization.XmlIgnore()]
        public bool localDetailSpecified;
        public FmsStatusResponse() {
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
        [System.Xml.Serialization.XmlAttribute("communicationReference", Namespace="x-schema:FdtFFDataTypesSchema.xml")]
        public string communicationReference {
            get {
                return this.m_communicationReference;
            }
            set {
                this.m_communicationReference = value;
            }
        }
        [System.Xml.Serialization.XmlAttribute("logicalStatus", Namespace="x-schema:FdtFFFmsSchema.xml")]
        public FmsStatusResponse.logicalStatusEnum logicalStatus {
            get {
                return this.m_logicalStatus;
            }
            set {
                this.m_logicalStatus = value;
            }
        }
        [System.Xml.Serialization.XmlAttribute("physicalStatus", Namespace="x-schema:FdtFFFmsSchema.xml")]
        public FmsStatusResponse.physicalStatusEnum physicalStatus {
            get {
                return this.m_physicalStatus;
            }
            set {
                this.m_physicalStatus = value;
            }
        }
        [System.Xml.Serialization.XmlAttribute("localDetail", Namespace="x-schema:FdtFFFmsSchema.xml")]
        public byte[] localDetail {
            get {
                return this.m_localDetail;
            }
            set {
                this.m_localDetail = value;
                this.localDetailSpecified = true;
            }
        }
        
        /// <summary>
        /// Attribute text must match these XmlEnum names exactly, including case; text that matches
        /// no member makes deserialization fail.
        /// </summary>
        public enum logicalStatusEnum {
            
            [System.Xml.Serialization.XmlEnum("stateChangesAllowed")]
            stateChangesAllowed,
            
            [System.Xml.Serialization.XmlEnum("limitedServicesPermitted")]
            limitedServicesPermitted,
            
            [System.Xml.Serialization.XmlEnum("odLoadingNonInteracting")]
            odLoadingNonInteracting,
            
            [System.Xml.Serialization.XmlEnum("odLoadingInteracting")]
            odLoadingInteracting,
        }
        
        /// <summary>
        /// The same exact-match rule applies to physicalStatus values.
        /// </summary>
        public enum physicalStatusEnum {
            
            [System.Xml.Serialization.XmlEnum("operational")]
            operational,
            
            [System.Xml.Serialization.XmlEnum("partiallyOperational")]
            partiallyOperational,
            
            [System.Xml.Serialization.XmlEnum("inoperable")]
            inoperable,
            
            [System.Xml.Serialization.XmlEnum("needsCommissioning")]
            needsCommissioning,
        }
    }
    
    public class FmsGenericInitiateDownloadSequenceRequest : CommonServices.Xml.XmlSettingsBase {
        /// <summary>
        /// The AccessSpecificationDomain child element is written only while not null; this request
        /// adds nothing beyond it except the nodeId and communicationReference attributes.
        /// </summary>
        private AccessSpecificationDomain m_AccessSpecificationDomain;
        private string m_nodeId;
        [System.Xml.Serialization.XmlIgnore()]
        public bool nodeIdSpecified;
        private string m_communicationReference;
        public FmsGenericInitiateDownloadSequenceRequest() {
        }
        [System.Xml.Serialization.XmlElement("AccessSpecificationDomain", typeof(AccessSpecificationDomain), Namespace="x-schema:FdtFFFmsSchema.xml")]
        public AccessSpecificationDomain AccessSpecificationDomain {
            get {
                return this.m_AccessSpecificationDomain;
            }
            set {
                this.m_AccessSpecificationDomain = value;
            }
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
    
    public class FmsDefineVariableListRequest : CommonServices.Xml.XmlSettingsBase {
        private VariableListName m_VariableListName;
        private string m_nodeId;
        [System.Xml.Serialization.XmlIgnore()]
        public bool nodeIdSpecified;
        private string m_communicationReference;
        /// <summary>
        /// accessProtection has no Specified flag: it is left out while null and otherwise written
        /// as base64. byteArray, below, is instead gated by byteArraySpecified and sits in the FDT
        /// data-types namespace.
        /// </summary>
        private byte[] m_accessProtection;
        private byte[] m_byteArray;
        [System.Xml.Serialization.XmlIgnore()]
        public bool byteArraySpecified;
        /// <summary>
        /// listCount is kept as a string, so the serializer does not check that it is numeric, and
        /// nothing here ties it to the number of VariableListItem entries.
        /// </summary>
        private string m_listCount;
        /// <summary>
        /// Holds VariableListItem objects, written as repeated VariableListItem elements; if the
        /// setter replaces the list with null, there are no items to write.
        /// </summary>
        private System.Collections.ArrayList m_VariableListItem = new System.Collections.ArrayList();
        public FmsDefineVariableListRequest() {
        }
        [System.Xml.Serialization.XmlElement("VariableListItem", typeof(VariableListItem), Namespace="x-schema:FdtFFFmsSchema.xml")]
        public System.Collections.ArrayList VariableListItem {
            get {
                return this.m_VariableListItem;
            }
            set {
                this.m_VariableListItem = value;
            }
        }
        [System.Xml.Serialization.XmlElement("VariableListName", typeof(VariableListName), Namespace="x-schema:FdtFFFmsSchema.xml")]
        public VariableListName VariableListName {
            get {
                return this.m_VariableListName;
            }
            set {
                this.m_VariableListName = value;
            }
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
        [System.Xml.Serialization.XmlAttribute("communicationReference", Namespace="x-schema:FdtFFDataTypesSchema.xml")]
        public string communicationReference {
            get {
                return this.m_communicationReference;
            }
            set {
                this.m_communicationReference = value;
            }
        }
        [System.Xml.Serialization.XmlAttribute("accessProtection", Namespace="x-schema:FdtFFFmsSchema.xml")]
        public byte[] accessProtection {
            get {
                return this.m_accessProtection;
            }
            set {
                this.m_accessProtection = value;
            }
        }
        [System.Xml.Serialization.XmlAttribute("byteArray", Namespace="x-schema:FDTDataTypesSchema.xml")]
        public byte[] byteArray {
            get {
                return this.m_byteArray;
            }
            set {
                this.m_byteArray = value;
                this.byteArraySpecified = true;
            }
        }
        [System.Xml.Serialization.XmlAttribute("listCount", Namespace="x-schema:FdtFFDataTypesSchema.xml")]
        public string listCount {
            get {
                return this.m_listCount;
            }
            set {
                this.m_listCount = value;
            }
        }
    }
    
    public class ErrorInfo : CommonServices.Xml.XmlSettingsBase {
        /// <summary>
        /// The ErrorDescription child element is omitted while null.
        /// </summary>
        private ErrorDescription m_ErrorDescription;
        private string m_nodeId;
        [System.Xml.Serialization.XmlIgnore()]
        public bool nodeIdSpecified;
        /// <summary>
        /// errorClass and errorCode are signed 16-bit values with no flags, so both are always
        /// written; an unset instance reports errorClass="0" and errorCode="0".
        /// </summary>
        private short m_errorClass;
        private short m_errorCode;
        /// <summary>
        /// additionalCode is optional: assigning 0 still writes additionalCode="0", because the
        /// setter raises the flag, while an untouched instance writes nothing for it.
        /// </summary>
        private ushort m_additionalCode;
        [System.Xml.Serialization.XmlIgnore()]
        public bool additionalCodeSpecified;
        /// <summary>
        /// additionalDescription is written only after its setter or a read has raised
        /// additionalDescriptionSpecified.
        /// </summary>
        private string m_additionalDescription;
        [System.Xml.Serialization.XmlIgnore()]
        public bool additionalDescriptionSpecified;
        public ErrorInfo() {
        }
        [System.Xml.Serialization.XmlElement("ErrorDescription", typeof(ErrorDescription), Namespace="x-schema:FdtFFFmsSchema.xml")]
        public ErrorDescription ErrorDescription {
            get {
                return this.m_ErrorDescription;
            }
            set {
                this.m_ErrorDescription = value;
            }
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
        [System.Xml.Serialization.XmlAttribute("errorClass", Namespace="x-schema:FdtFFFmsSchema.xml")]
        public short errorClass {
            get {
                return this.m_errorClass;
            }
            set {
                this.m_errorClass = value;
            }
        }
        [System.Xml.Serialization.XmlAttribute("errorCode", Namespace="x-schema:FdtFFFmsSchema.xml")]
        public short errorCode {
            get {
                return this.m_errorCode;
            }
            set {
                this.m_errorCode = value;
            }
        }
        [System.Xml.Serialization.XmlAttribute("additionalCode", Namespace="x-schema:FdtFFFmsSchema.xml")]
        public ushort additionalCode {
            get {
                return this.m_additionalCode;
            }
            set {
                this.m_additionalCode = value;
                this.additionalCodeSpecified = true;
            }
        }
        [System.Xml.Serialization.XmlAttribute("additionalDescription", Namespace="x-schema:FdtFFFmsSchema.xml")]
        public string additionalDescription {
            get {
                return this.m_additionalDescription;
            }
            set {
                this.m_additionalDescription = value;
                this.additionalDescriptionSpecified = true;
            }
        }
    }
    
    /// <summary>
    /// Holds two EnumeratorEntry objects from the FDT data-types schema under different element
    /// names, EnumeratorEntry and EnumeratorEntry_1, so the serializer binds each one to its own
    /// property when reading; either is omitted while null.
    /// </summary>
    public class ErrorDescription : CommonServices.Xml.XmlSettingsBase {
        private Fdt.Xml.FDTDataTypesSchema.EnumeratorEntry m_EnumeratorEntry;
        private Fdt.Xml.FDTDataTypesSchema.EnumeratorEntry m_EnumeratorEntry_1;
        public ErrorDescription() {
        }
        [System.Xml.Serialization.XmlElement("EnumeratorEntry", typeof(Fdt.Xml.FDTDataTypesSchema.EnumeratorEntry), Namespace="x-schema:FDTDataTypesSchema.xml")]
        public Fdt.Xml.FDTDataTypesSchema.EnumeratorEntry EnumeratorEntry {
            get {
                return this.m_EnumeratorEntry;
            }
            set {
                this.m_EnumeratorEntry = value;
            }
        }
        [System.Xml.Serialization.XmlElement("EnumeratorEntry_1", typeof(Fdt.Xml.FDTDataTypesSchema.EnumeratorEntry), Namespace="x-schema:FDTDataTypesSchema.xml")]
        public Fdt.Xml.FDTDataTypesSchema.EnumeratorEntry EnumeratorEntry_1 {
            get {
                return this.m_EnumeratorEntry_1;
            }
            set {
                this.m_EnumeratorEntry_1 = value;
            }
        }
    }
}
