/*
 * Models a find-tag query for XmlSerializer: a data link address and three query children as
 * elements, plus nodeId and communicationReference attributes. The nodeId setter raises
 * nodeIdSpecified so that attribute is written. communicationReference has no flag and is written
 * whenever it is non-null.
 */
namespace Fdt.Xml.FdtFFH1CommunicationSchema {
    
    
    public class SmFindTagQuery : CommonServices.Xml.XmlSettingsBase {
        
        private Fdt.Xml.FdtFFDataTypesSchema.DataLinkAddress m_DataLinkAddress;
        
        private SmQueryPhysicalDevice m_SmQueryPhysicalDevice;
        
        private SmQueryVFD m_SmQueryVFD;
        
        private SmQueryFB m_SmQueryFB;
        
        private string m_nodeId;
        
        private string m_communicationReference;
        
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool nodeIdSpecified;

        /// <summary>
        /// XmlSerializer needs this public parameterless constructor to create instances while
        /// reading.
        /// </summary>
        public SmFindTagQuery() {
        }

        [global::System.Xml.Serialization.XmlElementAttribute("DataLinkAddress", typeof(Fdt.Xml.FdtFFDataTypesSchema.DataLinkAddress), Namespace="x-schema:FdtFFDataTypesSchema.xml")]
        public Fdt.Xml.FdtFFDataTypesSchema.DataLinkAddress DataLinkAddress {
            get {
                return this.m_DataLinkAddress;
            }
            set {
                this.m_DataLinkAddress = value;
            }
        }

        /// <summary>
        /// The three query children are independent properties, and the code does not make them
        /// exclusive. Each null one is left out of the XML, so several can be written at once.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute("SmQueryPhysicalDevice", typeof(SmQueryPhysicalDevice), Namespace="x-schema:FdtFFH1CommunicationSchema.xml")]
        public SmQueryPhysicalDevice SmQueryPhysicalDevice {
            get {
                return this.m_SmQueryPhysicalDevice;
            }
            set {
                this.m_SmQueryPhysicalDevice = value;
            }
        }

        [global::System.Xml.Serialization.XmlElementAttribute("SmQueryVFD", typeof(SmQueryVFD), Namespace="x-schema:FdtFFH1CommunicationSchema.xml")]
        public SmQueryVFD SmQueryVFD {
            get {
                return this.m_SmQueryVFD;
            }
            set {
                this.m_SmQueryVFD = value;
            }
        }

        [global::System.Xml.Serialization.XmlElementAttribute("SmQueryFB", typeof(SmQueryFB), Namespace="x-schema:FdtFFH1CommunicationSchema.xml")]
        public SmQueryFB SmQueryFB {
            get {
                return this.m_SmQueryFB;
            }
            set {
                this.m_SmQueryFB = value;
            }
        }

        /// <summary>
        /// nodeIdSpecified stays false until this setter runs, so a query built without a nodeId
        /// omits the attribute.
        /// </summary>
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
        /// With no flag, this attribute depends only on null: null is omitted and any other string
        /// is written.
        /// </summary>
        [global::System.Xml.Serialization.XmlAttributeAttribute("communicationReference", Namespace="x-schema:FdtFFDataTypesSchema.xml")]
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
