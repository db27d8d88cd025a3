/*
 * Describes one XML element for XmlSerializer to read and write, whose children can be any of a
 * set of message types. Each property holds one optional child element. A null reference is
 * omitted on write, and on read only the children present in the input are filled in while the
 * rest stay null. The children come from three namespaces: FdtFFHseCommunicationSchema for types
 * of this namespace, FdtFFFmsSchema for the Fdt.Xml.FdtFFFmsSchema types, and FDTDataTypesSchema
 * for CommunicationError. The nodeId attribute is written only while nodeIdSpecified is true, and
 * its setter raises that flag. Nothing in the class limits how many children are set at once.
 */
using System.Xml.Serialization;
using CommonServices.Xml;

namespace Fdt.Xml.FdtFFHseCommunicationSchema
{
  /// <summary>
  /// Every child member is a plain reference with no initializer, so an instance holds only the
  /// elements that are later assigned or deserialized into it.
  /// </summary>
  public class FDT: XmlSettingsBase
  {

    #region Private Members
    /// <summary>
    /// Each field backs one child element and starts null.
    /// </summary>
    private SmFindTagQuery m_SmFindTagQuery;
    private SmFindTagReply m_SmFindTagReply;
    private SmIdentifyRequest m_SmIdentifyRequest;
    private SmIdentifyResponse m_SmIdentifyResponse;
    private SmClearAddressRequest m_SmClearAddressRequest;
    private SmClearAssignmentInfoRequest m_SmClearAssignmentInfoRequest;
    private SmSetAssignmentInfoRequest m_SmSetAssignmentInfoRequest;
    private SmSetAssignmentInfoResponse m_SmSetAssignmentInfoResponse;
    private SmStandardResponse m_SmStandardResponse;
    private ConnectRequest m_ConnectRequest;
    private ConnectResponse m_ConnectResponse;
    private DisconnectRequest m_DisconnectRequest;
    private DisconnectResponse m_DisconnectResponse;
    /// <summary>
    /// These fields use types from the Fdt.Xml.FdtFFFmsSchema namespace, written out in full. Their
    /// elements are qualified with the FdtFFFmsSchema XML namespace instead of this file's own.
    /// </summary>
    private Fdt.Xml.FdtFFFmsSchema.FmsInitiateRequest m_FmsInitiateRequest;
    private Fdt.Xml.FdtFFFmsSchema.FmsInitiateResponse m_FmsInitiateResponse;
    private Fdt.Xml.FdtFFFmsSchema.FmsInitiateError m_FmsInitiateError;
    private Fdt.Xml.FdtFFFmsSchema.FmsAbortRequest m_FmsAbortRequest;
    private Fdt.Xml.FdtFFFmsSchema.FmsAbortIndication m_FmsAbortIndication;
    private Fdt.Xml.FdtFFFmsSchema.FmsServiceError m_FmsServiceError;
    private Fdt.Xml.FdtFFFmsSchema.FmsStandardResponse m_FmsStandardResponse;
    private Fdt.Xml.FdtFFFmsSchema.FmsStatusRequest m_FmsStatusRequest;
    private Fdt.Xml.FdtFFFmsSchema.FmsStatusResponse m_FmsStatusResponse;
    private Fdt.Xml.FdtFFFmsSchema.FmsIdentifyRequest m_FmsIdentifyRequest;
    private Fdt.Xml.FdtFFFmsSchema.FmsIdentifyResponse m_FmsIdentifyResponse;
    private Fdt.Xml.FdtFFFmsSchema.FmsReadRequest m_FmsReadRequest;
    private Fdt.Xml.FdtFFFmsSchema.FmsReadResponse m_FmsReadResponse;
    private Fdt.Xml.FdtFFFmsSchema.FmsWriteRequest m_FmsWriteRequest;
    private Fdt.Xml.FdtFFFmsSchema.FmsGetOdRequest m_FmsGetOdRequest;
    private Fdt.Xml.FdtFFFmsSchema.FmsGetOdResponse m_FmsGetOdResponse;
    private Fdt.Xml.FdtFFFmsSchema.FmsDefineVariableListRequest m_FmsDefineVariableListRequest;
    private Fdt.Xml.FdtFFFmsSchema.FmsDefineVariableListResponse m_FmsDefineVariableListResponse;
    private Fdt.Xml.FdtFFFmsSchema.FmsDeleteVariableListRequest m_FmsDeleteVariableListRequest;
    private Fdt.Xml.FdtFFFmsSchema.FmsGenericInitiateDownloadSequenceRequest m_FmsGenericInitiateDownloadSequenceRequest;
    private Fdt.Xml.FdtFFFmsSchema.FmsGenericDownloadSegmentRequest m_FmsGenericDownloadSegmentRequest;
    private Fdt.Xml.FdtFFFmsSchema.FmsGenericTerminateDownloadSequenceRequest m_FmsGenericTerminateDownloadSequenceRequest;
    private Fdt.Xml.FdtFFFmsSchema.FmsGenericTerminateDownloadSequenceResponse m_FmsGenericTerminateDownloadSequenceResponse;
    /// <summary>
    /// The sequence and Abort elements return to this file's FdtFFHseCommunicationSchema namespace.
    /// </summary>
    private SequenceBegin m_SequenceBegin;
    private SequenceEnd m_SequenceEnd;
    private SequenceStart m_SequenceStart;
    private Abort m_Abort;
    /// <summary>
    /// Typed from Fdt.Xml.FDTDataTypesSchema, the only child drawn from that namespace.
    /// </summary>
    private Fdt.Xml.FDTDataTypesSchema.CommunicationError m_CommunicationError;
    /// <summary>
    /// Backs the nodeId attribute. Like the child fields it starts null, and it is paired with
    /// nodeIdSpecified, which is declared at the end of the class.
    /// </summary>
    private string m_nodeId;
    #endregion

