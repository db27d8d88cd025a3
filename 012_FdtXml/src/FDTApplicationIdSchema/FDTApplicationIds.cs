/*
 * Wraps a list of ApplicationId entries for XmlSerializer, each written as its own ApplicationId
 * element in the application-id schema namespace. It also carries an optional nodeId attribute
 * that appears only once its setter has been called.
 */
using	System;
using	System.Collections;
using	System.Xml;
using	System.Xml.Serialization;
using	CommonServices.Xml;

namespace	Fdt.Xml.FDTApplicationIdSchema
{
  public class FDTApplicationIds: XmlSettingsBase
  {								  
    private ArrayList	m_ApplicationId	= new ArrayList();
    private		string		m_nodeId = null;
	[XmlIgnoreAttribute()]
    public	bool		nodeIdSpecified;

    [XmlElement("ApplicationId", typeof(ApplicationId), Namespace = "x-schema:FDTApplicationIdSchema.xml")]
    public ArrayList ApplicationId
    {
      get { return this.m_ApplicationId; }
      set { this.m_ApplicationId = value; }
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
