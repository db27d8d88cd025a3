/*
 * Defines six XmlSerializer classes bound to the FdtFFH1ManagementSchema namespace. VcrStaticEntry
 * and PlmeBasicInfo only group typed child elements; each child is null until assigned and is left
 * out of output while null. NumOfChannels, MediumAndDataRatesSupported, LocalTimeDiff and
 * ListControl share one pattern: a nodeId, a readAccess flag that starts true, a writeAccess flag
 * that starts false, each with a presence flag, plus one value attribute named after the class.
 * Every class gives nodeId a presence flag that its setter raises.
 */
using CommonServices.Xml;
using System.Xml.Serialization;

namespace Fdt.Xml.FdtFFH1ManagementSchema
{
/// <summary>
/// Groups seventeen child elements, each of its own type, under one entry. No property reads or
/// changes another, so any subset may be filled, and only the filled ones are written.
/// </summary>
public class VcrStaticEntry : XmlSettingsBase
{
    
    /// <summary>
    /// Every child field starts null. An entry read from XML keeps null for each element the input
    /// lacked, so code reading these properties has to allow for null.
    /// </summary>
    private FasArTypeAndRole m_FasArTypeAndRole;
    
    private FasDllLocalAddr m_FasDllLocalAddr;
    
    private FasDllConfiguredRemoteAddr m_FasDllConfiguredRemoteAddr;
    
    private FasDllSDAP m_FasDllSDAP;
    
    private FasDllMaxConfirmDelayOnConnect m_FasDllMaxConfirmDelayOnConnect;
    
    private FasDllMaxConfirmDelayOnData m_FasDllMaxConfirmDelayOnData;
    
    private FasDllMaxDlsduSize m_FasDllMaxDlsduSize;
    
    private FasDllResidualActivitySupported m_FasDllResidualActivitySupported;
    
    private FasDllTimelinessClass m_FasDllTimelinessClass;
    
    private FasDllPublisherTimeWindowSize m_FasDllPublisherTimeWindowSize;
    
    private FasDllPublisherSynchronizingDlcep m_FasDllPublisherSynchronizingDlcep;
    
    private FasDllSubscriberTimeWindowSize m_FasDllSubscriberTimeWindowSize;
    
    private FasDllSubscriberSynchronizingDlcep m_FasDllSubscriberSynchronizingDlcep;
    
    private FmsVfdId m_FmsVfdId;
    
    private FmsMaxOutstandingServicesCalling m_FmsMaxOutstandingServicesCalling;
    
    private FmsMaxOutstandingServicesCalled m_FmsMaxOutstandingServicesCalled;
    
    private FmsFeaturesSupported m_FmsFeaturesSupported;
    
    /// <summary>
    /// nodeId is the only attribute here. It sits in the FDTDataTypesSchema namespace, while the
    /// children use this schema's namespace.
    /// </summary>
    private string m_nodeId;

	#region DOM_PRESENCE_ATTRIBUTE
	/// <summary>
	/// Named after nodeId, so XmlSerializer consults it before writing that attribute. XmlIgnore
	/// stops the flag from appearing as an attribute of its own.
	/// </summary>
	[System.Xml.Serialization.XmlIgnoreAttribute()]
	public bool nodeIdSpecified;
	#endregion

    /// <summary>
    /// The attribute states the element name and type explicitly, so renaming the property does not
    /// change the name used in the XML.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute("FasArTypeAndRole", typeof(FasArTypeAndRole), Namespace="x-schema:FdtFFH1ManagementSchema.xml")]
    public FasArTypeAndRole FasArTypeAndRole
    {
        get
        {
            return this.m_FasArTypeAndRole;
        }
        set
        {
            this.m_FasArTypeAndRole = value;

        }
    }

    [System.Xml.Serialization.XmlElementAttribute("FasDllLocalAddr", typeof(FasDllLocalAddr), Namespace="x-schema:FdtFFH1ManagementSchema.xml")]
    public FasDllLocalAddr FasDllLocalAddr
    {
        get
        {
            return this.m_FasDllLocalAddr;
        }
        set
        {
            this.m_FasDllLocalAddr = value;

        }
    }

