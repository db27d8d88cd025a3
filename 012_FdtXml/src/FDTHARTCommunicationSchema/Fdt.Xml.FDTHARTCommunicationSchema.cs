/*
 * Defines the HART communication FDT element as a container with one optional child slot per
 * message kind: connect, disconnect and data exchange requests and responses, sequence begin, end
 * and start, abort, and a communication error. XmlSerializer writes each non-null child as an
 * element under the name given in its attribute and skips null ones. The setters are independent,
 * so nothing here limits how many children are set and written together. nodeId follows the same
 * Specified-flag rule as the other schema classes.
 */
namespace Fdt.Xml.FDTHARTCommunicationSchema {
    
    using System.Xml.Serialization;
    
    /// <summary>
    /// Shares the name FDT with the class in the BtmInformationSchema namespace. They are separate
    /// types, so code that uses both must qualify them by namespace.
    /// </summary>
    public class FDT : CommonServices.Xml.XmlSettingsBase  {
        
        private ConnectRequest m_ConnectRequest;
        
        private ConnectResponse m_ConnectResponse;
        
        private DisconnectRequest m_DisconnectRequest;
        
        private DisconnectResponse m_DisconnectResponse;
        
        private DataExchangeRequest m_DataExchangeRequest;
        
        private DataExchangeResponse m_DataExchangeResponse;
        
        private SequenceBegin m_SequenceBegin;
        
        private SequenceEnd m_SequenceEnd;
        
        private SequenceStart m_SequenceStart;
        
        private Abort m_Abort;
        
        /// <summary>
        /// CommunicationError is the one child typed from FDTDataTypesSchema and written in that
        /// namespace. The other ten slots are written in the FDTHARTCommunicationSchema namespace.
        /// </summary>
        private Fdt.Xml.FDTDataTypesSchema.CommunicationError m_CommunicationError;
        
        private string m_nodeId;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public	 bool nodeIdSpecified;
        
        /// <summary>
        /// The string in XmlElementAttribute fixes the element name in the XML, independent of the
        /// property name. Renaming the property keeps the XML unchanged, but editing the string
        /// changes what is written and what can be read back.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("ConnectRequest", typeof(ConnectRequest), Namespace="x-schema:FDTHARTCommunicationSchema.xml")]
        public ConnectRequest ConnectRequest {
            get {
                return this.m_ConnectRequest;
            }
            set {
				this.m_ConnectRequest = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ConnectResponse", typeof(ConnectResponse), Namespace="x-schema:FDTHARTCommunicationSchema.xml")]
        public ConnectResponse ConnectResponse {
            get {
                return this.m_ConnectResponse;
            }
            set {
				this.m_ConnectResponse = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("DisconnectRequest", typeof(DisconnectRequest), Namespace="x-schema:FDTHARTCommunicationSchema.xml")]
        public DisconnectRequest DisconnectRequest {
            get {
                return this.m_DisconnectRequest;
            }
            set {
				this.m_DisconnectRequest = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("DisconnectResponse", typeof(DisconnectResponse), Namespace="x-schema:FDTHARTCommunicationSchema.xml")]
        public DisconnectResponse DisconnectResponse {
            get {
                return this.m_DisconnectResponse;
            }
            set {
				this.m_DisconnectResponse = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("DataExchangeRequest", typeof(DataExchangeRequest), Namespace="x-schema:FDTHARTCommunicationSchema.xml")]
        public DataExchangeRequest DataExchangeRequest {
            get {
                return this.m_DataExchangeRequest;
            }
            set {
				this.m_DataExchangeRequest = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("DataExchangeResponse", typeof(DataExchangeResponse), Namespace="x-schema:FDTHARTCommunicationSchema.xml")]
        public DataExchangeResponse DataExchangeResponse {
            get {
                return this.m_DataExchangeResponse;
            }
            set {
				this.m_DataExchangeResponse = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("SequenceBegin", typeof(SequenceBegin), Namespace="x-schema:FDTHARTCommunicationSchema.xml")]
        public SequenceBegin SequenceBegin {
            get {
                return this.m_SequenceBegin;
            }
            set {
				this.m_SequenceBegin = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("SequenceEnd", typeof(SequenceEnd), Namespace="x-schema:FDTHARTCommunicationSchema.xml")]
        public SequenceEnd SequenceEnd {
            get {
                return this.m_SequenceEnd;
            }
            set {
				this.m_SequenceEnd = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("SequenceStart", typeof(SequenceStart), Namespace="x-schema:FDTHARTCommunicationSchema.xml")]
        public SequenceStart SequenceStart {
            get {
                return this.m_SequenceStart;
            }
            set {
				this.m_SequenceStart = value;
            }
        }
        
        /// <summary>
        /// As with every slot here, assigning null removes the element from the next serialization.
        /// Reading XML that lacks the element leaves the slot null.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Abort", typeof(Abort), Namespace="x-schema:FDTHARTCommunicationSchema.xml")]
        public Abort Abort {
            get {
                return this.m_Abort;
            }
            set {
				this.m_Abort = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("CommunicationError", typeof(Fdt.Xml.FDTDataTypesSchema.CommunicationError), Namespace="x-schema:FDTDataTypesSchema.xml")]
        public Fdt.Xml.FDTDataTypesSchema.CommunicationError CommunicationError {
            get {
                return this.m_CommunicationError;
            }
            set {
				this.m_CommunicationError = value;
            }
        }
        
        /// <summary>
        /// nodeId belongs to the container element itself, not to whichever message child is
        /// present.
        /// </summary>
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
    }
}