    #region Constructors
    /// <summary>
    /// Sets nothing, so every child is null and nodeIdSpecified is false until something is
    /// assigned or deserialized.
    /// </summary>
    public FDT()
    {
    }

    #endregion

    #region Public Properties

    /// <summary>
    /// XmlSerializer matches on this element name and namespace when reading. An SmFindTagQuery
    /// element in any other namespace is skipped and this property stays null. The typeof argument
    /// names the same type the property declares.
    /// </summary>
    [XmlElement("SmFindTagQuery", typeof(SmFindTagQuery), Namespace="x-schema:FdtFFHseCommunicationSchema.xml")]
    public SmFindTagQuery SmFindTagQuery
    {
        // Returns null when the element was absent from the input or never assigned, so code
        // reading it has to allow for null.
        get 
        {
            return this.m_SmFindTagQuery;
        }
        // Stores the reference as given with no validation; assigning null removes the element
        // from the next serialization.
        set
        {
            this.m_SmFindTagQuery = value;
        }
    }
    
    [XmlElement("SmFindTagReply", typeof(SmFindTagReply), Namespace="x-schema:FdtFFHseCommunicationSchema.xml")]
    public SmFindTagReply SmFindTagReply
    {
        get 
        {
            return this.m_SmFindTagReply;
        }
        set
        {
            this.m_SmFindTagReply = value;
        }
    }
    
    /// <summary>
    /// SmIdentifyRequest and SmIdentifyResponse are separate properties, so either can be
    /// serialized without the other.
    /// </summary>
    [XmlElement("SmIdentifyRequest", typeof(SmIdentifyRequest), Namespace="x-schema:FdtFFHseCommunicationSchema.xml")]
    public SmIdentifyRequest SmIdentifyRequest
    {
        get 
        {
            return this.m_SmIdentifyRequest;
        }
        set
        {
            this.m_SmIdentifyRequest = value;
        }
    }
    
