/*
 * Models the root element of an H1 communication document. It has one optional child element per
 * message type (connect and disconnect, Fms services, Sm services, sequence markers, abort and
 * communication error) plus a nodeId attribute. Each property only stores and returns its
 * reference, and the XmlElement attributes bind each child to its type and to the XML namespace
 * that type belongs to. XmlSerializer writes every non-null child and skips null ones, and reading
 * fills only the properties whose elements appear. Nothing in the class limits how many children
 * are set at once.
 */
namespace Fdt.Xml.FdtFFH1CommunicationSchema {
    public class FDT :  CommonServices.Xml.XmlSettingsBase {
        
        /// <summary>
        /// Backing fields for the child elements all start null, so a newly built FDT serializes
        /// with no children and, since nodeIdSpecified is false, no nodeId either.
        /// </summary>
        private ConnectRequest m_ConnectRequest;
        
        private ConnectResponse m_ConnectResponse;
        
        private DisconnectRequest m_DisconnectRequest;
        
        private DisconnectResponse m_DisconnectResponse;
        
        /// <summary>
        /// From here the Fms fields use types from the FdtFFFmsSchema C# namespace. Their
        /// properties map those types to the FdtFFFmsSchema XML namespace rather than this schema's
        /// own namespace.
        /// </summary>
        private Fdt.Xml.FdtFFFmsSchema.FmsInitiateRequest m_FmsInitiateRequest;
        
        private Fdt.Xml.FdtFFFmsSchema.FmsInitiateResponse m_FmsInitiateResponse;
        
        private Fdt.Xml.FdtFFFmsSchema.FmsInitiateError m_FmsInitiateError;
        
        private Fdt.Xml.FdtFFFmsSchema.FmsAbortRequest m_FmsAbortRequest;
        
        private Fdt.Xml.FdtFFFmsSchema.FmsAbortIndication m_FmsAbortIndication;
        
        private Fdt.Xml.FdtFFFmsSchema.FmsStandardResponse m_FmsStandardResponse;
        
        private Fdt.Xml.FdtFFFmsSchema.FmsStatusRequest m_FmsStatusRequest;
        
        private Fdt.Xml.FdtFFFmsSchema.FmsStatusResponse m_FmsStatusResponse;
        
        private Fdt.Xml.FdtFFFmsSchema.FmsServiceError m_FmsServiceError;
        
        private Fdt.Xml.FdtFFFmsSchema.FmsIdentifyRequest m_FmsIdentifyRequest;
        
        private Fdt.Xml.FdtFFFmsSchema.FmsIdentifyResponse m_FmsIdentifyResponse;
        
        private Fdt.Xml.FdtFFFmsSchema.FmsReadRequest m_FmsReadRequest;
        
        private Fdt.Xml.FdtFFFmsSchema.FmsReadResponse m_FmsReadResponse;
        
        private Fdt.Xml.FdtFFFmsSchema.FmsWriteRequest m_FmsWriteRequest;
        
        private Fdt.Xml.FdtFFFmsSchema.FmsDefineVariableListRequest m_FmsDefineVariableListRequest;
        
        private Fdt.Xml.FdtFFFmsSchema.FmsDefineVariableListResponse m_FmsDefineVariableListResponse;
        
        private Fdt.Xml.FdtFFFmsSchema.FmsDeleteVariableListRequest m_FmsDeleteVariableListRequest;
        
        private Fdt.Xml.FdtFFFmsSchema.FmsGetOdRequest m_FmsGetOdRequest;
        
        private Fdt.Xml.FdtFFFmsSchema.FmsGetOdResponse m_FmsGetOdResponse;
        
        private Fdt.Xml.FdtFFFmsSchema.FmsGenericInitiateDownloadSequenceRequest m_FmsGenericInitiateDownloadSequenceRequest;
        
        private Fdt.Xml.FdtFFFmsSchema.FmsGenericDownloadSegmentRequest m_FmsGenericDownloadSegmentRequest;
        
        private Fdt.Xml.FdtFFFmsSchema.FmsGenericTerminateDownloadSequenceRequest m_FmsGenericTerminateDownloadSequenceRequest;
        