    [System.Xml.Serialization.XmlElementAttribute("FasDllConfiguredRemoteAddr", typeof(FasDllConfiguredRemoteAddr), Namespace="x-schema:FdtFFH1ManagementSchema.xml")]
    public FasDllConfiguredRemoteAddr FasDllConfiguredRemoteAddr
    {
        get
        {
            return this.m_FasDllConfiguredRemoteAddr;
        }
        set
        {
            this.m_FasDllConfiguredRemoteAddr = value;

        }
    }

    [System.Xml.Serialization.XmlElementAttribute("FasDllSDAP", typeof(FasDllSDAP), Namespace="x-schema:FdtFFH1ManagementSchema.xml")]
    public FasDllSDAP FasDllSDAP
    {
        get
        {
            return this.m_FasDllSDAP;
        }
        set
        {
            this.m_FasDllSDAP = value;

        }
    }

    [System.Xml.Serialization.XmlElementAttribute("FasDllMaxConfirmDelayOnConnect", typeof(FasDllMaxConfirmDelayOnConnect), Namespace="x-schema:FdtFFH1ManagementSchema.xml")]
    public FasDllMaxConfirmDelayOnConnect FasDllMaxConfirmDelayOnConnect
    {
        get
        {
            return this.m_FasDllMaxConfirmDelayOnConnect;
        }
        set
        {
            this.m_FasDllMaxConfirmDelayOnConnect = value;

        }
    }

    [System.Xml.Serialization.XmlElementAttribute("FasDllMaxConfirmDelayOnData", typeof(FasDllMaxConfirmDelayOnData), Namespace="x-schema:FdtFFH1ManagementSchema.xml")]
    public FasDllMaxConfirmDelayOnData FasDllMaxConfirmDelayOnData
    {
        get
        {
            return this.m_FasDllMaxConfirmDelayOnData;
        }
        set
        {
            this.m_FasDllMaxConfirmDelayOnData = value;

        }
    }

    [System.Xml.Serialization.XmlElementAttribute("FasDllMaxDlsduSize", typeof(FasDllMaxDlsduSize), Namespace="x-schema:FdtFFH1ManagementSchema.xml")]
    public FasDllMaxDlsduSize FasDllMaxDlsduSize
    {
        get
        {
            return this.m_FasDllMaxDlsduSize;
        }
        set
        {
            this.m_FasDllMaxDlsduSize = value;

        }
    }

    [System.Xml.Serialization.XmlElementAttribute("FasDllResidualActivitySupported", typeof(FasDllResidualActivitySupported), Namespace="x-schema:FdtFFH1ManagementSchema.xml")]
    public FasDllResidualActivitySupported FasDllResidualActivitySupported
    {
        get
        {
            return this.m_FasDllResidualActivitySupported;
        }
        set
        {
            this.m_FasDllResidualActivitySupported = value;

        }
    }

    [System.Xml.Serialization.XmlElementAttribute("FasDllTimelinessClass", typeof(FasDllTimelinessClass), Namespace="x-schema:FdtFFH1ManagementSchema.xml")]
    public FasDllTimelinessClass FasDllTimelinessClass
    {
        get
        {
            return this.m_FasDllTimelinessClass;
        }
        set
        {
            this.m_FasDllTimelinessClass = value;

        }
    }

    [System.Xml.Serialization.XmlElementAttribute("FasDllPublisherTimeWindowSize", typeof(FasDllPublisherTimeWindowSize), Namespace="x-schema:FdtFFH1ManagementSchema.xml")]
    public FasDllPublisherTimeWindowSize FasDllPublisherTimeWindowSize
    {
        get
        {
            return this.m_FasDllPublisherTimeWindowSize;
        }
        set
        {
            this.m_FasDllPublisherTimeWindowSize = value;

        }
    }

