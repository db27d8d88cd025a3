/*
 * Defines four small data-type nodes for XmlSerializer: a substitute value pairing a
 * SubstituteType with a Variant, a numeric static value, a numeric language id, and a bus category
 * with a list of communication type entries. Each has an optional nodeId attribute whose setter
 * raises nodeIdSpecified, the flag the serializer checks before writing it. The other attributes
 * are written unconditionally, except busCategoryName, which has its own Specified flag.
 */
namespace Fdt.Xml.FDTDataTypesSchema {
    using System.Collections;
    using System.Xml.Serialization;
    
    
    public class SubstituteValue : CommonServices.Xml.XmlSettingsBase {
        
        private SubstituteType m_SubstituteType;
        
        private Variant m_Variant;
        
        private string m_nodeId;
        
        [XmlIgnore()]
        public bool nodeIdSpecified;
        
        public SubstituteValue() {
        }
        
        /// <summary>
        /// Both child elements start null and are left out of the output until assigned.
        /// SubstituteType is written before Variant because members serialize in declaration order.
        /// </summary>
        [XmlElement("SubstituteType", typeof(SubstituteType), Namespace="x-schema:FDTDataTypesSchema.xml")]
        public SubstituteType SubstituteType {
            get {
                return this.m_SubstituteType;
            }
            set {
                this.m_SubstituteType = value;
            }
        }
        
        [XmlElement("Variant", typeof(Variant), Namespace="x-schema:FDTDataTypesSchema.xml")]
        public Variant Variant {
            get {
                return this.m_Variant;
            }
            set {
                this.m_Variant = value;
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
    
    public class StaticValue : CommonServices.Xml.XmlSettingsBase {
        
        private string m_nodeId;
        
        [XmlIgnore()]
        public bool nodeIdSpecified;
        
        /// <summary>
        /// A value-type attribute without a Specified flag, so it is always written. An unset
        /// StaticValue serializes staticValue as 0.
        /// </summary>
        private double m_staticValue;
        
        public StaticValue() {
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
        
        [XmlAttribute("staticValue", Namespace="x-schema:FDTDataTypesSchema.xml")]
        public double staticValue {
            get {
                return this.m_staticValue;
            }
            set {
                this.m_staticValue = value;
            }
        }
    }
    
    public class LanguageId : CommonServices.Xml.XmlSettingsBase {
        
        private string m_nodeId;
        
        [XmlIgnore()]
        public bool nodeIdSpecified;
        
        /// <summary>
        /// The field is unsigned, so negative or fractional text in the languageId attribute fails
        /// to parse on read. When unset it is written as 0.
        /// </summary>
        private uint m_languageId;
        
        public LanguageId() {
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
        
        [XmlAttribute("languageId", Namespace="x-schema:FDTDataTypesSchema.xml")]
        public uint languageId {
            get {
                return this.m_languageId;
            }
            set {
                this.m_languageId = value;
            }
        }
    }
    
    public class BusCategory : CommonServices.Xml.XmlSettingsBase {
        
        private string m_nodeId;
        
        [XmlIgnore()]
        public bool nodeIdSpecified;
        
        /// <summary>
        /// No Specified flag, so it is written whenever non-null and silently omitted while null.
        /// </summary>
        private string m_busCategory;
        
        private string m_busCategoryName;
        
        /// <summary>
        /// Lets callers suppress busCategoryName by clearing this flag after assignment.
        /// busCategory has no such switch.
        /// </summary>
        [XmlIgnore()]
        public bool busCategoryNameSpecified;
        
        /// <summary>
        /// Each CommunicationTypeEntry item becomes one repeated element directly under
        /// BusCategory, in list order. The list starts empty.
        /// </summary>
        private System.Collections.ArrayList m_CommunicationTypeEntry = new System.Collections.ArrayList();
        
        public BusCategory() {
        }
        
        [XmlElement("CommunicationTypeEntry", typeof(CommunicationTypeEntry), Namespace="x-schema:FDTDataTypesSchema.xml")]
        public System.Collections.ArrayList CommunicationTypeEntry {
            get {
                return this.m_CommunicationTypeEntry;
            }
            set {
                this.m_CommunicationTypeEntry = value;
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
        /// Lives in the data-types namespace like nodeId, so both attributes are qualified with the
        /// same namespace in the output.
        /// </summary>
        [XmlAttribute("busCategory", Namespace="x-schema:FDTDataTypesSchema.xml")]
        public string busCategory {
            get {
                return this.m_busCategory;
            }
            set {
                this.m_busCategory = value;
            }
        }
        
        [XmlAttribute("busCategoryName", Namespace="x-schema:FDTDataTypesSchema.xml")]
        public string busCategoryName {
            get {
                return this.m_busCategoryName;
            }
            set {
                this.m_busCategoryName = value;
                this.busCategoryNameSpecified = true;
            }
        }
    }
}
