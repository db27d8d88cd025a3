/*
 * Maps the information of an HSE device for XmlSerializer: an IP element; device, redundancy and
 * version information elements; and nodeId, stateSMK, repeatTimeHSE, duplicateDetectionState and
 * ip attributes. Most optional attributes follow the Specified pattern, where each setter stores
 * the value and raises a public XmlIgnore flag that the serializer checks before writing and sets
 * when reading. stateSMK has no such flag. The address can be carried both as the nested IP
 * element and as the flat ip attribute, and the two are stored independently.
 */
using	System.Xml;
using	System.Xml.Serialization;

using	CommonServices.Xml;
using	Fdt.Xml.FdtFFH1CommunicationSchema;
using	Fdt.Xml.FdtFFDataTypesSchema;
using	Fdt.Xml.FdtFFHseCommunicationSchema;


namespace	Fdt.Xml.DtmFFSchema
{
  public class HSEDeviceInformation: XmlSettingsBase
  {
    private DeviceInformation	      m_DeviceInformation	      = null;
    private RedundancyInformation		m_RedundancyInformation	  = null;
    private VersionInformation		  m_VersionInformation	    = null;
    private	string		            m_nodeId = null;
    [XmlIgnoreAttribute()]
    public	bool		              nodeIdSpecified;

    /// <summary>
    /// With no stateSMKSpecified companion, an unset value still appears in the output as
    /// stateSMK="0".
    /// </summary>
    private	ushort			    m_stateSMK = 0;
    private	uint		    	  m_repeatTimeHSE = 0;
    [XmlIgnoreAttribute()]
    public	bool		          repeatTimeHSESpecified;
    private	ushort		    	m_duplicateDetectionState = 0;
    [XmlIgnoreAttribute()]
    public	bool		          duplicateDetectionStateSpecified;

    private IP m_IP = null;
    /// <summary>
    /// Unlike the other fields, m_ip has no initializer, so it starts as null. ipSpecified also
    /// starts false, so the attribute is absent until the setter runs.
    /// </summary>
    private string m_ip;

    [XmlIgnoreAttribute()]
    public bool ipSpecified;
	
    /// <summary>
    /// This element lives in FdtFFDataTypesSchema, while the other three child elements are in
    /// FdtFFHseCommunicationSchema. Incoming XML must use these exact namespaces for the properties
    /// to be filled.
    /// </summary>
    [XmlElement("IP", typeof(IP), Namespace = "x-schema:FdtFFDataTypesSchema.xml")]
    public IP IP
    {
      get { return this.m_IP; }
      set { this.m_IP = value; }
    }
    [XmlElement("DeviceInformation", typeof(DeviceInformation), Namespace = "x-schema:FdtFFHseCommunicationSchema.xml")]
    public DeviceInformation DeviceInformation
    {
      get { return this.m_DeviceInformation; }
      set { this.m_DeviceInformation = value; }
    }
	 
    [XmlElement("RedundancyInformation", typeof(RedundancyInformation), Namespace = "x-schema:FdtFFHseCommunicationSchema.xml")]
    public RedundancyInformation RedundancyInformation
    {
      get	{ return this.m_RedundancyInformation; }
      set	{ this.m_RedundancyInformation = value; }	  
    }	

    [XmlElement("VersionInformation", typeof(VersionInformation), Namespace = "x-schema:FdtFFHseCommunicationSchema.xml")]
    public VersionInformation VersionInformation
    {
      get	{ return this.m_VersionInformation; }
      set	{ this.m_VersionInformation = value; }	  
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
    [XmlAttributeAttribute("stateSMK", Namespace="x-schema:FdtFFHseCommunicationSchema.xml")]
    public ushort stateSMK
    {
      get { return this.m_stateSMK; }
      set
      { 
		    this.m_stateSMK	      = value;
      }
    }
    [XmlAttributeAttribute("repeatTimeHSE", Namespace="x-schema:FdtFFHseCommunicationSchema.xml")]
    public uint repeatTimeHSE
    {
      get { return this.m_repeatTimeHSE; }
      set
      { 
		    this.m_repeatTimeHSE	          = value;
        this.repeatTimeHSESpecified	= true;
      }
    }
    [XmlAttributeAttribute("duplicateDetectionState", Namespace="x-schema:FdtFFHseCommunicationSchema.xml")]
    public ushort duplicateDetectionState
    {
      get { return this.m_duplicateDetectionState; }
      set
      { 
		this.m_duplicateDetectionState			  = value;
		this.duplicateDetectionStateSpecified	= true;
      }									
    }

    [XmlAttributeAttribute("ip", Namespace="x-schema:FdtFFDataTypesSchema.xml")]
    public string ip
    {
      get { return this.m_ip; }
      set
      {
        this.m_ip = value;
        this.ipSpecified = true;
      }
    }
  }

}