    [System.Xml.Serialization.XmlElementAttribute("FasDllPublisherSynchronizingDlcep", typeof(FasDllPublisherSynchronizingDlcep), Namespace="x-schema:FdtFFH1ManagementSchema.xml")]
    public FasDllPublisherSynchronizingDlcep FasDllPublisherSynchronizingDlcep
    {
        get
        {
            return this.m_FasDllPublisherSynchronizingDlcep;
        }
        set
        {
            this.m_FasDllPublisherSynchronizingDlcep = value;

        }
    }

    [System.Xml.Serialization.XmlElementAttribute("FasDllSubscriberTimeWindowSize", typeof(FasDllSubscriberTimeWindowSize), Namespace="x-schema:FdtFFH1ManagementSchema.xml")]
    public FasDllSubscriberTimeWindowSize FasDllSubscriberTimeWindowSize
    {
        get
        {
            return this.m_FasDllSubscriberTimeWindowSize;
        }
        set
        {
            this.m_FasDllSubscriberTimeWindowSize = value;

        }
    }

    [System.Xml.Serialization.XmlElementAttribute("FasDllSubscriberSynchronizingDlcep", typeof(FasDllSubscriberSynchronizingDlcep), Namespace="x-schema:FdtFFH1ManagementSchema.xml")]
    public FasDllSubscriberSynchronizingDlcep FasDllSubscriberSynchronizingDlcep
    {
        get
        {
            return this.m_FasDllSubscriberSynchronizingDlcep;
        }
        set
        {
            this.m_FasDllSubscriberSynchronizingDlcep = value;

        }
    }

    /// <summary>
    /// From here on the children carry Fms names. They share the same namespace and the same rule
    /// that null means absent as the Fas children above.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute("FmsVfdId", typeof(FmsVfdId), Namespace="x-schema:FdtFFH1ManagementSchema.xml")]
    public FmsVfdId FmsVfdId
    {
        get
        {
            return this.m_FmsVfdId;
        }
        set
        {
            this.m_FmsVfdId = value;

        }
    }

    [System.Xml.Serialization.XmlElementAttribute("FmsMaxOutstandingServicesCalling", typeof(FmsMaxOutstandingServicesCalling), Namespace="x-schema:FdtFFH1ManagementSchema.xml")]
    public FmsMaxOutstandingServicesCalling FmsMaxOutstandingServicesCalling
    {
        get
        {
            return this.m_FmsMaxOutstandingServicesCalling;
        }
        set
        {
            this.m_FmsMaxOutstandingServicesCalling = value;

        }
    }

    [System.Xml.Serialization.XmlElementAttribute("FmsMaxOutstandingServicesCalled", typeof(FmsMaxOutstandingServicesCalled), Namespace="x-schema:FdtFFH1ManagementSchema.xml")]
    public FmsMaxOutstandingServicesCalled FmsMaxOutstandingServicesCalled
    {
        get
        {
            return this.m_FmsMaxOutstandingServicesCalled;
        }
        set
        {
            this.m_FmsMaxOutstandingServicesCalled = value;

        }
    }

    [System.Xml.Serialization.XmlElementAttribute("FmsFeaturesSupported", typeof(FmsFeaturesSupported), Namespace="x-schema:FdtFFH1ManagementSchema.xml")]
    public FmsFeaturesSupported FmsFeaturesSupported
    {
        get
        {
            return this.m_FmsFeaturesSupported;
        }
        set
        {
            this.m_FmsFeaturesSupported = value;

        }
    }

    [System.Xml.Serialization.XmlAttributeAttribute("nodeId", Namespace="x-schema:FDTDataTypesSchema.xml")]
    public string nodeId
    {
        get
        {
            return this.m_nodeId;
        }
        set
        {
            this.m_nodeId = value;
	        // Nothing in the class lowers the flag again. Clearing it is left to callers, through
	        // the public field.
	        nodeIdSpecified = true;

        }
    }
}

/// <summary>
/// Seven typed child elements and an optional nodeId, built the same way as VcrStaticEntry. Each
/// property stores and returns its reference as given, with no copy or check, so changes made
/// through a returned child show in the next serialization.
/// </summary>
public class PlmeBasicInfo : XmlSettingsBase
{
    