        private Fdt.Xml.FdtFFFmsSchema.FmsGenericTerminateDownloadSequenceResponse m_FmsGenericTerminateDownloadSequenceResponse;
        
        /// <summary>
        /// The Sm, sequence and Abort fields use types declared in this C# namespace again, bound
        /// to this schema's XML namespace.
        /// </summary>
        private SmStandardResponse m_SmStandardResponse;
        
        private SmSetPDTagRequest m_SmSetPDTagRequest;
        
        private SmSetAddressRequest m_SmSetAddressRequest;
        
        private SmClearAddressRequest m_SmClearAddressRequest;
        
        private SmIdentifyRequest m_SmIdentifyRequest;
        
        private SmIdentifyResponse m_SmIdentifyResponse;
        
        private SmFindTagQuery m_SmFindTagQuery;
        
        private SmFindTagReply m_SmFindTagReply;
        
        private SequenceBegin m_SequenceBegin;
        
        private SequenceEnd m_SequenceEnd;
        
        private SequenceStart m_SequenceStart;
        
        private Abort m_Abort;
        
        /// <summary>
        /// CommunicationError comes from the shared FDTDataTypesSchema, the same namespace that
        /// qualifies nodeId.
        /// </summary>
        private Fdt.Xml.FDTDataTypesSchema.CommunicationError m_CommunicationError;
        
        private string m_nodeId;

        /// <summary>
        /// XmlSerializer finds this public flag by its name. While it is false, nodeId is left out
        /// of the output, and XmlIgnore keeps the flag itself out of the XML.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool nodeIdSpecified;
        
        /// <summary>
        /// XmlSerializer needs this parameterless constructor to create instances while reading. It
        /// sets nothing, so every child stays null until assigned or read.
        /// </summary>
        public FDT() {
        }
        
        /// <summary>
        /// Every child property has this shape. The getter returns the stored reference and the
        /// setter replaces it. The XmlElement attribute names the element after the property, in
        /// the given namespace, with typeof matching the declared type.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(typeof(ConnectRequest), Namespace="x-schema:FdtFFH1CommunicationSchema.xml")]
        public ConnectRequest ConnectRequest {
            get {
                return this.m_ConnectRequest;
            }
            set {
                this.m_ConnectRequest = value;
            }
        }
        
        /// <summary>
        /// An element named ConnectResponse in any other namespace does not bind here.
        /// XmlSerializer treats it as unknown, and the property stays null.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(typeof(ConnectResponse), Namespace="x-schema:FdtFFH1CommunicationSchema.xml")]
        public ConnectResponse ConnectResponse {
            get {
                return this.m_ConnectResponse;
            }
            set {
                this.m_ConnectResponse = value;
            }
        }
        
