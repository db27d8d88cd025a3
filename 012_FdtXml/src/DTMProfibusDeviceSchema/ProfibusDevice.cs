/*
 * Describes a device through four attributes and no child elements. nodeId and subDeviceType carry
 * presence flags. busAddress and deviceTypeId are value types with no flag, so they are always
 * written, as 0 when never set.
 */
using CommonServices.Xml;
using System.Xml.Serialization;

namespace Fdt.Xml.DTMProfibusDeviceSchema
{
public class ProfibusDevice : XmlSettingsBase
{
    
    private string m_nodeId;

	#region DOM_PRESENCE_ATTRIBUTE
	[System.Xml.Serialization.XmlIgnoreAttribute()]
	public bool nodeIdSpecified;
	#endregion

    
    /// <summary>
    /// A ushort, so only 0 to 65535 fits, and a larger number in the XML makes deserialization
    /// fail.
    /// </summary>
    private ushort m_busAddress;
    
    private uint m_deviceTypeId;
    
    private string m_subDeviceType;

	#region DOM_PRESENCE_ATTRIBUTE
	[System.Xml.Serialization.XmlIgnoreAttribute()]
	public bool subDeviceTypeSpecified;
	#endregion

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

    [System.Xml.Serialization.XmlAttributeAttribute("busAddress", Namespace="x-schema:DTMProfibusDeviceSchema.xml")]
    public ushort busAddress
    {
        get
        {
            return this.m_busAddress;
        }
        set
        {
            this.m_busAddress = value;

        }
    }

    [System.Xml.Serialization.XmlAttributeAttribute("deviceTypeId", Namespace="x-schema:FDTDataTypesSchema.xml")]
    public uint deviceTypeId
    {
        get
        {
            return this.m_deviceTypeId;
        }
        set
        {
            this.m_deviceTypeId = value;

        }
    }

    /// <summary>
    /// Like nodeId and deviceTypeId, this attribute is qualified with the FDTDataTypesSchema
    /// namespace. Only busAddress uses this schema's own namespace.
    /// </summary>
    [System.Xml.Serialization.XmlAttributeAttribute("subDeviceType", Namespace="x-schema:FDTDataTypesSchema.xml")]
    public string subDeviceType
    {
        get
        {
            return this.m_subDeviceType;
        }
        set
        {
            this.m_subDeviceType = value;
	        subDeviceTypeSpecified = true;

        }
    }
}
}