    /// <summary>
    /// Starts null like the other six children, so none of this class's children appear in output
    /// until they are assigned.
    /// </summary>
    private InterfaceMode m_InterfaceMode;
    
    private LoopBackMode m_LoopBackMode;
    
    private XmitEnabled m_XmitEnabled;
    
    private RcvEnabled m_RcvEnabled;
    
    private PreferredReceiveChannel m_PreferredReceiveChannel;
    
    private MediaTypeSelected m_MediaTypeSelected;
    
    private ReceiveSelect m_ReceiveSelect;
    
    private string m_nodeId;

	#region DOM_PRESENCE_ATTRIBUTE
	[System.Xml.Serialization.XmlIgnoreAttribute()]
	public bool nodeIdSpecified;
	#endregion

    [System.Xml.Serialization.XmlElementAttribute("InterfaceMode", typeof(InterfaceMode), Namespace="x-schema:FdtFFH1ManagementSchema.xml")]
    public InterfaceMode InterfaceMode
    {
        get
        {
            return this.m_InterfaceMode;
        }
        set
        {
            this.m_InterfaceMode = value;

        }
    }

    [System.Xml.Serialization.XmlElementAttribute("LoopBackMode", typeof(LoopBackMode), Namespace="x-schema:FdtFFH1ManagementSchema.xml")]
    public LoopBackMode LoopBackMode
    {
        get
        {
            return this.m_LoopBackMode;
        }
        set
        {
            this.m_LoopBackMode = value;

        }
    }

    [System.Xml.Serialization.XmlElementAttribute("XmitEnabled", typeof(XmitEnabled), Namespace="x-schema:FdtFFH1ManagementSchema.xml")]
    public XmitEnabled XmitEnabled
    {
        get
        {
            return this.m_XmitEnabled;
        }
        set
        {
            this.m_XmitEnabled = value;

        }
    }

    [System.Xml.Serialization.XmlElementAttribute("RcvEnabled", typeof(RcvEnabled), Namespace="x-schema:FdtFFH1ManagementSchema.xml")]
    public RcvEnabled RcvEnabled
    {
        get
        {
            return this.m_RcvEnabled;
        }
        set
        {
            this.m_RcvEnabled = value;

        }
    }

    [System.Xml.Serialization.XmlElementAttribute("PreferredReceiveChannel", typeof(PreferredReceiveChannel), Namespace="x-schema:FdtFFH1ManagementSchema.xml")]
    public PreferredReceiveChannel PreferredReceiveChannel
    {
        get
        {
            return this.m_PreferredReceiveChannel;
        }
        set
        {
            this.m_PreferredReceiveChannel = value;

        }
    }

    [System.Xml.Serialization.XmlElementAttribute("MediaTypeSelected", typeof(MediaTypeSelected), Namespace="x-schema:FdtFFH1ManagementSchema.xml")]
    public MediaTypeSelected MediaTypeSelected
    {
        get
        {
            return this.m_MediaTypeSelected;
        }
        set
        {
            this.m_MediaTypeSelected = value;

        }
    }

    [System.Xml.Serialization.XmlElementAttribute("ReceiveSelect", typeof(ReceiveSelect), Namespace="x-schema:FdtFFH1ManagementSchema.xml")]
    public ReceiveSelect ReceiveSelect
    {
        get
        {
            return this.m_ReceiveSelect;
        }
        set
        {
            this.m_ReceiveSelect = value;

        }
    }

    [System.Xml.Serialization.XmlAttributeAttribute("nodeId", Namespace="x-schema:FDTDataTypesSchema.xml")]
    public string nodeId
    {
        get
        {
            return this.m_nodeId;
        }
        set
        {
            this.m_nodeId = value;
	        nodeIdSpecified = true;

        }
    }
}

/// <summary>
/// Holds a channel count as an attribute, together with the two access flags and nodeId. There are
/// no child elements.
/// </summary>
public class NumOfChannels : XmlSettingsBase
{
    
