/*
 * Serializes a list of DtmItemInfo entries and a list of DtmItemInfoGroup entries, with each item
 * written as a sibling element and no wrapper. It also carries an optional nodeId that is written
 * only after it has been assigned.
 */
using	System.Collections;
using	System.Xml.Serialization;
using	CommonServices.Xml;


namespace	Fdt.Xml.DTMItemListSchema
{
  public class DtmItemInfoList: XmlSettingsBase
  {
    /// <summary>
    /// Both lists start empty rather than null, so callers can add items right after construction,
    /// and an empty list produces no elements.
    /// </summary>
    private ArrayList	m_DtmItemInfo		= new ArrayList();
    private ArrayList	m_DtmItemInfoGroup	= new ArrayList();

    private	string	m_nodeId = null;
    [XmlIgnoreAttribute()]
    public	bool	nodeIdSpecified;

    [XmlElement("DtmItemInfo", typeof(DtmItemInfo), Namespace = "x-schema:DTMItemListSchema.xml")]
    public ArrayList DtmItemInfo
    {
      get { return this.m_DtmItemInfo; }
      set { this.m_DtmItemInfo = value; }
    }

    [XmlElement("DtmItemInfoGroup", typeof(DtmItemInfoGroup), Namespace = "x-schema:DTMItemListSchema.xml")]
    public ArrayList DtmItemInfoGroup
    {
      get { return this.m_DtmItemInfoGroup; }
      set { this.m_DtmItemInfoGroup = value; }
    }

    [XmlAttributeAttribute("nodeId", Namespace="x-schema:FDTDataTypesSchema.xml")]
    public string nodeId
    {
      get { return this.m_nodeId; }
      set
      { 
        this.m_nodeId	      = value;
        this.nodeIdSpecified  = true;
      }
    }
  }

}
