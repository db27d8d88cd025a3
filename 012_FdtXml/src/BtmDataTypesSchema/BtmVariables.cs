/*
 * Represents one BtmVariables XML element for XmlSerializer, with nested BtmVariables and
 * BtmVariable children in two lists and four attributes. The class holds a list of its own type,
 * so a tree of any depth is read and written through it. Only nodeId has a presence flag. Name and
 * label are left out while null. Index is a value type with no flag, so it is always written, as 0
 * if never set.
 */
using CommonServices.Xml;
using System.Collections;
using System.Xml.Serialization;

namespace Fdt.Xml.BtmDataTypesSchema
{
public class BtmVariables : XmlSettingsBase
{
    
    /// <summary>
    /// Starts empty, so children can be added without creating the list first. Each item is written
    /// as a bare BtmVariables element with no wrapping list element.
    /// </summary>
    private ArrayList m_BtmVariables = new ArrayList();
    
    private ArrayList m_BtmVariable = new ArrayList();
    
    private string m_nodeId;

	#region DOM_PRESENCE_ATTRIBUTE
	/// <summary>
	/// XmlSerializer writes nodeId only while this flag is true. XmlIgnore keeps the flag itself
	/// out of the XML, and the nodeId setter raises it.
	/// </summary>
	[System.Xml.Serialization.XmlIgnoreAttribute()]
	public bool nodeIdSpecified;
	#endregion

    private string m_name;

    private string m_label;

    private uint m_index;

    [System.Xml.Serialization.XmlElementAttribute("BtmVariables", typeof(BtmVariables), Namespace="x-schema:BtmDataTypesSchema.xml")]
    public ArrayList BtmVariabless
    {
        get
        {
            return this.m_BtmVariables;
        }
        set
        {
            this.m_BtmVariables = value;

        }
    }

    [System.Xml.Serialization.XmlElementAttribute("BtmVariable", typeof(BtmVariable), Namespace="x-schema:BtmDataTypesSchema.xml")]
    public ArrayList BtmVariable
    {
        get
        {
            return this.m_BtmVariable;
        }
        set
        {
            this.m_BtmVariable = value;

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

    [System.Xml.Serialization.XmlAttributeAttribute("name", Namespace="x-schema:FDTDataTypesSchema.xml")]
    public string name
    {
        get
        {
            return this.m_name;
        }
        set
        {
            this.m_name = value;

        }
    }

    [System.Xml.Serialization.XmlAttributeAttribute("label", Namespace="x-schema:BtmDataTypesSchema.xml")]
    public string label
    {
        get
        {
            return this.m_label;
        }
        set
        {
            this.m_label = value;

        }
    }

    [System.Xml.Serialization.XmlAttributeAttribute("index", Namespace="x-schema:BtmDataTypesSchema.xml")]
    public uint index
    {
        get
        {
            return this.m_index;
        }
        set
        {
            this.m_index = value;

        }
    }
}
}
