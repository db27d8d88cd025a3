/*
 * Holds a variable name and an optional node id as two attributes in the FDTDataTypesSchema
 * namespace.
 */
namespace Fdt.Xml.FdtFFFmsSchema
{
    
    
    public class VariableName : CommonServices.Xml.XmlSettingsBase {
        
        private string m_nodeId;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool nodeIdSpecified;
        
        private string m_name;
        
        public VariableName() {
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Namespace="x-schema:FDTDataTypesSchema.xml")]
        public string nodeId {
            get {
                return this.m_nodeId;
            }
            set {
                this.m_nodeId = value;
                // Setting nodeId, even to null, marks it for output. The name property has no such
                // flag, and a null name simply leaves that attribute out.
                this.nodeIdSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Namespace="x-schema:FDTDataTypesSchema.xml")]
        public string name {
            get {
                return this.m_name;
            }
            set {
                this.m_name = value;
            }
        }
    }
}