    [XmlElement("SmIdentifyResponse", typeof(SmIdentifyResponse), Namespace="x-schema:FdtFFHseCommunicationSchema.xml")]
    public SmIdentifyResponse SmIdentifyResponse
    {
        get 
        {
            return this.m_SmIdentifyResponse;
        }
        set
        {
            this.m_SmIdentifyResponse = value;
        }
    }
    
    [XmlElement("SmClearAddressRequest", typeof(SmClearAddressRequest), Namespace="x-schema:FdtFFHseCommunicationSchema.xml")]
    public SmClearAddressRequest SmClearAddressRequest
    {
        get 
        {
            return this.m_SmClearAddressRequest;
        }
        set
        {
            this.m_SmClearAddressRequest = value;
        }
    }
    
    [XmlElement("SmClearAssignmentInfoRequest", typeof(SmClearAssignmentInfoRequest), Namespace="x-schema:FdtFFHseCommunicationSchema.xml")]
    public SmClearAssignmentInfoRequest SmClearAssignmentInfoRequest
    {
        get 
        {
            return this.m_SmClearAssignmentInfoRequest;
        }
        set
        {
            this.m_SmClearAssignmentInfoRequest = value;
        }
    }
    
    [XmlElement("SmSetAssignmentInfoRequest", typeof(SmSetAssignmentInfoRequest), Namespace="x-schema:FdtFFHseCommunicationSchema.xml")]
    public SmSetAssignmentInfoRequest SmSetAssignmentInfoRequest
    {
        get 
        {
            return this.m_SmSetAssignmentInfoRequest;
        }
        set
        {
            this.m_SmSetAssignmentInfoRequest = value;
        }
    }
    
    [XmlElement("SmSetAssignmentInfoResponse", typeof(SmSetAssignmentInfoResponse), Namespace="x-schema:FdtFFHseCommunicationSchema.xml")]
    public SmSetAssignmentInfoResponse SmSetAssignmentInfoResponse
    {
        get 
        {
            return this.m_SmSetAssignmentInfoResponse;
        }
        set
        {
            this.m_SmSetAssignmentInfoResponse = value;
        }
    }
    
    [XmlElement("SmStandardResponse", typeof(SmStandardResponse), Namespace="x-schema:FdtFFHseCommunicationSchema.xml")]
    public SmStandardResponse SmStandardResponse
    {
        get 
        {
            return this.m_SmStandardResponse;
        }
        set
        {
            this.m_SmStandardResponse = value;
        }
    }

    /// <summary>
    /// The Connect and Disconnect request and response elements are each an independent optional
    /// child, so a request and its response can both be set on the same instance.
    /// </summary>
    [XmlElement("ConnectRequest", typeof(ConnectRequest), Namespace="x-schema:FdtFFHseCommunicationSchema.xml")]
    public ConnectRequest ConnectRequest
    {
        get 
        {
            return this.m_ConnectRequest;
        }
        set
        {
            this.m_ConnectRequest = value;
        }
    }
    
    [XmlElement("ConnectResponse", typeof(ConnectResponse), Namespace="x-schema:FdtFFHseCommunicationSchema.xml")]
    public ConnectResponse ConnectResponse
    {
        get 
        {
            return this.m_ConnectResponse;
        }
        set
        {
            this.m_ConnectResponse = value;
        }
    }
    
    [XmlElement("DisconnectRequest", typeof(DisconnectRequest), Namespace="x-schema:FdtFFHseCommunicationSchema.xml")]
    public DisconnectRequest DisconnectRequest
    {
        get 
        {
            return this.m_DisconnectRequest;
        }
        set
        {
            this.m_DisconnectRequest = value;
        }
    }

    [XmlElement("DisconnectResponse", typeof(DisconnectResponse), Namespace="x-schema:FdtFFHseCommunicationSchema.xml")]
    public DisconnectResponse DisconnectResponse
    {
        get 
        {
            return this.m_DisconnectResponse;
        }
        set
        {
            this.m_DisconnectResponse = value;
        }
    }
    
