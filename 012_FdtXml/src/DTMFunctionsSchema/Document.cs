/*
 * Maps one Document element for XmlSerializer: optional MimeType and Icon children, any number of
 * OpenWith children, and nodeId, label, help and path attributes. A child left null produces no
 * element on write, and a child element missing on read leaves its property null. Only nodeId
 * carries a presence flag, so it is written only after it has been assigned or read from XML.
 */
using CommonServices.Xml;
using System.Collections;
using System.Xml.Serialization;

namespace Fdt.Xml.DTMFunctionsSchema
{
public class Document : XmlSettingsBase
{
    
    private MimeType m_MimeType;
    
    /// <summary>
    /// Begins empty so an object built in code can take OpenWith entries at once. Each item is
    /// written as its own OpenWith element with no wrapper, and the list can only be serialized
    /// while it holds OpenWith objects.
    /// </summary>
    private ArrayList m_OpenWith = new ArrayList();

    private Icon m_Icon;

    private string m_nodeId;

	#region DOM_PRESENCE_ATTRIBUTE
	[System.Xml.Serialization.XmlIgnoreAttribute()]
	public bool nodeIdSpecified;
	#endregion

    private string m_label;

    private string m_help;

    private string m_path;

    [System.Xml.Serialization.XmlElementAttribute("MimeType", typeof(MimeType), Namespace="x-schema:DTMFunctionsSchema.xml")]
    public MimeType MimeType
    {
        get
        {
            return this.m_MimeType;
        }
        set
        {
            this.m_MimeType = value;

        }
    }

    [System.Xml.Serialization.XmlElementAttribute("OpenWith", typeof(OpenWith), Namespace="x-schema:DTMFunctionsSchema.xml")]
    public ArrayList OpenWith
    {
        get
        {
            return this.m_OpenWith;
        }
        set
        {
            this.m_OpenWith = value;

        }
    }

    [System.Xml.Serialization.XmlElementAttribute("Icon", typeof(Icon), Namespace="x-schema:DTMFunctionsSchema.xml")]
    public Icon Icon
    {
        get
        {
            return this.m_Icon;
        }
        set
        {
            this.m_Icon = value;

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
	        // Assigning even null raises the flag, and nothing in this class lowers it again.
	        nodeIdSpecified = true;

        }
    }

    [System.Xml.Serialization.XmlAttributeAttribute("label", Namespace="x-schema:DTMFunctionsSchema.xml")]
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

    [System.Xml.Serialization.XmlAttributeAttribute("help", Namespace="x-schema:DTMFunctionsSchema.xml")]
    public string help
    {
        get
        {
            return this.m_help;
        }
        set
        {
            this.m_help = value;

        }
    }

    [System.Xml.Serialization.XmlAttributeAttribute("path", Namespace="x-schema:DTMFunctionsSchema.xml")]
    public string path
    {
        get
        {
            return this.m_path;
        }
        set
        {
            this.m_path = value;

        }
    }
}
}
