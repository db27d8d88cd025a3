/*
 * Maps five small XML elements onto classes for XmlSerializer. Each class carries one value
 * attribute plus the shared nodeId, readAccess and writeAccess attributes. The three shared
 * attributes are qualified with the FDTDataTypesSchema namespace and the value attribute with the
 * FdtFFH1ManagementSchema namespace, so a reader must match both local name and namespace. Each
 * shared attribute is paired with a public XxxSpecified flag, which XmlSerializer checks before
 * writing that attribute. The property setters raise the flag, so such an attribute appears in
 * output only after it has been assigned or read in. The value attributes have no flag and are
 * written on every serialization.
 */
using System;
using System.Xml.Serialization;
using CommonServices.Xml;

namespace Fdt.Xml.FdtFFH1ManagementSchema
{
  /// <summary>
  /// timePublisherAddress
  /// </summary>
  public class TimePublisherAddress: XmlSettingsBase
  {

    #region Private Members
	/// <summary>
	/// Set only through the nodeId setter, which also raises nodeIdSpecified, so the field and its
	/// flag change together.
	/// </summary>
	private string m_nodeId;	//nodeId attribute.
	/// <summary>
	/// A ushort value attribute with no Specified flag, so an instance whose value was never set
	/// still writes the attribute as 0 instead of leaving it out.
	/// </summary>
	private ushort m_timePublisherAddress;	//FDT timePublisherAddress attribute.
	/// <summary>
	/// XmlIgnore keeps this flag out of the XML itself. XmlSerializer finds it by its name pattern
	/// and uses it to decide whether the nodeId attribute is written. Because the field is public,
	/// callers can clear it to drop the attribute again without touching the stored value.
	/// </summary>
	[XmlIgnore()]
	public bool nodeIdSpecified;
	[XmlIgnore()]
	public bool readAccessSpecified;
	[XmlIgnore()]
	public bool writeAccessSpecified;

	/// <summary>
	/// Convert.ChangeType parses the string "true" into the bool true, so readAccess defaults to
	/// true. Since readAccessSpecified starts false, that default is not written until the setter
	/// has been used.
	/// </summary>
	private bool m_readAccess = (bool)System.Convert.ChangeType("true", typeof(bool)); //readAccess attribute.
	/// <summary>
	/// Defaults to false by the same string conversion. Assigning false explicitly still raises
	/// writeAccessSpecified, so the attribute then appears in the output as false.
	/// </summary>
	private bool m_writeAccess = (bool)System.Convert.ChangeType("false", typeof(bool)); //writeAccess attribute.
    #endregion

	#region Constructors
    /// <summary>
    /// Leaves every Specified flag false, so a freshly built instance writes only its value
    /// attribute.
    /// </summary>
    public TimePublisherAddress()
    {
    }

    #endregion

    #region Public Properties

	/// <summary>
	/// nodeId Attribute.
	/// </summary>
	[XmlAttribute("nodeId", Namespace="x-schema:FDTDataTypesSchema.xml")]
	public string nodeId
	{
		get 
		{
			return this.m_nodeId;
		}
		// The flag is raised on every assignment, including a repeat of the current value, which
		// ties the attribute's presence to use of the setter rather than to the value.
		set
		{
			this.m_nodeId = value;
			this.nodeIdSpecified = true;
		}
	}
  	
	/// <summary>
	/// readAccess Attribute.
	/// </summary>
	[XmlAttribute("readAccess", Namespace="x-schema:FDTDataTypesSchema.xml")]
	public bool readAccess
	{
		get 
		{
			return this.m_readAccess;
		}
		set
		{
			this.m_readAccess = value;
			this.readAccessSpecified = true;
		}
	}
	
	/// <summary>
	/// writeAccess Attribute.
	/// </summary>
	[XmlAttribute("writeAccess", Namespace="x-schema:FDTDataTypesSchema.xml")]
	public bool writeAccess
	{
		get 
		{
			return this.m_writeAccess;
		}
		set
		{
			this.m_writeAccess = value;
			this.writeAccessSpecified = true;
		}
	}

    /// <summary>
    /// FDT timePublisherAddress Attribute.
    /// </summary>
	[XmlAttribute("timePublisherAddress", Namespace="x-schema:FdtFFH1ManagementSchema.xml")]
	public ushort timePublisherAddress
	{
		get 
		{
			return this.m_timePublisherAddress;
		}
		// Unlike the three shared attributes above, there is no flag to set here.
		set
		{
			this.m_timePublisherAddress = value;
		}
	}

	#endregion
  }

  /// <summary>
  /// rcvEnabled
  /// </summary>
  public class RcvEnabled: XmlSettingsBase
  {
  	#region Private Members
	private string m_nodeId;	//nodeId attribute.
	/// <summary>
	/// Same shape as TimePublisherAddress, with only the value attribute's name changed. As a
	/// ushort without a Specified flag, it is written even while still 0.
	/// </summary>
	private ushort m_rcvEnabled;	//FDT rcvEnabled attribute.
	[XmlIgnore()]
	public bool nodeIdSpecified;
	[XmlIgnore()]
	public bool readAccessSpecified;
	[XmlIgnore()]
	public bool writeAccessSpecified;

