/*
 * Holds one audit-trail function event as two XML attributes, nodeId and display, both qualified
 * by the FDTDataTypesSchema namespace when XmlSerializer reads or writes them.
 */
namespace Fdt.Xml.DTMAuditTrailSchema
{
    public class AuditTrailFunctionEvent : CommonServices.Xml.XmlSettingsBase {
        
        private string m_nodeId;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool nodeIdSpecified;
        
        private string m_display;
        
        public AuditTrailFunctionEvent() {
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Namespace="x-schema:FDTDataTypesSchema.xml")]
        public string nodeId {
            get {
                return this.m_nodeId;
            }
            set {
                this.m_nodeId = value;
                // Any assignment, null included, raises nodeIdSpecified. XmlSerializer writes
                // nodeId only while that flag is true, so a new instance emits no nodeId.
                this.nodeIdSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Namespace="x-schema:FDTDataTypesSchema.xml")]
        public string display {
            get {
                return this.m_display;
            }
            set {
                this.m_display = value;
            }
        }
    }
}
