/*
 * Four XML-serializable records for FF H1 management data. VfdRefEntry pairs a VfdRef element with
 * a VfdTag element. ThisNode, StartTimeOffset and MaxDlsapAddressesSupported share one shape:
 * nodeId, readAccess and writeAccess attributes from the FDT data-types schema, plus one numeric
 * value attribute in the H1 management schema. The access flags default to readable and not
 * writable. Like nodeId, they are written only once their setters mark them specified. The numeric
 * value has no Specified flag and is written even while it is still 0.
 */
using	System;
using	System.Xml.Serialization;
using	CommonServices.Xml;
using	Fdt.Xml.FdtFFDataTypesSchema;

namespace	Fdt.Xml.FdtFFH1ManagementSchema
{           
  public class VfdRefEntry: XmlSettingsBase
  {
    /// <summary>
    /// VfdRef and VfdTag are both bound in the FF data-types schema namespace, and either stays
    /// null when its element is absent from the input.
    /// </summary>
    private	VfdRef	    m_VfdRef =	null;
    private	VfdTag		  m_VfdTag = null;
    private		string		m_nodeId  = null;
    [XmlIgnoreAttribute()]
    public	bool		nodeIdSpecified;

    [XmlElement("VfdRef", typeof(VfdRef), Namespace = "x-schema:FdtFFDataTypesSchema.xml")]
    public VfdRef VfdRef
    {
      get { return this.m_VfdRef; }
      set { this.m_VfdRef = value; }
    }	  

    [XmlElement("VfdTag", typeof(VfdTag), Namespace = "x-schema:FdtFFDataTypesSchema.xml")]
    public VfdTag VfdTag
    {
      get { return this.m_VfdTag; }
      set { this.m_VfdTag = value; }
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
  }


  public class ThisNode: XmlSettingsBase
  {
    private		string		m_nodeId = null;
    [XmlIgnoreAttribute()]
    public	bool		nodeIdSpecified;
    /// <summary>
    /// With no access modifier this field is private, and its ushort type limits thisNode to 0
    /// through 65535.
    /// </summary>
    ushort		m_thisNode = 0;
    [XmlIgnoreAttribute()]
    public	bool		readAccessSpecified;
    [XmlIgnoreAttribute()]
    public	bool		writeAccessSpecified;

    /// <summary>
    /// Parsing "true" and "false" gives the readable, non-writable defaults shared with
    /// StartTimeOffset and MaxDlsapAddressesSupported.
    /// </summary>
    private	bool		m_readAccess	=	(bool) System.Convert.ChangeType("true", typeof(bool));
    private	bool		m_writeAccess	=	(bool) System.Convert.ChangeType("false", typeof(bool));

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
    /// <summary>
    /// The defaults alone produce neither access attribute. To record read-only access explicitly
    /// in the XML, a caller must assign both readAccess and writeAccess.
    /// </summary>
    [XmlAttributeAttribute("readAccess", Namespace="x-schema:FDTDataTypesSchema.xml")]
    public bool readAccess
    {
      get { return this.m_readAccess; }
      set
      { 
		this.m_readAccess	    = value;
		this.readAccessSpecified	= true;
      }
    }

    [XmlAttributeAttribute("writeAccess", Namespace="x-schema:FDTDataTypesSchema.xml")]
    public bool writeAccess
    {
      get { return this.m_writeAccess; }
      set
      { 
		this.m_writeAccess	= value;
		this.writeAccessSpecified	= true;
      }
    }
    [XmlAttributeAttribute("thisNode", Namespace="x-schema:FdtFFH1ManagementSchema.xml")]
    public ushort thisNode
    {
      get { return this.m_thisNode; }
      set
      { 
		this.m_thisNode = value;
      }
    }
  }

  public class StartTimeOffset: XmlSettingsBase
  {
    private		string		m_nodeId = null;
    [XmlIgnoreAttribute()]
    public	bool		nodeIdSpecified;
    /// <summary>
    /// Stored as uint, so the offset ranges from 0 to 4294967295 and cannot be negative.
    /// </summary>
    uint		m_startTimeOffset = 0;
    [XmlIgnoreAttribute()]
    public	bool		readAccessSpecified;
    [XmlIgnoreAttribute()]
    public	bool		writeAccessSpecified;

    /// <summary>
    /// These are the same defaults as in ThisNode. Assigning true to readAccess still marks it
    /// specified, so readAccess="true" is then written.
    /// </summary>
    private	bool		m_readAccess	=	(bool) System.Convert.ChangeType("true", typeof(bool));
    private	bool		m_writeAccess	=	(bool) System.Convert.ChangeType("false", typeof(bool));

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
    [XmlAttributeAttribute("readAccess", Namespace="x-schema:FDTDataTypesSchema.xml")]
    public bool readAccess
    {
      get { return this.m_readAccess; }
      set
      { 
		this.m_readAccess	    = value;
		this.readAccessSpecified	= true;
      }
    }

    [XmlAttributeAttribute("writeAccess", Namespace="x-schema:FDTDataTypesSchema.xml")]
    public bool writeAccess
    {
      get { return this.m_writeAccess; }
      set
      { 
		this.m_writeAccess	= value;
		this.writeAccessSpecified	= true;
      }
    }
    [XmlAttributeAttribute("startTimeOffset", Namespace="x-schema:FdtFFH1ManagementSchema.xml")]
    public uint startTimeOffset
    {
      get { return this.m_startTimeOffset; }
      set
      { 
		this.m_startTimeOffset = value;
      }
    }
  }
  public class MaxDlsapAddressesSupported: XmlSettingsBase
  {
    private		string		m_nodeId = null;
    [XmlIgnoreAttribute()]
    public	bool		nodeIdSpecified;
    /// <summary>
    /// Stored as ushort, so the value ranges from 0 to 65535. The attribute is written as 0 until
    /// it is set.
    /// </summary>
    ushort		m_maxDlsapAddressesSupported = 0;
    [XmlIgnoreAttribute()]
    public	bool		readAccessSpecified;
    [XmlIgnoreAttribute()]
    public	bool		writeAccessSpecified;

    private	bool		m_readAccess	=	(bool) System.Convert.ChangeType("true", typeof(bool));
    private	bool		m_writeAccess	=	(bool) System.Convert.ChangeType("false", typeof(bool));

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
    [XmlAttributeAttribute("readAccess", Namespace="x-schema:FDTDataTypesSchema.xml")]
    public bool readAccess
    {
      get { return this.m_readAccess; }
      set
      { 
		this.m_readAccess	    = value;
		this.readAccessSpecified	= true;
      }
    }

    [XmlAttributeAttribute("writeAccess", Namespace="x-schema:FDTDataTypesSchema.xml")]
    public bool writeAccess
    {
      get { return this.m_writeAccess; }
      set
      { 
		this.m_writeAccess	= value;
		this.writeAccessSpecified	= true;
      }
    }
    /// <summary>
    /// Unlike nodeId and the access attributes, setting this value raises no flag, because it has
    /// no Specified companion.
    /// </summary>
    [XmlAttributeAttribute("maxDlsapAddressesSupported", Namespace="x-schema:FdtFFH1ManagementSchema.xml")]
    public ushort maxDlsapAddressesSupported
    {
      get { return this.m_maxDlsapAddressesSupported; }
      set
      { 
		this.m_maxDlsapAddressesSupported = value;
      }
    }
  }
}
