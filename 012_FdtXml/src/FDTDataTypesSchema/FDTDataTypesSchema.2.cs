/*
 * Three XmlSerializer classes for the FDT data-types schema: a status record holding enumerator
 * entries plus read and write access flags, a communication error report, and a list of bus
 * categories. Optional attributes each have a public ...Specified flag that their setter raises,
 * so the value reaches the XML only once it is assigned or read from a document, while members
 * without a flag are always written when they hold a value. Child lists are untyped ArrayLists
 * bound to one element type by their XmlElement attribute, and their entries are written as
 * repeated sibling elements with no wrapper.
 */
namespace Fdt.Xml.FDTDataTypesSchema {
    public class StatusInformation : CommonServices.Xml.XmlSettingsBase {
        private string m_nodeId;
        /// <summary>
        /// Like the two flags below, this is the serializer's presence switch for the matching
        /// property; XmlIgnore keeps it out of the data, and clearing it by hand drops a value that
        /// was already assigned.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public bool nodeIdSpecified;
        [System.Xml.Serialization.XmlIgnore()]
        public bool readAccessSpecified;
        [System.Xml.Serialization.XmlIgnore()]
        public bool writeAccessSpecified;
        /// <summary>
        /// Holds EnumeratorEntry objects; the serializer writes each one as its own EnumeratorEntry
        /// element, and the XmlElement mapping covers only items of that type.
        /// </summary>
        private System.Collections.ArrayList m_EnumeratorEntry = new System.Collections.ArrayList();
        /// <summary>
        /// ChangeType on the literal gives a default of true, but readAccessSpecified stays false,
        /// so a new instance omits the attribute; after readAccess = true it is written as
        /// readAccess="true". When a document lacks the attribute, this default stays in place.
        /// </summary>
        private bool m_readAccess = ((bool)(System.Convert.ChangeType("true", typeof(bool))));
        /// <summary>
        /// Defaults to false and follows the same flag rule as readAccess.
        /// </summary>
        private bool m_writeAccess = ((bool)(System.Convert.ChangeType("false", typeof(bool))));
        public StatusInformation() {
        }
        [System.Xml.Serialization.XmlElement("EnumeratorEntry", typeof(EnumeratorEntry), Namespace="x-schema:FDTDataTypesSchema.xml")]
        public System.Collections.ArrayList EnumeratorEntry {
            get {
                return this.m_EnumeratorEntry;
            }
            set {
                this.m_EnumeratorEntry = value;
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
        [System.Xml.Serialization.XmlAttribute("readAccess", Namespace="x-schema:FDTDataTypesSchema.xml")]
        public bool readAccess {
            get {
                return this.m_readAccess;
            }
            set {
                this.m_readAccess = value;
                this.readAccessSpecified = true;
            }
        }
        [System.Xml.Serialization.XmlAttribute("writeAccess", Namespace="x-schema:FDTDataTypesSchema.xml")]
        public bool writeAccess {
            get {
                return this.m_writeAccess;
            }
            set {
                this.m_writeAccess = value;
                this.writeAccessSpecified = true;
            }
        }
    }
    
    public class CommunicationError : CommonServices.Xml.XmlSettingsBase {
        private string m_nodeId;
        [System.Xml.Serialization.XmlIgnore()]
        public bool nodeIdSpecified;
        /// <summary>
        /// This enum has no Specified flag, so it is always written; an instance that never sets it
        /// writes communicationError="abort", the member with value zero.
        /// </summary>
        private CommunicationError.communicationErrorEnum m_communicationError;
        /// <summary>
        /// tag has no flag; as a string attribute it is left out only while null.
        /// </summary>
        private string m_tag;
        /// <summary>
        /// XmlSerializer writes a byte[] attribute as base64 text, and only while
        /// errorCodeSpecified is true.
        /// </summary>
        private byte[] m_errorCode;
        [System.Xml.Serialization.XmlIgnore()]
        public bool errorCodeSpecified;
        private string m_descriptor;
        [System.Xml.Serialization.XmlIgnore()]
        public bool descriptorSpecified;
        public CommunicationError() {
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
        [System.Xml.Serialization.XmlAttribute("communicationError", Namespace="x-schema:FDTDataTypesSchema.xml")]
        public CommunicationError.communicationErrorEnum communicationError {
            get {
                return this.m_communicationError;
            }
            set {
                this.m_communicationError = value;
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
        [System.Xml.Serialization.XmlAttribute("errorCode", Namespace="x-schema:FDTDataTypesSchema.xml")]
        public byte[] errorCode {
            get {
                return this.m_errorCode;
            }
            set {
                this.m_errorCode = value;
                this.errorCodeSpecified = true;
            }
        }
        [System.Xml.Serialization.XmlAttribute("descriptor", Namespace="x-schema:FDTDataTypesSchema.xml")]
        public string descriptor {
            get {
                return this.m_descriptor;
            }
            set {
                this.m_descriptor = value;
                this.descriptorSpecified = true;
            }
        }
        
        /// <summary>
        /// Each member's XmlEnum text is the exact attribute value that is read and written, so
        /// renaming a member leaves the XML unchanged, while changing the text stops existing
        /// documents from being read.
        /// </summary>
        public enum communicationErrorEnum {
            
            [System.Xml.Serialization.XmlEnum("abort")]
            abort,
            
            [System.Xml.Serialization.XmlEnum("busy")]
            busy,
            
            [System.Xml.Serialization.XmlEnum("invalidCommunicationReference")]
            invalidCommunicationReference,
            
            [System.Xml.Serialization.XmlEnum("noConnection")]
            noConnection,
            
            [System.Xml.Serialization.XmlEnum("noParallelServices")]
            noParallelServices,
            
            [System.Xml.Serialization.XmlEnum("noPendingRequest")]
            noPendingRequest,
            
            [System.Xml.Serialization.XmlEnum("unknownError")]
            unknownError,
            
            [System.Xml.Serialization.XmlEnum("timeout")]
            timeout,
            
            [System.Xml.Serialization.XmlEnum("dtmSpecific")]
            dtmSpecific,
            
            [System.Xml.Serialization.XmlEnum("notSupportedFeature")]
            notSupportedFeature,
        }
    }
    
    public class BusCategories : CommonServices.Xml.XmlSettingsBase {
        private string m_nodeId;
        [System.Xml.Serialization.XmlIgnore()]
        public bool nodeIdSpecified;
        /// <summary>
        /// Holds BusCategory objects, written as repeated BusCategory elements directly under this
        /// element.
        /// </summary>
        private System.Collections.ArrayList m_BusCategory = new System.Collections.ArrayList();
        public BusCategories() {
        }
        [System.Xml.Serialization.XmlElement("BusCategory", typeof(BusCategory), Namespace="x-schema:FDTDataTypesSchema.xml")]
        public System.Collections.ArrayList BusCategory {
            get {
                return this.m_BusCategory;
            }
            set {
                this.m_BusCategory = value;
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
    }
}