    /// <summary>
    /// The property type is named in full because it lives in Fdt.Xml.FdtFFFmsSchema. The element
    /// is qualified with the FdtFFFmsSchema namespace, so changing that namespace string would stop
    /// existing documents from matching on read.
    /// </summary>
    [XmlElement("FmsInitiateRequest", typeof(Fdt.Xml.FdtFFFmsSchema.FmsInitiateRequest), Namespace="x-schema:FdtFFFmsSchema.xml")]
    public Fdt.Xml.FdtFFFmsSchema.FmsInitiateRequest FmsInitiateRequest
    {
        get 
        {
            return this.m_FmsInitiateRequest;
        }
        set
        {
            this.m_FmsInitiateRequest = value;
        }
    }
    
    /// <summary>
    /// FmsInitiateRequest, FmsInitiateResponse and FmsInitiateError are three sibling properties.
    /// Nothing here prevents a response and an error from both being set, so the code that builds
    /// an instance decides which to fill.
    /// </summary>
    [XmlElement("FmsInitiateResponse", typeof(Fdt.Xml.FdtFFFmsSchema.FmsInitiateResponse), Namespace="x-schema:FdtFFFmsSchema.xml")]
    public Fdt.Xml.FdtFFFmsSchema.FmsInitiateResponse FmsInitiateResponse
    {
        get 
        {
            return this.m_FmsInitiateResponse;
        }
        set
        {
            this.m_FmsInitiateResponse = value;
        }
    }
    
    [XmlElement("FmsInitiateError", typeof(Fdt.Xml.FdtFFFmsSchema.FmsInitiateError), Namespace="x-schema:FdtFFFmsSchema.xml")]
    public Fdt.Xml.FdtFFFmsSchema.FmsInitiateError FmsInitiateError
    {
        get 
        {
            return this.m_FmsInitiateError;
        }
        set
        {
            this.m_FmsInitiateError = value;
        }
    }
    
    [XmlElement("FmsAbortRequest", typeof(Fdt.Xml.FdtFFFmsSchema.FmsAbortRequest), Namespace="x-schema:FdtFFFmsSchema.xml")]
    public Fdt.Xml.FdtFFFmsSchema.FmsAbortRequest FmsAbortRequest
    {
        get 
        {
            return this.m_FmsAbortRequest;
        }
        set
        {
            this.m_FmsAbortRequest = value;
        }
    }
    
    [XmlElement("FmsAbortIndication", typeof(Fdt.Xml.FdtFFFmsSchema.FmsAbortIndication), Namespace="x-schema:FdtFFFmsSchema.xml")]
    public Fdt.Xml.FdtFFFmsSchema.FmsAbortIndication FmsAbortIndication
    {
        get 
        {
            return this.m_FmsAbortIndication;
        }
        set
        {
            this.m_FmsAbortIndication = value;
        }
    }
    
    [XmlElement("FmsServiceError", typeof(Fdt.Xml.FdtFFFmsSchema.FmsServiceError), Namespace="x-schema:FdtFFFmsSchema.xml")]
    public Fdt.Xml.FdtFFFmsSchema.FmsServiceError FmsServiceError
    {
        get 
        {
            return this.m_FmsServiceError;
        }
        set
        {
            this.m_FmsServiceError = value;
        }
    }
    
    /// <summary>
    /// FmsStandardResponse and SmStandardResponse are different types in different namespaces, so
    /// each is set and read on its own.
    /// </summary>
    [XmlElement("FmsStandardResponse", typeof(Fdt.Xml.FdtFFFmsSchema.FmsStandardResponse), Namespace="x-schema:FdtFFFmsSchema.xml")]
    public Fdt.Xml.FdtFFFmsSchema.FmsStandardResponse FmsStandardResponse
    {
        get 
        {
            return this.m_FmsStandardResponse;
        }
        set
        {
            this.m_FmsStandardResponse = value;
        }
    }
    