	private bool m_readAccess = (bool)System.Convert.ChangeType("true", typeof(bool)); //readAccess attribute.
	private bool m_writeAccess = (bool)System.Convert.ChangeType("false", typeof(bool)); //writeAccess attribute.
	#endregion

	#region Constructors
    public RcvEnabled()
    {
    }

    #endregion

    #region Public Properties

	/// <summary>
	/// nodeId Attribute.
	/// </summary>
	[XmlAttribute("nodeId", Namespace="x-schema:FDTDataTypesSchema.xml")]
	public string nodeId
	{
		get 
		{
			return this.m_nodeId;
		}
		set
		{
			this.m_nodeId = value;
			this.nodeIdSpecified = true;
		}
	}
  	
	/// <summary>
	/// readAccess Attribute.
	/// </summary>
	[XmlAttribute("readAccess", Namespace="x-schema:FDTDataTypesSchema.xml")]
	public bool readAccess
	{
		get 
		{
			return this.m_readAccess;
		}
		set
		{
			this.m_readAccess = value;
			this.readAccessSpecified = true;
		}
	}
	
	/// <summary>
	/// writeAccess Attribute.
	/// </summary>
	[XmlAttribute("writeAccess", Namespace="x-schema:FDTDataTypesSchema.xml")]
	public bool writeAccess
	{
		get 
		{
			return this.m_writeAccess;
		}
		set
		{
			this.m_writeAccess = value;
			this.writeAccessSpecified = true;
		}
	}

    /// <summary>
    /// FDT rcvEnabled Attribute.
    /// </summary>
	[XmlAttribute("rcvEnabled", Namespace="x-schema:FdtFFH1ManagementSchema.xml")]
	public ushort rcvEnabled
	{
		get 
		{
			return this.m_rcvEnabled;
		}
		set
		{
			this.m_rcvEnabled = value;
		}
	}

	#endregion
  }

  /// <summary>
  /// preferredReceiveChannel
  /// </summary>
  public class PreferredReceiveChannel: XmlSettingsBase
  {
  	#region Private Members
	private string m_nodeId;	//nodeId attribute.
	/// <summary>
	/// Same pattern again: a ushort value attribute with no Specified flag, alongside the three
	/// flagged shared attributes.
	/// </summary>
	private ushort m_preferredReceiveChannel;	//FDT preferredReceiveChannel attribute.
	[XmlIgnore()]
	public bool nodeIdSpecified;
	[XmlIgnore()]
	public bool readAccessSpecified;
	[XmlIgnore()]
	public bool writeAccessSpecified;

	private bool m_readAccess = (bool)System.Convert.ChangeType("true", typeof(bool)); //readAccess attribute.
	private bool m_writeAccess = (bool)System.Convert.ChangeType("false", typeof(bool)); //writeAccess attribute.
	#endregion

	#region Constructors
    public PreferredReceiveChannel()
    {
    }

    #endregion

    #region Public Properties

	/// <summary>
	/// nodeId Attribute.
	/// </summary>
	[XmlAttribute("nodeId", Namespace="x-schema:FDTDataTypesSchema.xml")]
	public string nodeId
	{
		get 
		{
			return this.m_nodeId;
		}
		set
		{
			this.m_nodeId = value;
			this.nodeIdSpecified = true;
		}
	}
  	
	/// <summary>
	/// readAccess Attribute.
	/// </summary>
	[XmlAttribute("readAccess", Namespace="x-schema:FDTDataTypesSchema.xml")]
	public bool readAccess
	{
		get 
		{
			return this.m_readAccess;
		}
		set
		{
			this.m_readAccess = value;
			this.readAccessSpecified = true;
		}
	}
	
	/// <summary>
	/// writeAccess Attribute.
	/// </summary>
	[XmlAttribute("writeAccess", Namespace="x-schema:FDTDataTypesSchema.xml")]
	public bool writeAccess
	{
		get 
		{
			return this.m_writeAccess;
		}
		set
		{
			this.m_writeAccess = value;
			this.writeAccessSpecified = true;
		}
	}

    /// <summary>
    /// FDT preferredReceiveChannel Attribute.
    /// </summary>
	[XmlAttribute("preferredReceiveChannel", Namespace="x-schema:FdtFFH1ManagementSchema.xml")]
	public ushort preferredReceiveChannel
	{
		get 
		{
			return this.m_preferredReceiveChannel;
		}
		set
		{
			this.m_preferredReceiveChannel = value;
		}
	}

	#endregion
  }

  /// <summary>
  /// fasNumOfAbortsCtr
  /// </summary>
  public class FasNumOfAbortsCtr: XmlSettingsBase
  {
  	#region Private Members
	private string m_nodeId;	//nodeId attribute.
	/// <summary>
	/// Follows the same layout. The counter value is a plain ushort attribute that is always
	/// emitted.
	/// </summary>
	private ushort m_fasNumOfAbortsCtr;	//FDT fasNumOfAbortsCtr attribute.
	[XmlIgnore()]
	public bool nodeIdSpecified;
	[XmlIgnore()]
	public bool readAccessSpecified;
	[XmlIgnore()]
	public bool writeAccessSpecified;

