/*
 * Maps an XML element that holds one Functions child element and a nodeId attribute onto a
 * serializable class, where a Specified flag decides whether nodeId is written.
 */
namespace Fdt.Xml.DTMFunctionsSchema {
    public class FDT : CommonServices.Xml.XmlSettingsBase {
        
        private Functions m_Functions;
        
        private string m_nodeId;
        
        [System.Xml.Serialization.XmlIgnore()]
        public bool nodeIdSpecified;
        [System.Xml.Serialization.XmlElement("Functions", typeof(Functions), Namespace="x-schema:DTMFunctionsSchema.xml")]
        public Functions Functions {
            get {
                return this.m_Functions;
            }
            set {
                this.m_Functions = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttribute("nodeId", Namespace="x-schema:FDTDataTypesSchema.xml")]
        public string nodeId {
            get {
                return this.m_nodeId;
            }
            set {
                this.m_nodeId = value;
                // Setting nodeId through this property also turns on nodeIdSpecified; the flag
                // starts false, so a fresh instance writes no nodeId.
                nodeIdSpecified = true;
            }
        }
    }
}