    private string m_nodeId;

	#region DOM_PRESENCE_ATTRIBUTE
	[System.Xml.Serialization.XmlIgnoreAttribute()]
	public bool nodeIdSpecified;
	#endregion

    /// <summary>
    /// Convert.ChangeType turns the text "true" into the bool true, so readAccess starts true. With
    /// readAccessSpecified false, that default is not written, and an element missing readAccess
    /// reads back as true.
    /// </summary>
    private bool m_readAccess = ((bool)(System.Convert.ChangeType("true", typeof(bool))));

	#region DOM_PRESENCE_ATTRIBUTE
	[System.Xml.Serialization.XmlIgnoreAttribute()]
	public bool readAccessSpecified;
	#endregion

    /// <summary>
    /// Parsed from "false", so writeAccess starts false. XML without the attribute reads back as
    /// false with writeAccessSpecified false, and only that flag separates it from an explicit
    /// false.
    /// </summary>
    private bool m_writeAccess = ((bool)(System.Convert.ChangeType("false", typeof(bool))));

	#region DOM_PRESENCE_ATTRIBUTE
	[System.Xml.Serialization.XmlIgnoreAttribute()]
	public bool writeAccessSpecified;
	#endregion

    
    /// <summary>
    /// Has no presence flag, so as a value type it is written on every serialization, as 0 when
    /// never set. When read, it must fit in 0 to 65535.
    /// </summary>
    private ushort m_numOfChannels;

    [System.Xml.Serialization.XmlAttributeAttribute("nodeId", Namespace="x-schema:FDTDataTypesSchema.xml")]
    public string nodeId
    {
        get
        {
            return this.m_nodeId;
        }
        set
        {
            this.m_nodeId = value;
	        nodeIdSpecified = true;

        }
    }

    [System.Xml.Serialization.XmlAttributeAttribute("readAccess", Namespace="x-schema:FDTDataTypesSchema.xml")]
    public bool readAccess
    {
        get
        {
            return this.m_readAccess;
        }
        set
        {
            this.m_readAccess = value;
	        // The flag is raised even when the new value equals the default, so assigning
	        // readAccess = true writes readAccess="true".
	        readAccessSpecified = true;

        }
    }

    [System.Xml.Serialization.XmlAttributeAttribute("writeAccess", Namespace="x-schema:FDTDataTypesSchema.xml")]
    public bool writeAccess
    {
        get
        {
            return this.m_writeAccess;
        }
        set
        {
            this.m_writeAccess = value;
	        // Likewise, assigning writeAccess = false makes writeAccess="false" appear in output.
	        writeAccessSpecified = true;

        }
    }

    [System.Xml.Serialization.XmlAttributeAttribute("numOfChannels", Namespace="x-schema:FdtFFH1ManagementSchema.xml")]
    public ushort numOfChannels
    {
        get
        {
            return this.m_numOfChannels;
        }
        set
        {
            this.m_numOfChannels = value;

        }
    }
}

/// <summary>
/// Has the same shape as NumOfChannels, but its value attribute is a byte array rather than a
/// number.
/// </summary>
public class MediumAndDataRatesSupported : XmlSettingsBase
{
    
    private string m_nodeId;

	#region DOM_PRESENCE_ATTRIBUTE
	[System.Xml.Serialization.XmlIgnoreAttribute()]
	public bool nodeIdSpecified;
	#endregion

    private bool m_readAccess = ((bool)(System.Convert.ChangeType("true", typeof(bool))));

	#region DOM_PRESENCE_ATTRIBUTE
	[System.Xml.Serialization.XmlIgnoreAttribute()]
	public bool readAccessSpecified;
	#endregion

    /// <summary>
    /// Parsed from "false". With writeAccessSpecified false, output omits writeAccess until a
    /// caller assigns it.
    /// </summary>
    private bool m_writeAccess = ((bool)(System.Convert.ChangeType("false", typeof(bool))));

