/*
 * Maps one block-type description to XML for XmlSerializer. Five child elements come from the FDT
 * and BTM data-type schemas, and six attributes carry scalar values: nodeId, readAccess,
 * writeAccess, manufacturerId, profile and profileRevision. Each of these attributes pairs a
 * private backing field with a public XmlIgnore bool named after it plus "Specified".
 * XmlSerializer reads that bool to decide whether to write the attribute, and sets it when it
 * finds the attribute while reading. The property setters raise the flag, so assigning a value in
 * code is what makes the attribute appear in the output.
 */
using	System;
using	System.Xml;
using	System.Xml.Serialization;

using	CommonServices.Xml;
using	Fdt.Xml.FDTDataTypesSchema;

namespace	Fdt.Xml.BtmDataTypesSchema
{
  public class BtmBlockType: XmlSettingsBase
  {
    private	VersionInformation		m_VersionInformation	  =	null;
    private	SupportedLanguages		m_SupportedLanguages	  =	null;
    private	BlockTypeCategory		  m_BlockTypeCategory	    =	null;
    private	BusCategories		      m_BusCategories		      =	null;
    private	BlockIcon		          m_BlockIcon		          =	null;
    private	string		            m_nodeId			          = null;
    /// <summary>
    /// Stays false until nodeId is assigned, so an object whose id was never set is written without
    /// a nodeId attribute.
    /// </summary>
    [XmlIgnoreAttribute()]
    public	bool		              nodeIdSpecified;
    [XmlIgnoreAttribute()]
    public	bool		              readAccessSpecified;
    [XmlIgnoreAttribute()]
    public	bool		              writeAccessSpecified;
    private	uint		          m_manufacturerId		  = 0;
    [XmlIgnoreAttribute()]
    public	bool		              manufacturerIdSpecified;
    private	ushort		        m_profile			        =	0;
    [XmlIgnoreAttribute()]
    public	bool		              profileSpecified;
    private	ushort		        m_profileRevision		  = 0;
    [XmlIgnoreAttribute()]
    public	bool		              profileRevisionSpecified;
    /// <summary>
    /// ChangeType parses "true" into a bool, so a new object reports readable before any XML is
    /// applied. Because readAccessSpecified starts false, this default is not written out unless
    /// the property is set.
    /// </summary>
    private	bool		          m_readAccess		        =	(bool) System.Convert.ChangeType("true", typeof(bool));
    /// <summary>
    /// The same parsing yields false here. writeAccess is written only once its setter or the
    /// deserializer marks it specified.
    /// </summary>
    private	bool		          m_writeAccess		      =	(bool) System.Convert.ChangeType("false", typeof(bool));

    /// <summary>
    /// This element is bound in the FDTDataTypesSchema namespace, while BlockTypeCategory and
    /// BlockIcon use the BTM namespace. An incoming element under a different namespace is not
    /// matched, and the property stays null.
    /// </summary>
    [XmlElement("VersionInformation", typeof(VersionInformation), Namespace = "x-schema:FDTDataTypesSchema.xml")]
    public VersionInformation VersionInformation
    {
      get { return this.m_VersionInformation; }
      set { this.m_VersionInformation = value; }
    }							 

    [XmlElement("SupportedLanguages", typeof(SupportedLanguages), Namespace = "x-schema:FDTDataTypesSchema.xml")]
    public SupportedLanguages SupportedLanguages
    {
      get { return this.m_SupportedLanguages; }
      set { this.m_SupportedLanguages = value; }
    }
	
    [XmlElement("BlockTypeCategory", typeof(BlockTypeCategory), Namespace = "x-schema:BtmDataTypesSchema.xml")]
    public BlockTypeCategory BlockTypeCategory
    {
      get { return this.m_BlockTypeCategory; }
      set { this.m_BlockTypeCategory = value; }
    }
				   
    [XmlElement("BusCategories", typeof(BusCategories), Namespace = "x-schema:FDTDataTypesSchema.xml")]
    public BusCategories BusCategories
    {
      get	{ return this.m_BusCategories; }
      set	{ this.m_BusCategories = value;	}	  
    }	

    [XmlElement("BlockIcon", typeof(BlockIcon), Namespace = "x-schema:BtmDataTypesSchema.xml")]
    public BlockIcon BlockIcon
    {
      get	{ return this.m_BlockIcon; }
      set	{ this.m_BlockIcon = value;	}	  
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
    [XmlAttributeAttribute("readAccess", Namespace="x-schema:FDTDataTypesSchema.xml")]
    public bool readAccess
    {
      get { return this.m_readAccess; }
      set
      { 
		this.m_readAccess	    = value;
		this.readAccessSpecified = true;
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
    [XmlAttributeAttribute("manufacturerId", Namespace="x-schema:FDTDataTypesSchema.xml")]
    public uint manufacturerId
    {
      get { return this.m_manufacturerId; }
      // Assigning 0 still marks the attribute specified, so an explicit zero is written rather
      // than dropped; profile and profileRevision below behave the same way.
      set{this.m_manufacturerId   = value;this.manufacturerIdSpecified  = true;}
    }
    [XmlAttributeAttribute("profile", Namespace="x-schema:BtmDataTypesSchema.xml")]
    public ushort profile
    {
      get { return this.m_profile; }
      set{this.m_profile	        = value;this.profileSpecified	    =	true;}
    }
    [XmlAttributeAttribute("profileRevision", Namespace="x-schema:BtmDataTypesSchema.xml")]
    public ushort profileRevision
    {
      get { return this.m_profileRevision; }
      set{this.m_profileRevision	= value;this.profileRevisionSpecified = true;}
    }
  }
}
