/*
 * Request message holding an optional DataLinkAddress element plus nodeId and
 * communicationReference attributes. nodeId is written only after its setter has run.
 * communicationReference has no Specified flag and is left out only when null.
 */
using System.Xml.Serialization;
using CommonServices.Xml;
using Fdt.Xml.FdtFFDataTypesSchema;

namespace Fdt.Xml.FdtFFH1CommunicationSchema
{
  public class SmIdentifyRequest: XmlSettingsBase
  {
    private	DataLinkAddress	    m_DataLinkAddress =	null;
    private	string		m_nodeId = null;
	[XmlIgnoreAttribute()]
    public	bool		nodeIdSpecified;
    private	string		m_communicationReference = null;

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
		this.m_nodeId	        = value;
		this.nodeIdSpecified	= true;
      }
    }
    /// <summary>
    /// The attribute is qualified with the FF data-types namespace rather than the H1 communication
    /// namespace of this class, so XML producers and readers must place it there.
    /// </summary>
    [XmlAttributeAttribute("communicationReference", Namespace="x-schema:FdtFFDataTypesSchema.xml")]
    public string communicationReference
    {
      get { return this.m_communicationReference; }
      set
      { 
		this.m_communicationReference	= value;
      }
    }
  }
}