    [XmlElement("FmsStatusRequest", typeof(Fdt.Xml.FdtFFFmsSchema.FmsStatusRequest), Namespace="x-schema:FdtFFFmsSchema.xml")]
    public Fdt.Xml.FdtFFFmsSchema.FmsStatusRequest FmsStatusRequest
    {
        get 
        {
            return this.m_FmsStatusRequest;
        }
        set
        {
            this.m_FmsStatusRequest = value;
        }
    }
    
    [XmlElement("FmsStatusResponse", typeof(Fdt.Xml.FdtFFFmsSchema.FmsStatusResponse), Namespace="x-schema:FdtFFFmsSchema.xml")]
    public Fdt.Xml.FdtFFFmsSchema.FmsStatusResponse FmsStatusResponse
    {
        get 
        {
            return this.m_FmsStatusResponse;
        }
        set
        {
            this.m_FmsStatusResponse = value;
        }
    }
    
    [XmlElement("FmsIdentifyRequest", typeof(Fdt.Xml.FdtFFFmsSchema.FmsIdentifyRequest), Namespace="x-schema:FdtFFFmsSchema.xml")]
    public Fdt.Xml.FdtFFFmsSchema.FmsIdentifyRequest FmsIdentifyRequest
    {
        get 
        {
            return this.m_FmsIdentifyRequest;
        }
        set
        {
            this.m_FmsIdentifyRequest = value;
        }
    }
    
    [XmlElement("FmsIdentifyResponse", typeof(Fdt.Xml.FdtFFFmsSchema.FmsIdentifyResponse), Namespace="x-schema:FdtFFFmsSchema.xml")]
    public Fdt.Xml.FdtFFFmsSchema.FmsIdentifyResponse FmsIdentifyResponse
    {
        get 
        {
            return this.m_FmsIdentifyResponse;
        }
        set
        {
            this.m_FmsIdentifyResponse = value;
        }
    }
    
    [XmlElement("FmsReadRequest", typeof(Fdt.Xml.FdtFFFmsSchema.FmsReadRequest), Namespace="x-schema:FdtFFFmsSchema.xml")]
    public Fdt.Xml.FdtFFFmsSchema.FmsReadRequest FmsReadRequest
    {
        get 
        {
            return this.m_FmsReadRequest;
        }
        set
        {
            this.m_FmsReadRequest = value;
        }
    }
    
    [XmlElement("FmsReadResponse", typeof(Fdt.Xml.FdtFFFmsSchema.FmsReadResponse), Namespace="x-schema:FdtFFFmsSchema.xml")]
    public Fdt.Xml.FdtFFFmsSchema.FmsReadResponse FmsReadResponse
    {
        get 
        {
            return this.m_FmsReadResponse;
        }
        set
        {
            this.m_FmsReadResponse = value;
        }
    }
    
    [XmlElement("FmsWriteRequest", typeof(Fdt.Xml.FdtFFFmsSchema.FmsWriteRequest), Namespace="x-schema:FdtFFFmsSchema.xml")]
    public Fdt.Xml.FdtFFFmsSchema.FmsWriteRequest FmsWriteRequest
    {
        get 
        {
            return this.m_FmsWriteRequest;
        }
        set
        {
            this.m_FmsWriteRequest = value;
        }
    }

    [XmlElement("FmsGetOdRequest", typeof(Fdt.Xml.FdtFFFmsSchema.FmsGetOdRequest), Namespace="x-schema:FdtFFFmsSchema.xml")]
    public Fdt.Xml.FdtFFFmsSchema.FmsGetOdRequest FmsGetOdRequest
    {
        get 
        {
            return this.m_FmsGetOdRequest;
        }
        set
        {
            this.m_FmsGetOdRequest = value;
        }
    }
    
    /// <summary>
    /// The element names keep the exact spelling and case of the property names, and reading
    /// matches them exactly, so FmsGetOdResponse in different case would not fill this property.
    /// </summary>
    [XmlElement("FmsGetOdResponse", typeof(Fdt.Xml.FdtFFFmsSchema.FmsGetOdResponse), Namespace="x-schema:FdtFFFmsSchema.xml")]
    public Fdt.Xml.FdtFFFmsSchema.FmsGetOdResponse FmsGetOdResponse
    {
        get 
        {
            return this.m_FmsGetOdResponse;
        }
        set
        {
            this.m_FmsGetOdResponse = value;
        }
    }
    
