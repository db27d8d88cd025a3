/*
 * Describes a set of standard functions for XML serialization: an optional application id and
 * status, two lists whose items are written as repeated Function and Functions elements, and
 * nodeId, name and help attributes. Only nodeId uses a Specified flag. name and help are plain
 * strings, so each is left out when null and written otherwise.
 */
using	System;
using	System.Collections;
using	System.Xml.Serialization;
using	CommonServices.Xml;
using	Fdt.Xml.FDTDataTypesSchema;
using	Fdt.Xml.FDTApplicationIdSchema;
using	ApplicationId = Fdt.Xml.FDTApplicationIdSchema.ApplicationId;

namespace Fdt.Xml.DTMFunctionsSchema
{
  public class StandardFunctions: XmlSettingsBase
  {
    private	ApplicationId	    m_ApplicationId	= null;
    private	Status	        m_Status	    =	null;
    /// <summary>
    /// The XmlElement mapping below declares Function as the item type, and each item becomes its
    /// own Function element directly under this object.
    /// </summary>
    private	ArrayList		m_Function	    =	new ArrayList();
    /// <summary>
    /// Kept separate from m_Function, so both lists can be filled at once. Each list is serialized
    /// as its own run of sibling elements.
    /// </summary>
    private	ArrayList		m_Functions	    =	new ArrayList();
    private	string		m_nodeId	            =	null;
	[XmlIgnoreAttribute()]
    public	bool		nodeIdSpecified;
    private	string		m_name	            =	null;
    private	string		m_help	            =	null;

    [XmlElement("ApplicationId", typeof(ApplicationId), Namespace = "x-schema:FDTApplicationIdSchema.xml")]
    public ApplicationId ApplicationId
    {
      get { return this.m_ApplicationId; }
      set { this.m_ApplicationId = value; }
    }
	 
    [XmlElement("Status", typeof(Status), Namespace = "x-schema:DTMFunctionsSchema.xml")]
    public Status Status
    {
      get { return this.m_Status; }
      set { this.m_Status = value; }
    }

    [XmlElement("Function", typeof(Function), Namespace = "x-schema:DTMFunctionsSchema.xml")]
    public ArrayList Function
    {
      get { return this.m_Function; }
      set {	this.m_Function = value; }
    }
	
    [XmlElement("Functions", typeof(Functions), Namespace = "x-schema:DTMFunctionsSchema.xml")]  
    public ArrayList Functions
    {
      get { return this.m_Functions; }
      set {	this.m_Functions = value; }
    }
	
    [XmlAttributeAttribute("nodeId", Namespace="x-schema:FDTDataTypesSchema.xml")]
    public string nodeId
    {
      get { return this.m_nodeId; }
      set
      { 
		this.m_nodeId	    = value;
		this.nodeIdSpecified	= true;
      }
    }
    [XmlAttributeAttribute("name", Namespace="x-schema:FDTDataTypesSchema.xml")]
    public string name
    {
      get { return this.m_name; }
      set
      { 
		this.m_name	      = value;
      }
    }		
    /// <summary>
    /// help is bound in the DTMFunctionsSchema namespace while name uses FDTDataTypesSchema, so the
    /// two attributes carry different namespace qualifiers in the XML.
    /// </summary>
    [XmlAttributeAttribute("help", Namespace="x-schema:DTMFunctionsSchema.xml")]
    public string help
    {
      get { return this.m_help; }
      set
      { 
		this.m_help	      = value;
      }
    }
  }
}
