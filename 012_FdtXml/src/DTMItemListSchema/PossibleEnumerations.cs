/*
 * Wraps one EnumeratorEntries child, whose type and namespace come from FDTDataTypesSchema rather
 * than this element's own schema, together with an optional nodeId attribute. The child is omitted
 * from output while it is null.
 */
using CommonServices.Xml;
using System.Xml.Serialization;

namespace Fdt.Xml.DTMItemListSchema
{
public class PossibleEnumerations : XmlSettingsBase
{
    
    private Fdt.Xml.FDTDataTypesSchema.EnumeratorEntries m_EnumeratorEntries;
    
    private string m_nodeId;

	#region DOM_PRESENCE_ATTRIBUTE
	[System.Xml.Serialization.XmlIgnoreAttribute()]
	public bool nodeIdSpecified;
	#endregion

    [System.Xml.Serialization.XmlElementAttribute("EnumeratorEntries", typeof(Fdt.Xml.FDTDataTypesSchema.EnumeratorEntries), Namespace="x-schema:FDTDataTypesSchema.xml")]
    public Fdt.Xml.FDTDataTypesSchema.EnumeratorEntries EnumeratorEntries
    {
        get
        {
            return this.m_EnumeratorEntries;
        }
        set
        {
            this.m_EnumeratorEntries = value;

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
	        // Marks nodeId for output. Once raised, the flag stays true in this class even if null
	        // is assigned later.
	        nodeIdSpecified = true;

        }
    }
}
}
