/*
 * Describes an audit-trail document root for XmlSerializer: a nodeId attribute and any number of
 * AuditTrailEvent child elements held in an untyped ArrayList. Setting nodeId raises
 * nodeIdSpecified, which XmlSerializer checks before writing the attribute.
 */
namespace Fdt.Xml.DTMAuditTrailSchema {
    using System.Xml.Serialization;
    using System.Collections;
    
    
    public class FDT : CommonServices.Xml.XmlSettingsBase {
        
        private string m_nodeId;
        
        [XmlIgnore()]
        public bool nodeIdSpecified;
        
        /// <summary>
        /// Starts empty, so a new root serializes with no event elements. Each AuditTrailEvent item
        /// becomes one sibling element with no wrapper.
        /// </summary>
        private System.Collections.ArrayList m_AuditTrailEvent = new System.Collections.ArrayList();
        
        public FDT() {
        }
        
        [XmlElement("AuditTrailEvent", typeof(AuditTrailEvent), Namespace="x-schema:DTMAuditTrailSchema.xml")]
        public System.Collections.ArrayList AuditTrailEvent {
            get {
                return this.m_AuditTrailEvent;
            }
            set {
                this.m_AuditTrailEvent = value;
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
}
