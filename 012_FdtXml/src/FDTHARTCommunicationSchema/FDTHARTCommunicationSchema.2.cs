/*
 * Two XML-serializable response messages for HART communication. DisconnectResponse carries only a
 * nodeId and a communicationReference. DataExchangeResponse adds a CommunicationData element, a
 * Status element and a commandNumber attribute. In both, nodeId follows the Specified pattern and
 * is written only after assignment, while communicationReference is a plain string that is left
 * out when null.
 */
using	System.Xml.Serialization;
using	CommonServices.Xml;
using	Fdt.Xml.FDTDataTypesSchema;

namespace	Fdt.Xml.FDTHARTCommunicationSchema
{
  public class DisconnectResponse: XmlSettingsBase
  {
	private		string		m_nodeId = null;
    [XmlIgnoreAttribute()]
    public	bool		nodeIdSpecified;
    private		string		m_communicationReference = null;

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
    [XmlAttributeAttribute("communicationReference", Namespace="x-schema:FDTHARTCommunicationSchema.xml")]
    public string communicationReference
    {
      get { return this.m_communicationReference; }
      set
      { 
		this.m_communicationReference	= value;
      }
    }
  }

  public class DataExchangeResponse: XmlSettingsBase
  {
    private	CommunicationData	  m_CommunicationData	=	null;
    private	Status		          m_Status	          =	null;
    private	string		          m_nodeId	          =	null;
    [XmlIgnoreAttribute()]
    public	bool		              nodeIdSpecified;
    /// <summary>
    /// commandNumber has no Specified flag, so a response built without setting it is still
    /// serialized with commandNumber="0".
    /// </summary>
    private	ushort		          m_commandNumber	    =	0;
    private	string		          m_communicationReference = null;

    /// <summary>
    /// CommunicationData is bound in the FDT data-type schema namespace, but Status is bound in the
    /// HART communication schema namespace. The namespace on each incoming element decides whether
    /// its property is filled.
    /// </summary>
    [XmlElement("CommunicationData", typeof(CommunicationData), Namespace = "x-schema:FDTDataTypesSchema.xml")]
    public CommunicationData CommunicationData
    {
      get { return this.m_CommunicationData; }
      set { this.m_CommunicationData = value; }	  
    }	
	
    [XmlElement("Status", typeof(Status), Namespace = "x-schema:FDTHARTCommunicationSchema.xml")]
    public Status Status
    {
      get { return this.m_Status; }
      set { this.m_Status = value; }
    }

    [XmlAttributeAttribute("nodeId", Namespace="x-schema:FDTDataTypesSchema.xml")]
    public string nodeId
    {
      get { return this.m_nodeId; }
      set
      { 
		this.m_nodeId	      = value;
		this.nodeIdSpecified	= true;
      }
    }
    [XmlAttributeAttribute("commandNumber", Namespace="x-schema:FDTHARTCommunicationSchema.xml")]
    public ushort commandNumber
    {
      get { return this.m_commandNumber; }
      set
      { 
		this.m_commandNumber	= value;
      }
    }
    [XmlAttributeAttribute("communicationReference", Namespace="x-schema:FDTHARTCommunicationSchema.xml")]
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