	#region DOM_PRESENCE_ATTRIBUTE
	[System.Xml.Serialization.XmlIgnoreAttribute()]
	public bool writeAccessSpecified;
	#endregion

    
    /// <summary>
    /// Null until assigned. A null array produces no attribute, because there is nothing to encode.
    /// </summary>
    private byte[] m_mediumAndDataRatesSupported;

    [System.Xml.Serialization.XmlAttributeAttribute("nodeId", Namespace="x-schema:FDTDataTypesSchema.xml")]
    public string nodeId
    {
        get
        {
            return this.m_nodeId;
        }
        set
        {
            this.m_nodeId = value;
	        nodeIdSpecified = true;

        }
    }

    [System.Xml.Serialization.XmlAttributeAttribute("readAccess", Namespace="x-schema:FDTDataTypesSchema.xml")]
    public bool readAccess
    {
        get
        {
            return this.m_readAccess;
        }
        set
        {
            this.m_readAccess = value;
	        readAccessSpecified = true;

        }
    }

    [System.Xml.Serialization.XmlAttributeAttribute("writeAccess", Namespace="x-schema:FDTDataTypesSchema.xml")]
    public bool writeAccess
    {
        get
        {
            return this.m_writeAccess;
        }
        set
        {
            this.m_writeAccess = value;
	        // The flag only affects what is written. Neither this setter nor the
	        // mediumAndDataRatesSupported setter consults the access values, so the class enforces
	        // nothing from them.
	        writeAccessSpecified = true;

        }
    }

    /// <summary>
    /// hexBinary makes the serializer write two hexadecimal digits per byte, so the bytes 0x0A and
    /// 0xFF become "0AFF". Reading parses that form back into a byte array.
    /// </summary>
    [System.Xml.Serialization.XmlAttributeAttribute("mediumAndDataRatesSupported", Namespace="x-schema:FdtFFH1ManagementSchema.xml", DataType="hexBinary")]
    public byte[] mediumAndDataRatesSupported
    {
        get
        {
            return this.m_mediumAndDataRatesSupported;
        }
        // The setter keeps the caller's array itself, so changing its bytes afterwards changes
        // what is written next.
        set
        {
            this.m_mediumAndDataRatesSupported = value;

        }
    }
}

/// <summary>
/// Follows the access-flag pattern with one unsigned 32-bit value attribute.
/// </summary>
public class LocalTimeDiff : XmlSettingsBase
{
    
    private string m_nodeId;

	#region DOM_PRESENCE_ATTRIBUTE
	[System.Xml.Serialization.XmlIgnoreAttribute()]
	public bool nodeIdSpecified;
	#endregion

    /// <summary>
    /// readAccess defaults to true here as well. After a round trip through XML, an assigned value
    /// survives only if readAccessSpecified was true when the object was written; otherwise the
    /// field comes back as the same default.
    /// </summary>
    private bool m_readAccess = ((bool)(System.Convert.ChangeType("true", typeof(bool))));

	#region DOM_PRESENCE_ATTRIBUTE
	[System.Xml.Serialization.XmlIgnoreAttribute()]
	public bool readAccessSpecified;
	#endregion

    private bool m_writeAccess = ((bool)(System.Convert.ChangeType("false", typeof(bool))));

	#region DOM_PRESENCE_ATTRIBUTE
	[System.Xml.Serialization.XmlIgnoreAttribute()]
	public bool writeAccessSpecified;
	#endregion

    
    /// <summary>
    /// A uint, so the XML value must be a whole number from 0 to 4294967295, and a negative number
    /// or a fraction makes deserialization fail. With no presence flag, the attribute is always
    /// written.
    /// </summary>
    private uint m_localTimeDiff;

    [System.Xml.Serialization.XmlAttributeAttribute("nodeId", Namespace="x-schema:FDTDataTypesSchema.xml")]
    public string nodeId
    {
        get
        {
            return this.m_nodeId;
        }
        set
        {
            this.m_nodeId = value;
	        nodeIdSpecified = true;

        }
    }

