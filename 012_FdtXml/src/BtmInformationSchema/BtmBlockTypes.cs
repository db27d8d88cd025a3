/*
 * Holds a list of BtmBlockType entries and an optional nodeId attribute for XmlSerializer. List
 * items are written as repeated sibling BtmBlockType elements with no wrapping element. nodeId is
 * written only after its setter has run.
 */
using	System.Collections;
using	System.Xml.Serialization;
using	CommonServices.Xml;
using	Fdt.Xml.BtmDataTypesSchema;

namespace Fdt.Xml.BtmInformationSchema
{
  public class BtmBlockTypes: XmlSettingsBase
  {
    private ArrayList	m_BtmBlockType = new ArrayList();
    private		string		m_nodeId = null;
	[XmlIgnoreAttribute()]
    public	bool		nodeIdSpecified;

    [XmlElement("BtmBlockType", typeof(BtmBlockType), Namespace = "x-schema:BtmDataTypesSchema.xml")]
    public ArrayList BtmBlockType
    {
      get { return this.m_BtmBlockType; }
      set { this.m_BtmBlockType = value; }
    }			
	
    [XmlAttributeAttribute("nodeId", Namespace="x-schema:FDTDataTypesSchema.xml")]
    public string nodeId
    {
      get { return this.m_nodeId; }
      set
      { 
		this.m_nodeId	    = value;
		this.nodeIdSpecified = true;
      }
    }

  }

}