        /// <summary>
        /// Disconnect request and response are separate properties, so a document may carry either,
        /// both or neither. Serialization writes them in the order the properties are declared.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(typeof(DisconnectRequest), Namespace="x-schema:FdtFFH1CommunicationSchema.xml")]
        public DisconnectRequest DisconnectRequest {
            get {
                return this.m_DisconnectRequest;
            }
            set {
                this.m_DisconnectRequest = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(typeof(DisconnectResponse), Namespace="x-schema:FdtFFH1CommunicationSchema.xml")]
        public DisconnectResponse DisconnectResponse {
            get {
                return this.m_DisconnectResponse;
            }
            set {
                this.m_DisconnectResponse = value;
            }
        }
        
        /// <summary>
        /// The namespace switches to FdtFFFmsSchema here. The element must carry that namespace
        /// when read, and it is written with it on output.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(typeof(Fdt.Xml.FdtFFFmsSchema.FmsInitiateRequest), Namespace="x-schema:FdtFFFmsSchema.xml")]
        public Fdt.Xml.FdtFFFmsSchema.FmsInitiateRequest FmsInitiateRequest {
            get {
                return this.m_FmsInitiateRequest;
            }
            set {
                this.m_FmsInitiateRequest = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(typeof(Fdt.Xml.FdtFFFmsSchema.FmsInitiateResponse), Namespace="x-schema:FdtFFFmsSchema.xml")]
        public Fdt.Xml.FdtFFFmsSchema.FmsInitiateResponse FmsInitiateResponse {
            get {
                return this.m_FmsInitiateResponse;
            }
            set {
                this.m_FmsInitiateResponse = value;
            }
        }
        
        /// <summary>
        /// FmsInitiateError is its own property beside the initiate request and response. Reading a
        /// document that holds both a response and an error fills both.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(typeof(Fdt.Xml.FdtFFFmsSchema.FmsInitiateError), Namespace="x-schema:FdtFFFmsSchema.xml")]
        public Fdt.Xml.FdtFFFmsSchema.FmsInitiateError FmsInitiateError {
            get {
                return this.m_FmsInitiateError;
            }
            set {
                this.m_FmsInitiateError = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(typeof(Fdt.Xml.FdtFFFmsSchema.FmsAbortRequest), Namespace="x-schema:FdtFFFmsSchema.xml")]
        public Fdt.Xml.FdtFFFmsSchema.FmsAbortRequest FmsAbortRequest {
            get {
                return this.m_FmsAbortRequest;
            }
            set {
                this.m_FmsAbortRequest = value;
            }
        }
        
        /// <summary>
        /// Assigning null removes the element from the next serialization; no other property is
        /// cleared or checked.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(typeof(Fdt.Xml.FdtFFFmsSchema.FmsAbortIndication), Namespace="x-schema:FdtFFFmsSchema.xml")]
        public Fdt.Xml.FdtFFFmsSchema.FmsAbortIndication FmsAbortIndication {
            get {
                return this.m_FmsAbortIndication;
            }
            set {
                this.m_FmsAbortIndication = value;
            }
        }
        
        /// <summary>
        /// Getters never create an object, so FmsStandardResponse reads as null until it is
        /// assigned or filled by deserialization, and callers must check before using it.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(typeof(Fdt.Xml.FdtFFFmsSchema.FmsStandardResponse), Namespace="x-schema:FdtFFFmsSchema.xml")]
        public Fdt.Xml.FdtFFFmsSchema.FmsStandardResponse FmsStandardResponse {
            get {
                return this.m_FmsStandardResponse;
            }
            set {
                this.m_FmsStandardResponse = value;
            }
        }
        
        /// <summary>
        /// Status request and response, like every request/response pair here, are written as
        /// sibling elements, not nested ones.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(typeof(Fdt.Xml.FdtFFFmsSchema.FmsStatusRequest), Namespace="x-schema:FdtFFFmsSchema.xml")]
        public Fdt.Xml.FdtFFFmsSchema.FmsStatusRequest FmsStatusRequest {
            get {
                return this.m_FmsStatusRequest;
            }
            set {
                this.m_FmsStatusRequest = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(typeof(Fdt.Xml.FdtFFFmsSchema.FmsStatusResponse), Namespace="x-schema:FdtFFFmsSchema.xml")]
        public Fdt.Xml.FdtFFFmsSchema.FmsStatusResponse FmsStatusResponse {
            get {
                return this.m_FmsStatusResponse;
            }
            set {
                this.m_FmsStatusResponse = value;
            }
        }
        
        /// <summary>
        /// FmsServiceError is distinct from CommunicationError below: different type, different
        /// namespace and different property.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(typeof(Fdt.Xml.FdtFFFmsSchema.FmsServiceError), Namespace="x-schema:FdtFFFmsSchema.xml")]
        public Fdt.Xml.FdtFFFmsSchema.FmsServiceError FmsServiceError {
            get {
                return this.m_FmsServiceError;
            }
            set {
                this.m_FmsServiceError = value;
            }
        }
        
        /// <summary>
        /// Because typeof names only the declared type, this element maps to exactly that class.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(typeof(Fdt.Xml.FdtFFFmsSchema.FmsIdentifyRequest), Namespace="x-schema:FdtFFFmsSchema.xml")]
        public Fdt.Xml.FdtFFFmsSchema.FmsIdentifyRequest FmsIdentifyRequest {
            get {
                return this.m_FmsIdentifyRequest;
            }
            set {
                this.m_FmsIdentifyRequest = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(typeof(Fdt.Xml.FdtFFFmsSchema.FmsIdentifyResponse), Namespace="x-schema:FdtFFFmsSchema.xml")]
        public Fdt.Xml.FdtFFFmsSchema.FmsIdentifyResponse FmsIdentifyResponse {
            get {
                return this.m_FmsIdentifyResponse;
            }
            set {
                this.m_FmsIdentifyResponse = value;
            }
        }
        
        /// <summary>
        /// Read request and read response each get their own slot. The class does not pair them or
        /// check that a response matches an earlier request.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(typeof(Fdt.Xml.FdtFFFmsSchema.FmsReadRequest), Namespace="x-schema:FdtFFFmsSchema.xml")]
        public Fdt.Xml.FdtFFFmsSchema.FmsReadRequest FmsReadRequest {
            get {
                return this.m_FmsReadRequest;
            }
            set {
                this.m_FmsReadRequest = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(typeof(Fdt.Xml.FdtFFFmsSchema.FmsReadResponse), Namespace="x-schema:FdtFFFmsSchema.xml")]
        public Fdt.Xml.FdtFFFmsSchema.FmsReadResponse FmsReadResponse {
            get {
                return this.m_FmsReadResponse;
            }
            set {
                this.m_FmsReadResponse = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(typeof(Fdt.Xml.FdtFFFmsSchema.FmsWriteRequest), Namespace="x-schema:FdtFFFmsSchema.xml")]
        public Fdt.Xml.FdtFFFmsSchema.FmsWriteRequest FmsWriteRequest {
            get {
                return this.m_FmsWriteRequest;
            }
            set {
                this.m_FmsWriteRequest = value;
            }
        }
        
        /// <summary>
        /// Define-variable-list has both a request and a response property, while
        /// delete-variable-list below has only a request.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(typeof(Fdt.Xml.FdtFFFmsSchema.FmsDefineVariableListRequest), Namespace="x-schema:FdtFFFmsSchema.xml")]
        public Fdt.Xml.FdtFFFmsSchema.FmsDefineVariableListRequest FmsDefineVariableListRequest {
            get {
                return this.m_FmsDefineVariableListRequest;
            }
            set {
                this.m_FmsDefineVariableListRequest = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(typeof(Fdt.Xml.FdtFFFmsSchema.FmsDefineVariableListResponse), Namespace="x-schema:FdtFFFmsSchema.xml")]
        public Fdt.Xml.FdtFFFmsSchema.FmsDefineVariableListResponse FmsDefineVariableListResponse {
            get {
                return this.m_FmsDefineVariableListResponse;
            }
            set {
                this.m_FmsDefineVariableListResponse = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(typeof(Fdt.Xml.FdtFFFmsSchema.FmsDeleteVariableListRequest), Namespace="x-schema:FdtFFFmsSchema.xml")]
        public Fdt.Xml.FdtFFFmsSchema.FmsDeleteVariableListRequest FmsDeleteVariableListRequest {
            get {
                return this.m_FmsDeleteVariableListRequest;
            }
            set {
                this.m_FmsDeleteVariableListRequest = value;
            }
        }
        
        /// <summary>
        /// The get-OD request sits just before its response. The class links the two only by this
        /// order in the written XML.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(typeof(Fdt.Xml.FdtFFFmsSchema.FmsGetOdRequest), Namespace="x-schema:FdtFFFmsSchema.xml")]
        public Fdt.Xml.FdtFFFmsSchema.FmsGetOdRequest FmsGetOdRequest {
            get {
                return this.m_FmsGetOdRequest;
            }
            set {
                this.m_FmsGetOdRequest = value;
            }
        }
        
        /// <summary>
        /// Holds the FmsGetOdResponse class, whose moreFollows starts true and whose description
        /// count is a ushort. The getter returns the very instance the caller assigned, so later
        /// changes to that object show up when this FDT is serialized.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(typeof(Fdt.Xml.FdtFFFmsSchema.FmsGetOdResponse), Namespace="x-schema:FdtFFFmsSchema.xml")]
        public Fdt.Xml.FdtFFFmsSchema.FmsGetOdResponse FmsGetOdResponse {
            get {
                return this.m_FmsGetOdResponse;
            }
            set {
                this.m_FmsGetOdResponse = value;
            }
        }
        
        /// <summary>
        /// The generic download properties cover initiate, segment and terminate requests plus a
        /// terminate response. The class keeps no state tying them into a sequence.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(typeof(Fdt.Xml.FdtFFFmsSchema.FmsGenericInitiateDownloadSequenceRequest), Namespace="x-schema:FdtFFFmsSchema.xml")]
        public Fdt.Xml.FdtFFFmsSchema.FmsGenericInitiateDownloadSequenceRequest FmsGenericInitiateDownloadSequenceRequest {
            get {
                return this.m_FmsGenericInitiateDownloadSequenceRequest;
            }
            set {
                this.m_FmsGenericInitiateDownloadSequenceRequest = value;
            }
        }
        
        /// <summary>
        /// This property holds one object, so one serialization writes at most one segment element.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(typeof(Fdt.Xml.FdtFFFmsSchema.FmsGenericDownloadSegmentRequest), Namespace="x-schema:FdtFFFmsSchema.xml")]
        public Fdt.Xml.FdtFFFmsSchema.FmsGenericDownloadSegmentRequest FmsGenericDownloadSegmentRequest {
            get {
                return this.m_FmsGenericDownloadSegmentRequest;
            }
            set {
                this.m_FmsGenericDownloadSegmentRequest = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(typeof(Fdt.Xml.FdtFFFmsSchema.FmsGenericTerminateDownloadSequenceRequest), Namespace="x-schema:FdtFFFmsSchema.xml")]
        public Fdt.Xml.FdtFFFmsSchema.FmsGenericTerminateDownloadSequenceRequest FmsGenericTerminateDownloadSequenceRequest {
            get {
                return this.m_FmsGenericTerminateDownloadSequenceRequest;
            }
            set {
                this.m_FmsGenericTerminateDownloadSequenceRequest = value;
            }
        }
        
        /// <summary>
        /// Terminate has both request and response properties, while initiate and segment have only
        /// request properties.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(typeof(Fdt.Xml.FdtFFFmsSchema.FmsGenericTerminateDownloadSequenceResponse), Namespace="x-schema:FdtFFFmsSchema.xml")]
        public Fdt.Xml.FdtFFFmsSchema.FmsGenericTerminateDownloadSequenceResponse FmsGenericTerminateDownloadSequenceResponse {
            get {
                return this.m_FmsGenericTerminateDownloadSequenceResponse;
            }
            set {
                this.m_FmsGenericTerminateDownloadSequenceResponse = value;
            }
        }
        
        /// <summary>
        /// The Sm properties map types from this C# namespace to the FdtFFH1CommunicationSchema XML
        /// namespace, as the connect properties do.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(typeof(SmStandardResponse), Namespace="x-schema:FdtFFH1CommunicationSchema.xml")]
        public SmStandardResponse SmStandardResponse {
            get {
                return this.m_SmStandardResponse;
            }
            set {
                this.m_SmStandardResponse = value;
            }
        }
        
        /// <summary>
        /// Like the other Sm requests, the PD tag request is stored as given, and no value inside
        /// it is checked here.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(typeof(SmSetPDTagRequest), Namespace="x-schema:FdtFFH1CommunicationSchema.xml")]
        public SmSetPDTagRequest SmSetPDTagRequest {
            get {
                return this.m_SmSetPDTagRequest;
            }
            set {
                this.m_SmSetPDTagRequest = value;
            }
        }
        
        /// <summary>
        /// Set-address and clear-address requests are separate properties. Nothing stops both being
        /// set, and both would then be written.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(typeof(SmSetAddressRequest), Namespace="x-schema:FdtFFH1CommunicationSchema.xml")]
        public SmSetAddressRequest SmSetAddressRequest {
            get {
                return this.m_SmSetAddressRequest;
            }
            set {
                this.m_SmSetAddressRequest = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(typeof(SmClearAddressRequest), Namespace="x-schema:FdtFFH1CommunicationSchema.xml")]
        public SmClearAddressRequest SmClearAddressRequest {
            get {
                return this.m_SmClearAddressRequest;
            }
            set {
                this.m_SmClearAddressRequest = value;
            }
        }
        
        /// <summary>
        /// Sm identify is separate from FmsIdentifyRequest above. The two differ in type and
        /// namespace, so each element binds only to its own property.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(typeof(SmIdentifyRequest), Namespace="x-schema:FdtFFH1CommunicationSchema.xml")]
        public SmIdentifyRequest SmIdentifyRequest {
            get {
                return this.m_SmIdentifyRequest;
            }
            set {
                this.m_SmIdentifyRequest = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(typeof(SmIdentifyResponse), Namespace="x-schema:FdtFFH1CommunicationSchema.xml")]
        public SmIdentifyResponse SmIdentifyResponse {
            get {
                return this.m_SmIdentifyResponse;
            }
            set {
                this.m_SmIdentifyResponse = value;
            }
        }
        
        /// <summary>
        /// The find-tag query and reply are held independently, like every other pair in this
        /// class.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(typeof(SmFindTagQuery), Namespace="x-schema:FdtFFH1CommunicationSchema.xml")]
        public SmFindTagQuery SmFindTagQuery {
            get {
                return this.m_SmFindTagQuery;
            }
            set {
                this.m_SmFindTagQuery = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(typeof(SmFindTagReply), Namespace="x-schema:FdtFFH1CommunicationSchema.xml")]
        public SmFindTagReply SmFindTagReply {
            get {
                return this.m_SmFindTagReply;
            }
            set {
                this.m_SmFindTagReply = value;
            }
        }
        
        /// <summary>
        /// The three sequence markers, SequenceBegin, SequenceEnd and SequenceStart, are separate
        /// properties. Their written order follows the property order here (SequenceStart after
        /// SequenceEnd), not the order in which the caller set them.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(typeof(SequenceBegin), Namespace="x-schema:FdtFFH1CommunicationSchema.xml")]
        public SequenceBegin SequenceBegin {
            get {
                return this.m_SequenceBegin;
            }
            set {
                this.m_SequenceBegin = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(typeof(SequenceEnd), Namespace="x-schema:FdtFFH1CommunicationSchema.xml")]
        public SequenceEnd SequenceEnd {
            get {
                return this.m_SequenceEnd;
            }
            set {
                this.m_SequenceEnd = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(typeof(SequenceStart), Namespace="x-schema:FdtFFH1CommunicationSchema.xml")]
        public SequenceStart SequenceStart {
            get {
                return this.m_SequenceStart;
            }
            set {
                this.m_SequenceStart = value;
            }
        }
        
        /// <summary>
        /// Abort here is this schema's own type, separate from FmsAbortRequest and
        /// FmsAbortIndication above.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(typeof(Abort), Namespace="x-schema:FdtFFH1CommunicationSchema.xml")]
        public Abort Abort {
            get {
                return this.m_Abort;
            }
            set {
                this.m_Abort = value;
            }
        }
        
        /// <summary>
        /// This is the only child bound to the FDTDataTypesSchema namespace, so an error element in
        /// either of the other two namespaces would not fill it.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(typeof(Fdt.Xml.FDTDataTypesSchema.CommunicationError), Namespace="x-schema:FDTDataTypesSchema.xml")]
        public Fdt.Xml.FDTDataTypesSchema.CommunicationError CommunicationError {
            get {
                return this.m_CommunicationError;
            }
            set {
                this.m_CommunicationError = value;
            }
        }
        
        /// <summary>
        /// nodeId is an attribute, not an element, and is qualified by FDTDataTypesSchema like
        /// every nodeId in these classes.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute(Namespace="x-schema:FDTDataTypesSchema.xml")]
        public string nodeId {
            get {
                return this.m_nodeId;
            }
            set {
                this.m_nodeId = value;
                // Any assignment, null included, sets the flag. XmlSerializer sets nodeId through
                // this setter while reading, so a parsed attribute is also marked for output.
                this.nodeIdSpecified = true;
            }
        }
    }
}