    [XmlElement("FmsDefineVariableListRequest", typeof(Fdt.Xml.FdtFFFmsSchema.FmsDefineVariableListRequest), Namespace="x-schema:FdtFFFmsSchema.xml")]
    public Fdt.Xml.FdtFFFmsSchema.FmsDefineVariableListRequest FmsDefineVariableListRequest
    {
        get 
        {
            return this.m_FmsDefineVariableListRequest;
        }
        set
        {
            this.m_FmsDefineVariableListRequest = value;
        }
    }

    /// <summary>
    /// The define and delete variable-list elements are separate children in the FdtFFFmsSchema
    /// namespace; filling one leaves the others null.
    /// </summary>
    [XmlElement("FmsDefineVariableListResponse", typeof(Fdt.Xml.FdtFFFmsSchema.FmsDefineVariableListResponse), Namespace="x-schema:FdtFFFmsSchema.xml")]
    public Fdt.Xml.FdtFFFmsSchema.FmsDefineVariableListResponse FmsDefineVariableListResponse
    {
        get 
        {
            return this.m_FmsDefineVariableListResponse;
        }
        set
        {
            this.m_FmsDefineVariableListResponse = value;
        }
    }
    
    [XmlElement("FmsDeleteVariableListRequest", typeof(Fdt.Xml.FdtFFFmsSchema.FmsDeleteVariableListRequest), Namespace="x-schema:FdtFFFmsSchema.xml")]
    public Fdt.Xml.FdtFFFmsSchema.FmsDeleteVariableListRequest FmsDeleteVariableListRequest
    {
        get 
        {
            return this.m_FmsDeleteVariableListRequest;
        }
        set
        {
            this.m_FmsDeleteVariableListRequest = value;
        }
    }
    
    /// <summary>
    /// The initiate, segment and terminate download elements are separate children, so an instance
    /// carrying one of them leaves the others null.
    /// </summary>
    [XmlElement("FmsGenericInitiateDownloadSequenceRequest", typeof(Fdt.Xml.FdtFFFmsSchema.FmsGenericInitiateDownloadSequenceRequest), Namespace="x-schema:FdtFFFmsSchema.xml")]
    public Fdt.Xml.FdtFFFmsSchema.FmsGenericInitiateDownloadSequenceRequest FmsGenericInitiateDownloadSequenceRequest
    {
        get 
        {
            return this.m_FmsGenericInitiateDownloadSequenceRequest;
        }
        set
        {
            this.m_FmsGenericInitiateDownloadSequenceRequest = value;
        }
    }
    
    [XmlElement("FmsGenericDownloadSegmentRequest", typeof(Fdt.Xml.FdtFFFmsSchema.FmsGenericDownloadSegmentRequest), Namespace="x-schema:FdtFFFmsSchema.xml")]
    public Fdt.Xml.FdtFFFmsSchema.FmsGenericDownloadSegmentRequest FmsGenericDownloadSegmentRequest
    {
        get 
        {
            return this.m_FmsGenericDownloadSegmentRequest;
        }
        set
        {
            this.m_FmsGenericDownloadSegmentRequest = value;
        }
    }
    
    [XmlElement("FmsGenericTerminateDownloadSequenceRequest", typeof(Fdt.Xml.FdtFFFmsSchema.FmsGenericTerminateDownloadSequenceRequest), Namespace="x-schema:FdtFFFmsSchema.xml")]
    public Fdt.Xml.FdtFFFmsSchema.FmsGenericTerminateDownloadSequenceRequest FmsGenericTerminateDownloadSequenceRequest
    {
        get 
        {
            return this.m_FmsGenericTerminateDownloadSequenceRequest;
        }
        set
        {
            this.m_FmsGenericTerminateDownloadSequenceRequest = value;
        }
    }
    
