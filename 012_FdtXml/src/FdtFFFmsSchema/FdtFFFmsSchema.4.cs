/*
 * Maps a DomainName element with a name attribute and the usual nodeId attribute and flag, and
 * lists abortIdentifierEnum values whose member names are the XML text.
 */
namespace Fdt.Xml.FdtFFFmsSchema {
    public class DomainName : CommonServices.Xml.XmlSettingsBase {
        
        private string m_nodeId;
        
        [System.Xml.Serialization.XmlIgnore()]
        public bool nodeIdSpecified;
        
        private string m_name;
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
        
        [System.Xml.Serialization.XmlAttribute("name", Namespace="x-schema:FDTDataTypesSchema.xml")]
        public string name {
            get {
                return this.m_name;
            }
            set {
                this.m_name = value;
            }
        }
    }

    /// <summary>
    /// As an attribute type its default is FMSUSER, the first member; reordering the members
    /// changes that default but not the written names.
    /// </summary>
    public enum abortIdentifierEnum {
        
        FMSUSER,
        
        FMS,
        
        FAS,
        
        DLL,
    }
}
