/*
 * Carries the data of an SmClearAddress request as XML: optional IP and DataLinkAddress elements,
 * plus nodeId, communicationReference, tag, devID and interfaceToClear attributes. nodeId and
 * interfaceToClear follow the Specified pattern and appear only after assignment. The other three
 * strings are written whenever they are not null. The attributes span three schema namespaces, and
 * each must be matched in the namespace given on its mapping.
 */
using	System.Xml.Serialization;
using	CommonServices.Xml;
using	Fdt.Xml.FdtFFDataTypesSchema;

namespace Fdt.Xml.FdtFFHseCommunicationSchema
{
  public class SmClearAddressRequest: XmlSettingsBase
  {
	private	IP	m_IP =	null;
    private	DataLinkAddress	    m_DataLinkAddress =	null;
    private	string		m_nodeId = null;
    [XmlIgnoreAttribute()]
    public	bool		nodeIdSpecified;
    private	string		m_communicationReference = null;
    private	string		m_tag = null;
    private	string		m_devID	= null;
    /// <summary>
    /// Because this ushort has a Specified flag, an explicit 0 assigned through the property is
    /// written, while a fresh object leaves interfaceToClear out entirely.
    /// </summary>
    private	ushort			m_interfaceToClear = 0;
    [XmlIgnoreAttribute()]
    public	bool		interfaceToClearSpecified;

    [XmlElement("IP", typeof(IP), Namespace = "x-schema:FdtFFDataTypesSchema.xml")]
    public IP IP
    {
      get { return this.m_IP; }
      set { this.m_IP = value; }
    }

    [XmlElement("DataLinkAddress", typeof(DataLinkAddress), Namespace = "x-schema:FdtFFDataTypesSchema.xml")]
    public DataLinkAddress DataLinkAddress
    {
      get	{ return m_DataLinkAddress; }
      set { m_DataLinkAddress = value; }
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
    [XmlAttributeAttribute("communicationReference", Namespace="x-schema:FdtFFDataTypesSchema.xml")]
    public string communicationReference
    {
      get { return this.m_communicationReference; }
      set
      { 
		this.m_communicationReference	= value;
      }
    }
    /// <summary>
    /// tag is qualified with the FDT data-types namespace, while devID next to it uses the FF
    /// data-types namespace.
    /// </summary>
    [XmlAttributeAttribute("tag", Namespace="x-schema:FDTDataTypesSchema.xml")]
    public string tag
    {
      get { return this.m_tag; }
      set
      { 
		this.m_tag	      = value;
      }
    }
    [XmlAttributeAttribute("devID", Namespace="x-schema:FdtFFDataTypesSchema.xml")]
    public string devID
    {
      get { return this.m_devID; }
      set
      { 
      this.m_devID	      = value;
      }
    }
    [XmlAttributeAttribute("interfaceToClear", Namespace="x-schema:FdtFFHseCommunicationSchema.xml")]
    public ushort interfaceToClear
    {
      get { return this.m_interfaceToClear; }
      set
      { 
		this.m_interfaceToClear	  = value;
		this.interfaceToClearSpecified	= true;
      }
    }
  }


}
