/*
 * Holds a connection request as optional LongAddress and ShortAddress child elements plus five
 * attributes. Four of the attributes have presence flags that their setters raise. A freshly built
 * object therefore writes only tag and any non-null child, even though its bool attributes hold
 * defaults in memory. On read, an absent attribute leaves its field at the initializer value and
 * its flag false, so only the flag tells a given value from a default.
 */
using CommonServices.Xml;
using System.Xml.Serialization;

namespace Fdt.Xml.FDTHARTCommunicationSchema
{
public class ConnectRequest : XmlSettingsBase
{
    
    private LongAddress m_LongAddress;
    
    private ShortAddress m_ShortAddress;
    
    private string m_nodeId;

	#region DOM_PRESENCE_ATTRIBUTE
	[System.Xml.Serialization.XmlIgnoreAttribute()]
	public bool nodeIdSpecified;
	#endregion

    private string m_tag;

    /// <summary>
    /// Defaults to 0 and is omitted from output until set. Assigning 0 through the setter still
    /// writes preambleCount="0".
    /// </summary>
    private ushort m_preambleCount;

	#region DOM_PRESENCE_ATTRIBUTE
	[System.Xml.Serialization.XmlIgnoreAttribute()]
	public bool preambleCountSpecified;
	#endregion

    /// <summary>
    /// Convert.ChangeType parses the text "true" as a boolean, so the field starts as true. Setting
    /// primaryMaster to true again still raises primaryMasterSpecified and writes the attribute,
    /// even though the value does not change.
    /// </summary>
    private bool m_primaryMaster = ((bool)(System.Convert.ChangeType("true", typeof(bool))));

	#region DOM_PRESENCE_ATTRIBUTE
	[System.Xml.Serialization.XmlIgnoreAttribute()]
	public bool primaryMasterSpecified;
	#endregion

    /// <summary>
    /// Starts true through the same parse. A request read from XML without this attribute reports
    /// longFrameRequired as true with longFrameRequiredSpecified false.
    /// </summary>
    private bool m_longFrameRequired = ((bool)(System.Convert.ChangeType("true", typeof(bool))));

	#region DOM_PRESENCE_ATTRIBUTE
	[System.Xml.Serialization.XmlIgnoreAttribute()]
	public bool longFrameRequiredSpecified;
	#endregion

    [System.Xml.Serialization.XmlElementAttribute("LongAddress", typeof(LongAddress), Namespace="x-schema:FDTHARTCommunicationSchema.xml")]
    public LongAddress LongAddress
    {
        get
        {
            return this.m_LongAddress;
        }
        set
        {
            this.m_LongAddress = value;

        }
    }

    [System.Xml.Serialization.XmlElementAttribute("ShortAddress", typeof(ShortAddress), Namespace="x-schema:FDTHARTCommunicationSchema.xml")]
    public ShortAddress ShortAddress
    {
        get
        {
            return this.m_ShortAddress;
        }
        set
        {
            this.m_ShortAddress = value;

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

    [System.Xml.Serialization.XmlAttributeAttribute("tag", Namespace="x-schema:FDTDataTypesSchema.xml")]
    public string tag
    {
        get
        {
            return this.m_tag;
        }
        set
        {
            this.m_tag = value;

        }
    }

    [System.Xml.Serialization.XmlAttributeAttribute("preambleCount", Namespace="x-schema:FDTHARTCommunicationSchema.xml")]
    public ushort preambleCount
    {
        get
        {
            return this.m_preambleCount;
        }
        set
        {
            this.m_preambleCount = value;
	        preambleCountSpecified = true;

        }
    }

    [System.Xml.Serialization.XmlAttributeAttribute("primaryMaster", Namespace="x-schema:FDTHARTCommunicationSchema.xml")]
    public bool primaryMaster
    {
        get
        {
            return this.m_primaryMaster;
        }
        set
        {
            this.m_primaryMaster = value;
	        primaryMasterSpecified = true;

        }
    }

    [System.Xml.Serialization.XmlAttributeAttribute("longFrameRequired", Namespace="x-schema:FDTHARTCommunicationSchema.xml")]
    public bool longFrameRequired
    {
        get
        {
            return this.m_longFrameRequired;
        }
        set
        {
            this.m_longFrameRequired = value;
	        longFrameRequiredSpecified = true;

        }
    }
}
}
