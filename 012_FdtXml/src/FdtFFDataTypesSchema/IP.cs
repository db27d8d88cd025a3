/*
 * Represents an IP endpoint as the XML attributes nodeId, ip and port. port uses the Specified
 * pattern, so a port of 0 set through the property is still written, while a port that was never
 * set is left out. ip has no flag and is written only when it is not null.
 */
using	System.Xml.Serialization;
using	CommonServices.Xml;

namespace	Fdt.Xml.FdtFFDataTypesSchema
{
  public class IP: XmlSettingsBase
  {
    private	string		m_nodeId = null;
	[XmlIgnoreAttribute()]
    public	bool		nodeIdSpecified;
	private	string	m_ip = null;
	private	ushort	m_port = 0;
    [XmlIgnoreAttribute()]
    public	bool		portSpecified;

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
    [XmlAttributeAttribute("ip", Namespace="x-schema:FdtFFDataTypesSchema.xml")]
    public string ip
    {
      get { return this.m_ip; }
      set
      { 
		this.m_ip = value;
      }
    }
    [XmlAttributeAttribute("port", Namespace="x-schema:FdtFFDataTypesSchema.xml")]
    public ushort port
    {
      get { return this.m_port; }
      set
      { 
		this.m_port	      = value;
		this.portSpecified  = true;
      }
    }

  }
}
