/*
 * Describes a bus with up to three child elements, SlaveAddress, MasterSlaveBus and
 * UserDefinedBus, plus an optional nodeId attribute. The three children are independent references
 * with nothing tying them together. Every non-null child is written, and reading fills whichever
 * of them appear in the XML.
 */
using CommonServices.Xml;
using System.Xml.Serialization;

namespace Fdt.Xml.DTMParameterSchema
{
public class BusInformation : XmlSettingsBase
{
    
    private SlaveAddress m_SlaveAddress;
    
    private MasterSlaveBus m_MasterSlaveBus;
    
    private UserDefinedBus m_UserDefinedBus;
    
    private string m_nodeId;

	#region DOM_PRESENCE_ATTRIBUTE
	[System.Xml.Serialization.XmlIgnoreAttribute()]
	public bool nodeIdSpecified;
	#endregion

    [System.Xml.Serialization.XmlElementAttribute("SlaveAddress", typeof(SlaveAddress), Namespace="x-schema:DTMParameterSchema.xml")]
    public SlaveAddress SlaveAddress
    {
        get
        {
            return this.m_SlaveAddress;
        }
        set
        {
            this.m_SlaveAddress = value;

        }
    }

    [System.Xml.Serialization.XmlElementAttribute("MasterSlaveBus", typeof(MasterSlaveBus), Namespace="x-schema:DTMParameterSchema.xml")]
    public MasterSlaveBus MasterSlaveBus
    {
        get
        {
            return this.m_MasterSlaveBus;
        }
        set
        {
            this.m_MasterSlaveBus = value;

        }
    }

    [System.Xml.Serialization.XmlElementAttribute("UserDefinedBus", typeof(UserDefinedBus), Namespace="x-schema:DTMParameterSchema.xml")]
    public UserDefinedBus UserDefinedBus
    {
        get
        {
            return this.m_UserDefinedBus;
        }
        set
        {
            this.m_UserDefinedBus = value;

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
	        // nodeId is written only while this flag is true. Either this setter or the
	        // serializer's own reading of the attribute raises it.
	        nodeIdSpecified = true;

        }
    }
}
}
