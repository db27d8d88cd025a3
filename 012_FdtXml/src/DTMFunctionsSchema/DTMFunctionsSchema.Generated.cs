/*
 * Maps two small objects to XML attributes through XmlSerializer: OpenWith holds programName, and
 * Icon holds nodeId and path. Setters that have a matching Specified flag raise it, and that flag
 * decides whether the optional attribute is written.
 */
namespace Fdt.Xml.DTMFunctionsSchema {
    
    
    public class OpenWith : CommonServices.Xml.XmlSettingsBase {
        
        private string m_programName;
        
        /// <summary>
        /// XmlSerializer treats a public bool named after a member plus "Specified" as that
        /// member's presence switch. It stays false until programName is assigned, and nothing here
        /// resets it.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool programNameSpecified;

        public OpenWith() {
        }

        [global::System.Xml.Serialization.XmlAttributeAttribute("programName", Namespace="x-schema:DTMFunctionsSchema.xml")]
        public string programName {
            get {
                return this.m_programName;
            }
            set {
                this.m_programName = value;
                this.programNameSpecified = true;
            }
        }
    }
    
    public class Icon : CommonServices.Xml.XmlSettingsBase {
        
        private string m_nodeId;
        
        private string m_path;
        
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool nodeIdSpecified;

        public Icon() {
        }

        [global::System.Xml.Serialization.XmlAttributeAttribute("nodeId", Namespace="x-schema:FDTDataTypesSchema.xml")]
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
        /// path has no Specified flag, so a non-null value is always written and a null one is left
        /// out.
        /// </summary>
        [global::System.Xml.Serialization.XmlAttributeAttribute("path", Namespace="x-schema:DTMFunctionsSchema.xml")]
        public string path {
            get {
                return this.m_path;
            }
            set {
                this.m_path = value;
            }
        }
    }
}
