/*
 * Defines two small DTM item list elements, each holding an optional nodeId and one value
 * attribute, all in the FDTDataTypesSchema namespace. nodeId is gated by its Specified flag. The
 * value attributes have no flag, so they follow XmlSerializer's default handling for their own
 * types.
 */
namespace Fdt.Xml.DTMItemListSchema {
    using System.Xml.Serialization;
    
    public class TimeStamp : CommonServices.Xml.XmlSettingsBase {
        
        private string m_nodeId;
        
        /// <summary>
        /// XmlIgnore keeps this flag out of the XML itself. XmlSerializer checks it before writing
        /// nodeId and sets it to true when the attribute is present on reading.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool nodeIdSpecified;
        
        private string m_time;
        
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
        
        /// <summary>
        /// time has no Specified flag, so a non-null string is always written and a null one is
        /// left out. The text is stored as given, without parsing or format checks here.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute(Namespace="x-schema:FDTDataTypesSchema.xml")]
        public string time {
            get {
                return this.m_time;
            }
            set {
				this.m_time = value;
            }
        }
    }
    
    public class LowerRawValue : CommonServices.Xml.XmlSettingsBase {
        
        private string m_nodeId;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public	 bool nodeIdSpecified;
        
        private double m_number;
        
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
        
        /// <summary>
        /// number is a double with no Specified flag, so it is always written, as 0 on a fresh
        /// object. XML without the attribute leaves it at 0 after reading.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute(Namespace="x-schema:FDTDataTypesSchema.xml")]
        public double number {
            get {
                return this.m_number;
            }
            set {
				this.m_number = value;
            }
        }
    }
}
