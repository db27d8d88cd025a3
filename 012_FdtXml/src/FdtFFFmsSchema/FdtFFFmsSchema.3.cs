/*
 * Maps two message fragments for XmlSerializer. One is an error result combining ErrorInfo with an
 * Index from the FF data-types schema, and the other is an identify request carrying a
 * communication reference. Both expose an optional nodeId attribute guarded by a Specified flag
 * that its setter raises.
 */
namespace Fdt.Xml.FdtFFFmsSchema {
    using System.Xml.Serialization;
    
    
    public class OdErrorType : CommonServices.Xml.XmlSettingsBase {
        
        private ErrorInfo m_ErrorInfo;
        
        private Fdt.Xml.FdtFFDataTypesSchema.Index m_Index;
        
        private string m_nodeId;
        
        [XmlIgnore()]
        public bool nodeIdSpecified;
        
        public OdErrorType() {
        }
        
        /// <summary>
        /// ErrorInfo and Index both start null, and each is written only once assigned. ErrorInfo
        /// comes before Index in the output because members serialize in declaration order.
        /// </summary>
        [XmlElement("ErrorInfo", typeof(ErrorInfo), Namespace="x-schema:FdtFFFmsSchema.xml")]
        public ErrorInfo ErrorInfo {
            get {
                return this.m_ErrorInfo;
            }
            set {
                this.m_ErrorInfo = value;
            }
        }
        
        /// <summary>
        /// Index comes from another schema, so its element carries that schema's namespace rather
        /// than this one's.
        /// </summary>
        [XmlElement("Index", typeof(Fdt.Xml.FdtFFDataTypesSchema.Index), Namespace="x-schema:FdtFFDataTypesSchema.xml")]
        public Fdt.Xml.FdtFFDataTypesSchema.Index Index {
            get {
                return this.m_Index;
            }
            set {
                this.m_Index = value;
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
    
    public class FmsIdentifyRequest : CommonServices.Xml.XmlSettingsBase {
        
        private string m_nodeId;
        
        [XmlIgnore()]
        public bool nodeIdSpecified;
        
        private string m_communicationReference;
        
        public FmsIdentifyRequest() {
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
        /// No Specified flag here: a null reference omits the attribute, and any other string is
        /// written as-is, including an empty one.
        /// </summary>
        [XmlAttribute("communicationReference", Namespace="x-schema:FdtFFDataTypesSchema.xml")]
        public string communicationReference {
            get {
                return this.m_communicationReference;
            }
            set {
                this.m_communicationReference = value;
            }
        }
    }
}