	private bool m_readAccess = (bool)System.Convert.ChangeType("true", typeof(bool)); //readAccess attribute.
	private bool m_writeAccess = (bool)System.Convert.ChangeType("false", typeof(bool)); //writeAccess attribute.
	#endregion

	#region Constructors
    public FasNumOfAbortsCtr()
    {
    }

    #endregion

    #region Public Properties

	/// <summary>
	/// nodeId Attribute.
	/// </summary>
	[XmlAttribute("nodeId", Namespace="x-schema:FDTDataTypesSchema.xml")]
	public string nodeId
	{
		get 
		{
			return this.m_nodeId;
		}
		set
		{
			this.m_nodeId = value;
			this.nodeIdSpecified = true;
		}
	}
  	
	/// <summary>
	/// readAccess Attribute.
	/// </summary>
	[XmlAttribute("readAccess", Namespace="x-schema:FDTDataTypesSchema.xml")]
	public bool readAccess
	{
		get 
		{
			return this.m_readAccess;
		}
		set
		{
			this.m_readAccess = value;
			this.readAccessSpecified = true;
		}
	}
	
	/// <summary>
	/// writeAccess Attribute.
	/// </summary>
	[XmlAttribute("writeAccess", Namespace="x-schema:FDTDataTypesSchema.xml")]
	public bool writeAccess
	{
		get 
		{
			return this.m_writeAccess;
		}
		set
		{
			this.m_writeAccess = value;
			this.writeAccessSpecified = true;
		}
	}

    /// <summary>
    /// FDT fasNumOfAbortsCtr Attribute.
    /// </summary>
	[XmlAttribute("fasNumOfAbortsCtr", Namespace="x-schema:FdtFFH1ManagementSchema.xml")]
	public ushort fasNumOfAbortsCtr
	{
		get 
		{
			return this.m_fasNumOfAbortsCtr;
		}
		set
		{
			this.m_fasNumOfAbortsCtr = value;
		}
	}

	#endregion
  }

  /// <summary>
  /// addressSubfieldsNminus2
  /// </summary>
  public class AddressSubfieldsNminus2: XmlSettingsBase
  {
  	#region Private Members
	private string m_nodeId;	//nodeId attribute.
	/// <summary>
	/// Unlike the other value attributes, this one is a byte array serialized with DataType
	/// hexBinary, so each byte becomes two hex digits; for example, bytes 0x0A and 0xFF are written
	/// as "0AFF". Because it is a reference, a null array leaves the attribute out, whereas the
	/// ushort values in the other classes are always written.
	/// </summary>
	private byte[] m_addressSubfieldsNminus2;	//FDT addressSubfieldsNminus2 attribute.
	[XmlIgnore()]
	public bool nodeIdSpecified;
	[XmlIgnore()]
	public bool readAccessSpecified;
	[XmlIgnore()]
	public bool writeAccessSpecified;

	private bool m_readAccess = (bool)System.Convert.ChangeType("true", typeof(bool)); //readAccess attribute.
	private bool m_writeAccess = (bool)System.Convert.ChangeType("false", typeof(bool)); //writeAccess attribute.
	#endregion

	#region Constructors
    public AddressSubfieldsNminus2()
    {
    }

    #endregion

    #region Public Properties

	/// <summary>
	/// nodeId Attribute.
	/// </summary>
	[XmlAttribute("nodeId", Namespace="x-schema:FDTDataTypesSchema.xml")]
	public string nodeId
	{
		get 
		{
			return this.m_nodeId;
		}
		set
		{
			this.m_nodeId = value;
			this.nodeIdSpecified = true;
		}
	}
  	
	/// <summary>
	/// readAccess Attribute.
	/// </summary>
	[XmlAttribute("readAccess", Namespace="x-schema:FDTDataTypesSchema.xml")]
	public bool readAccess
	{
		get 
		{
			return this.m_readAccess;
		}
		set
		{
			this.m_readAccess = value;
			this.readAccessSpecified = true;
		}
	}
	
	/// <summary>
	/// writeAccess Attribute.
	/// </summary>
	[XmlAttribute("writeAccess", Namespace="x-schema:FDTDataTypesSchema.xml")]
	public bool writeAccess
	{
		get 
		{
			return this.m_writeAccess;
		}
		set
		{
			this.m_writeAccess = value;
			this.writeAccessSpecified = true;
		}
	}

    /// <summary>
    /// FDT addressSubfieldsNminus2 Attribute.
    /// </summary>
	[XmlAttribute("addressSubfieldsNminus2", Namespace="x-schema:FdtFFH1ManagementSchema.xml", DataType = "hexBinary")]
	public byte[] addressSubfieldsNminus2
	{
		get 
		{
			return this.m_addressSubfieldsNminus2;
		}
		// The array reference is stored as given, so later changes to the caller's array show up
		// in what is serialized.
		set
		{
			this.m_addressSubfieldsNminus2 = value;
		}
	}

	#endregion
  }

}