    [System.Xml.Serialization.XmlAttributeAttribute("readAccess", Namespace="x-schema:FDTDataTypesSchema.xml")]
    public bool readAccess
    {
        get
        {
            return this.m_readAccess;
        }
        set
        {
            this.m_readAccess = value;
	        readAccessSpecified = true;

        }
    }

    [System.Xml.Serialization.XmlAttributeAttribute("writeAccess", Namespace="x-schema:FDTDataTypesSchema.xml")]
    public bool writeAccess
    {
        get
        {
            return this.m_writeAccess;
        }
        set
        {
            this.m_writeAccess = value;
	        writeAccessSpecified = true;

        }
    }

    [System.Xml.Serialization.XmlAttributeAttribute("localTimeDiff", Namespace="x-schema:FdtFFH1ManagementSchema.xml")]
    public uint localTimeDiff
    {
        get
        {
            return this.m_localTimeDiff;
        }
        set
        {
            // Nothing checks the value beyond its type; any uint is stored as given.
            this.m_localTimeDiff = value;

        }
    }
}

/// <summary>
/// Follows the access-flag pattern with one unsigned 16-bit value attribute.
/// </summary>
public class ListControl : XmlSettingsBase
{
    
    private string m_nodeId;

	#region DOM_PRESENCE_ATTRIBUTE
	[System.Xml.Serialization.XmlIgnoreAttribute()]
	public bool nodeIdSpecified;
	#endregion

    private bool m_readAccess = ((bool)(System.Convert.ChangeType("true", typeof(bool))));

	#region DOM_PRESENCE_ATTRIBUTE
	[System.Xml.Serialization.XmlIgnoreAttribute()]
	public bool readAccessSpecified;
	#endregion

    /// <summary>
    /// writeAccess defaults to false. Because defaults are restored on read, assigning false and
    /// assigning nothing both read back as false, and only writeAccessSpecified differs.
    /// </summary>
    private bool m_writeAccess = ((bool)(System.Convert.ChangeType("false", typeof(bool))));

	#region DOM_PRESENCE_ATTRIBUTE
	[System.Xml.Serialization.XmlIgnoreAttribute()]
	public bool writeAccessSpecified;
	#endregion

    
    /// <summary>
    /// Like numOfChannels, it has no presence flag, so a ListControl that was never set still
    /// writes listControl="0".
    /// </summary>
    private ushort m_listControl;

    [System.Xml.Serialization.XmlAttributeAttribute("nodeId", Namespace="x-schema:FDTDataTypesSchema.xml")]
    public string nodeId
    {
        get
        {
            return this.m_nodeId;
        }
        set
        {
            this.m_nodeId = value;
	        nodeIdSpecified = true;

        }
    }

    [System.Xml.Serialization.XmlAttributeAttribute("readAccess", Namespace="x-schema:FDTDataTypesSchema.xml")]
    public bool readAccess
    {
        get
        {
            return this.m_readAccess;
        }
        set
        {
            this.m_readAccess = value;
	        readAccessSpecified = true;

        }
    }

    [System.Xml.Serialization.XmlAttributeAttribute("writeAccess", Namespace="x-schema:FDTDataTypesSchema.xml")]
    public bool writeAccess
    {
        get
        {
            return this.m_writeAccess;
        }
        set
        {
            this.m_writeAccess = value;
	        writeAccessSpecified = true;

        }
    }

    /// <summary>
    /// Only this value attribute uses the FdtFFH1ManagementSchema namespace. nodeId and the two
    /// access attributes come from FDTDataTypesSchema, so the written element carries attributes
    /// from two namespaces.
    /// </summary>
    [System.Xml.Serialization.XmlAttributeAttribute("listControl", Namespace="x-schema:FdtFFH1ManagementSchema.xml")]
    public ushort listControl
    {
        get
        {
            return this.m_listControl;
        }
        set
        {
            this.m_listControl = value;

        }
    }
}
}
