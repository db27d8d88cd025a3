/*
 * Declares five small XML-mapped classes from the FDT data types schema, each with a nodeId
 * attribute guarded by a nodeIdSpecified flag that its setter raises. Display carries a text
 * attribute, CommunicationTypeEntry a supported or required choice, ChannelReference an idref, and
 * BitVariable a list of EnumeratorEntry elements. BitEnumeratorVariable combines a BitVariable
 * with a BitEnumeratorEntries element, so the two bit classes nest when serialized.
 */
namespace Fdt.Xml.FDTDataTypesSchema {
    public class Display : CommonServices.Xml.XmlSettingsBase {
        
        private string m_nodeId;
        
        [System.Xml.Serialization.XmlIgnore()]
        public bool nodeIdSpecified;
        
        private string m_string;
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
        
        [System.Xml.Serialization.XmlAttribute("string", Namespace="x-schema:FDTDataTypesSchema.xml")]
        public string @string {
            get {
                return this.m_string;
            }
            set {
                this.m_string = value;
            }
        }
    }

    public class CommunicationTypeEntry : CommonServices.Xml.XmlSettingsBase {
        
        private string m_nodeId;
        
        [System.Xml.Serialization.XmlIgnore()]
        public bool nodeIdSpecified;
        
        /// <summary>
        /// An enum attribute without a Specified flag, so it is always written and defaults to
        /// supported when never set.
        /// </summary>
        private CommunicationTypeEntry.communicationTypeEnum m_communicationType;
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
        
        [System.Xml.Serialization.XmlAttribute("communicationType", Namespace="x-schema:FDTDataTypesSchema.xml")]
        public CommunicationTypeEntry.communicationTypeEnum communicationType {
            get {
                return this.m_communicationType;
            }
            set {
                this.m_communicationType = value;
            }
        }
        
        /// <summary>
        /// Nested inside CommunicationTypeEntry, so outside code names it
        /// CommunicationTypeEntry.communicationTypeEnum; the member names are the literal attribute
        /// values.
        /// </summary>
        public enum communicationTypeEnum {
            
            supported,
            
            required,
        }
    }

    public class ChannelReference : CommonServices.Xml.XmlSettingsBase {
        
        private string m_nodeId;
        
        [System.Xml.Serialization.XmlIgnore()]
        public bool nodeIdSpecified;
        
        private string m_idref;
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
        
        [System.Xml.Serialization.XmlAttribute("idref", Namespace="x-schema:FDTDataTypesSchema.xml")]
        public string idref {
            get {
                return this.m_idref;
            }
            set {
                this.m_idref = value;
            }
        }
    }

    public class BitVariable : CommonServices.Xml.XmlSettingsBase {
        
        private string m_nodeId;
        
        [System.Xml.Serialization.XmlIgnore()]
        public bool nodeIdSpecified;
        
        /// <summary>
        /// Begins empty, not null, so EnumeratorEntry items can be added directly, and an empty
        /// list writes no child elements.
        /// </summary>
        private System.Collections.ArrayList m_EnumeratorEntry = new System.Collections.ArrayList();
        /// <summary>
        /// Only EnumeratorEntry objects map to the EnumeratorEntry element name; other item types
        /// cannot be serialized from this list.
        /// </summary>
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
                nodeIdSpecified = true;
            }
        }
    }

    public class BitEnumeratorVariable : CommonServices.Xml.XmlSettingsBase {
        
        /// <summary>
        /// Both children are optional references: one left null is omitted, while a set BitVariable
        /// brings its own EnumeratorEntry list into the output.
        /// </summary>
        private BitVariable m_BitVariable;
        
        private BitEnumeratorEntries m_BitEnumeratorEntries;
        
        private string m_nodeId;
        
        [System.Xml.Serialization.XmlIgnore()]
        public bool nodeIdSpecified;
        [System.Xml.Serialization.XmlElement("BitVariable", typeof(BitVariable), Namespace="x-schema:FDTDataTypesSchema.xml")]
        public BitVariable BitVariable {
            get {
                return this.m_BitVariable;
            }
            set {
                this.m_BitVariable = value;
            }
        }
        
        [System.Xml.Serialization.XmlElement("BitEnumeratorEntries", typeof(BitEnumeratorEntries), Namespace="x-schema:FDTDataTypesSchema.xml")]
        public BitEnumeratorEntries BitEnumeratorEntries {
            get {
                return this.m_BitEnumeratorEntries;
            }
            set {
                this.m_BitEnumeratorEntries = value;
            }
        }
        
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
    }
}
