/*
 * Defines item-list fragments for XmlSerializer: a Quality attribute set with status and limit
 * enums, a flat selection list, and a DtmItemInfoGroup tree in which each group holds item infos
 * and further nested groups. Optional attributes follow one pattern: a private field, a property
 * whose setter also raises a public Specified flag, and the serializer omitting the attribute
 * while that flag is false. Required value-type attributes such as qualityBits have no flag and
 * are always written, so their default value matters.
 */
namespace Fdt.Xml.DTMItemListSchema {
    using System.Xml.Serialization;
    using System.Collections;
    
    
    public class Quality : CommonServices.Xml.XmlSettingsBase {
        
        private string m_nodeId;
        
        [XmlIgnore()]
        public bool nodeIdSpecified;
        
        /// <summary>
        /// Has no Specified flag, so it is always written. Left unset it holds the first enum
        /// member, bad, so a new Quality serializes as bad quality.
        /// </summary>
        private qualityBitsEnum m_qualityBits;
        
        private limitBitsEnum m_limitBits;
        
        /// <summary>
        /// Only limitBits has this gate. Without a setter call the limit attribute is omitted
        /// entirely rather than written as none.
        /// </summary>
        [XmlIgnore()]
        public bool limitBitsSpecified;
        
        public Quality() {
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
        
        [XmlAttribute("qualityBits", Namespace="x-schema:DTMItemListSchema.xml")]
        public qualityBitsEnum qualityBits {
            get {
                return this.m_qualityBits;
            }
            set {
                this.m_qualityBits = value;
            }
        }
        
        [XmlAttribute("limitBits", Namespace="x-schema:DTMItemListSchema.xml")]
        public limitBitsEnum limitBits {
            get {
                return this.m_limitBits;
            }
            set {
                this.m_limitBits = value;
                this.limitBitsSpecified = true;
            }
        }
        
        /// <summary>
        /// The XmlEnum names fix the attribute text, so renaming a C# member does not change the
        /// XML. Reordering members does change the default, which is always the first member.
        /// Attribute text that matches none of these names fails deserialization.
        /// </summary>
        public enum qualityBitsEnum {
            
            [XmlEnum("bad")]
            bad,
            
            [XmlEnum("badConfigurationError")]
            badConfigurationError,
            
            [XmlEnum("badNotConnected")]
            badNotConnected,
            
            [XmlEnum("badDeviceFailure")]
            badDeviceFailure,
            
            [XmlEnum("badSensorFailure")]
            badSensorFailure,
            
            [XmlEnum("badLastKnownValue")]
            badLastKnownValue,
            
            [XmlEnum("badCommFailure")]
            badCommFailure,
            
            [XmlEnum("badOutOfService")]
            badOutOfService,
            
            [XmlEnum("badWaitingForInitialData")]
            badWaitingForInitialData,
            
            [XmlEnum("uncertain")]
            uncertain,
            
            [XmlEnum("uncertainLastUsableValue")]
            uncertainLastUsableValue,
            
            [XmlEnum("uncertainSensorNotAccurate")]
            uncertainSensorNotAccurate,
            
            [XmlEnum("uncertainEUExceeded")]
            uncertainEUExceeded,
            
            [XmlEnum("uncertainSubNormal")]
            uncertainSubNormal,
            
            [XmlEnum("good")]
            good,
            
            [XmlEnum("goodLocalOverride")]
            goodLocalOverride,
        }
        
        /// <summary>
        /// none is the zero value. Because limitBitsSpecified gates output, an unset Quality writes
        /// no limitBits attribute at all rather than writing none.
        /// </summary>
        public enum limitBitsEnum {
            
            [XmlEnum("none")]
            none,
            
            [XmlEnum("low")]
            low,
            
            [XmlEnum("high")]
            high,
            
            [XmlEnum("constant")]
            constant,
        }
    }
    
    public class DtmItemSelectionList : CommonServices.Xml.XmlSettingsBase {
        
        private string m_nodeId;
        
        [XmlIgnore()]
        public bool nodeIdSpecified;
        
        /// <summary>
        /// Holds DtmItemSelection objects. Each is written as one repeated element under the list,
        /// in list order.
        /// </summary>
        private System.Collections.ArrayList m_DtmItemSelection = new System.Collections.ArrayList();
        
        public DtmItemSelectionList() {
        }
        
        [XmlElement("DtmItemSelection", typeof(DtmItemSelection), Namespace="x-schema:DTMItemListSchema.xml")]
        public System.Collections.ArrayList DtmItemSelection {
            get {
                return this.m_DtmItemSelection;
            }
            set {
                this.m_DtmItemSelection = value;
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
    
    /// <summary>
    /// Recursive: a group contains item infos and, through DtmItemInfoGroups, more groups of the
    /// same type, so a whole tree serializes from its top group.
    /// </summary>
    public class DtmItemInfoGroup : CommonServices.Xml.XmlSettingsBase {
        
        private string m_nodeId;
        
        [XmlIgnore()]
        public bool nodeIdSpecified;
        
        private string m_name;
        
        private string m_semanticId;
        
        private string m_label;
        
        [XmlIgnore()]
        public bool labelSpecified;
        
        /// <summary>
        /// Keeping two separate lists means output writes all DtmItemInfo elements first and all
        /// nested groups after them, because members serialize in declaration order. Any
        /// interleaving the source document had is not preserved.
        /// </summary>
        private System.Collections.ArrayList m_DtmItemInfo = new System.Collections.ArrayList();
        
        private System.Collections.ArrayList m_DtmItemInfoGroup = new System.Collections.ArrayList();
        
        public DtmItemInfoGroup() {
        }
        
        [XmlElement("DtmItemInfo", typeof(DtmItemInfo), Namespace="x-schema:DTMItemListSchema.xml")]
        public System.Collections.ArrayList DtmItemInfo {
            get {
                return this.m_DtmItemInfo;
            }
            set {
                this.m_DtmItemInfo = value;
            }
        }
        
        /// <summary>
        /// The property name is plural, but the element name stays DtmItemInfoGroup. The serializer
        /// goes by the attribute, not the property name.
        /// </summary>
        [XmlElement("DtmItemInfoGroup", typeof(DtmItemInfoGroup), Namespace="x-schema:DTMItemListSchema.xml")]
        public System.Collections.ArrayList DtmItemInfoGroups {
            get {
                return this.m_DtmItemInfoGroup;
            }
            set {
                this.m_DtmItemInfoGroup = value;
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
        /// No Specified flag here: a null name is not written, while any non-null string is
        /// written, including an empty one.
        /// </summary>
        [XmlAttribute("name", Namespace="x-schema:FDTDataTypesSchema.xml")]
        public string name {
            get {
                return this.m_name;
            }
            set {
                this.m_name = value;
            }
        }
        
        [XmlAttribute("semanticId", Namespace="x-schema:DTMItemListSchema.xml")]
        public string semanticId {
            get {
                return this.m_semanticId;
            }
            set {
                this.m_semanticId = value;
            }
        }
        
        /// <summary>
        /// Unlike name and semanticId, label reports presence through labelSpecified. That flag
        /// stays true once set, even if label is later cleared, and only a new object starts it at
        /// false.
        /// </summary>
        [XmlAttribute("label", Namespace="x-schema:DTMItemListSchema.xml")]
        public string label {
            get {
                return this.m_label;
            }
            set {
                this.m_label = value;
                this.labelSpecified = true;
            }
        }
    }
}