    /// <summary>
    /// The last of the FdtFFFmsSchema children; the elements after it use this file's own namespace
    /// again.
    /// </summary>
    [XmlElement("FmsGenericTerminateDownloadSequenceResponse", typeof(Fdt.Xml.FdtFFFmsSchema.FmsGenericTerminateDownloadSequenceResponse), Namespace="x-schema:FdtFFFmsSchema.xml")]
    public Fdt.Xml.FdtFFFmsSchema.FmsGenericTerminateDownloadSequenceResponse FmsGenericTerminateDownloadSequenceResponse
    {
        get 
        {
            return this.m_FmsGenericTerminateDownloadSequenceResponse;
        }
        set
        {
            this.m_FmsGenericTerminateDownloadSequenceResponse = value;
        }
    }

    /// <summary>
    /// SequenceBegin, SequenceEnd and SequenceStart are three distinct types and element names, and
    /// setting one has no effect on the others.
    /// </summary>
    [XmlElement("SequenceBegin", typeof(SequenceBegin), Namespace="x-schema:FdtFFHseCommunicationSchema.xml")]
    public SequenceBegin SequenceBegin
    {
        get 
        {
            return this.m_SequenceBegin;
        }
        set
        {
            this.m_SequenceBegin = value;
        }
    }

    [XmlElement("SequenceEnd", typeof(SequenceEnd), Namespace="x-schema:FdtFFHseCommunicationSchema.xml")]
    public SequenceEnd SequenceEnd
    {
        get 
        {
            return this.m_SequenceEnd;
        }
        set
        {
            this.m_SequenceEnd = value;
        }
    }

    [XmlElement("SequenceStart", typeof(SequenceStart), Namespace="x-schema:FdtFFHseCommunicationSchema.xml")]
    public SequenceStart SequenceStart
    {
        get 
        {
            return this.m_SequenceStart;
        }
        set
        {
            this.m_SequenceStart = value;
        }
    }
    
    /// <summary>
    /// Abort here is a type of this namespace, separate from FmsAbortRequest and FmsAbortIndication
    /// in the FdtFFFmsSchema namespace.
    /// </summary>
    [XmlElement("Abort", typeof(Abort), Namespace="x-schema:FdtFFHseCommunicationSchema.xml")]
    public Abort Abort
    {
        get 
        {
            return this.m_Abort;
        }
        // Like the other setters, this one accepts null, which drops the Abort element from
        // output.
        set
        {
            this.m_Abort = value;
        }
    }
    
    /// <summary>
    /// The only child element qualified with the FDTDataTypesSchema namespace.
    /// </summary>
    [XmlElement("CommunicationError", typeof(Fdt.Xml.FDTDataTypesSchema.CommunicationError), Namespace="x-schema:FDTDataTypesSchema.xml")]
    public Fdt.Xml.FDTDataTypesSchema.CommunicationError CommunicationError
    {
        get 
        {
            return this.m_CommunicationError;
        }
        set
        {
            this.m_CommunicationError = value;
        }
    }
    
    /// <summary>
    /// An attribute on this element itself, in the FDTDataTypesSchema namespace, written only while
    /// nodeIdSpecified is true.
    /// </summary>
    [XmlAttribute("nodeId", Namespace="x-schema:FDTDataTypesSchema.xml")]
    public string nodeId
    {
        get 
        {
            return this.m_nodeId;
        }
        // Any assignment, including one made during deserialization, raises the flag so the
        // attribute is written next time. Clearing nodeIdSpecified afterward omits it again.
        set
        {
            this.m_nodeId = value;
            this.nodeIdSpecified = true;
        }
    }
    
    /// <summary>
    /// Ignored as XML, so it never appears in the output. XmlSerializer finds it through the nodeId
    /// plus Specified name, so renaming either member breaks that link.
    /// </summary>
    [XmlIgnore()]
    public bool nodeIdSpecified;
    #endregion

  }
}
