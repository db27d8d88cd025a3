/*
 * Maps an internal topology node for XmlSerializer: optional bus information, a list of
 * InternalChannel elements, and the readAccess, writeAccess and nodeId attributes. Each attribute
 * property writes through to its field and raises a matching Specified flag that controls whether
 * the serializer emits it.
 */
namespace Fdt.Xml.DTMParameterSchema {
    using System.Collections;
    using System.Xml.Serialization;
    
    
    public class InternalTopology : CommonServices.Xml.XmlSettingsBase {
        
        private BusInformation m_BusInformation;
        
        /// <summary>
        /// Raised only by the readAccess setter. The field initializer below does not touch it, so
        /// the default true is held in memory but not written out until someone assigns readAccess.
        /// </summary>
        [XmlIgnore()]
        public bool readAccessSpecified;
        
        [XmlIgnore()]
        public bool writeAccessSpecified;
        
        private string m_nodeId;
        
        [XmlIgnore()]
        public bool nodeIdSpecified;
        
        private System.Collections.ArrayList m_InternalChannel = new System.Collections.ArrayList();
        
        /// <summary>
        /// Convert.ChangeType parses the literal, giving true here and false for writeAccess. These
        /// values remain when a document being read omits the attribute.
        /// </summary>
        private bool m_readAccess = ((bool)(System.Convert.ChangeType("true", typeof(bool))));
        
        private bool m_writeAccess = ((bool)(System.Convert.ChangeType("false", typeof(bool))));
        
        public InternalTopology() {
        }
        
        [XmlElement("BusInformation", typeof(BusInformation), Namespace="x-schema:DTMParameterSchema.xml")]
        public BusInformation BusInformation {
            get {
                return this.m_BusInformation;
            }
            set {
                this.m_BusInformation = value;
            }
        }
        
        /// <summary>
        /// Starts empty. Each InternalChannel item becomes one repeated element after
        /// BusInformation, in list order.
        /// </summary>
        [XmlElement("InternalChannel", typeof(InternalChannel), Namespace="x-schema:DTMParameterSchema.xml")]
        public System.Collections.ArrayList InternalChannel {
            get {
                return this.m_InternalChannel;
            }
            set {
                this.m_InternalChannel = value;
            }
        }
        
        [XmlAttribute("readAccess", Namespace="x-schema:FDTDataTypesSchema.xml")]
        public bool readAccess {
            get {
                return this.m_readAccess;
            }
            set {
                this.m_readAccess = value;
                this.readAccessSpecified = true;
            }
        }
        
        [XmlAttribute("writeAccess", Namespace="x-schema:FDTDataTypesSchema.xml")]
        public bool writeAccess {
            get {
                return this.m_writeAccess;
            }
            set {
                this.m_writeAccess = value;
                this.writeAccessSpecified = true;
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
