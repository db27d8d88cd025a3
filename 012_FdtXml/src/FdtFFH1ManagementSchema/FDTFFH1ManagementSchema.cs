/*
 * Defines FF H1 management values for XmlSerializer. Four classes each wrap one ushort setting
 * together with nodeId, readAccess and writeAccess attributes. IecVersion does the same with a
 * hexBinary byte array. MmeWireStatistics instead groups six child elements of per-wire counters.
 * Each optional attribute is written only while its Specified flag is true, and the setters set
 * those flags; the ushort or byte-array value attribute carries no such flag.
 */
using System;
using System.Xml.Serialization;


namespace Fdt.Xml.FdtFFH1ManagementSchema 
{   
	public class ReceiveSelect : CommonServices.Xml.XmlSettingsBase
	{
		private string m_nodeId;

		/// <summary>
		/// When XML is read, a nodeId attribute goes through the setter and so turns this flag on.
		/// That lets a read-then-write round trip keep the attribute.
		/// </summary>
		[XmlIgnore()]
		public bool nodeIdSpecified;
		/// <summary>
		/// Converting the string "true" yields true, so readAccess defaults to true. Like
		/// writeAccess below, it is written only once its flag is set.
		/// </summary>
		private bool m_readAccess = (bool) System.Convert.ChangeType( "true"  , typeof(bool));

		[XmlIgnore()]
		public bool readAccessSpecified;
		private bool m_writeAccess = (bool) System.Convert.ChangeType( "false"  , typeof(bool));

		[XmlIgnore()]
		public bool writeAccessSpecified;
		/// <summary>
		/// This is a value type with no Specified flag, so receiveSelect is always written, as 0 if
		/// it was never set. Values run from 0 to 65535.
		/// </summary>
		private ushort m_receiveSelect;

		public ReceiveSelect () 
		{
		}

		[XmlAttributeAttribute( "nodeId" , Namespace="x-schema:FDTDataTypesSchema.xml")]
		public string nodeId
		{
			get
			{
				return m_nodeId;
			}
			set
			{
				m_nodeId = value;
				nodeIdSpecified = true;
			}
		}
		[XmlAttributeAttribute( "readAccess" , Namespace="x-schema:FDTDataTypesSchema.xml")]
		public bool readAccess
		{
			get
			{
				return m_readAccess;
			}
			set
			{
				m_readAccess = value;
				readAccessSpecified = true;
			}
		}
		[XmlAttributeAttribute( "writeAccess" , Namespace="x-schema:FDTDataTypesSchema.xml")]
		public bool writeAccess
		{
			get
			{
				return m_writeAccess;
			}
			set
			{
				m_writeAccess = value;
				writeAccessSpecified = true;
			}
		}
		[XmlAttributeAttribute( "receiveSelect" , Namespace="x-schema:FdtFFH1ManagementSchema.xml")]
		public ushort receiveSelect
		{
			get
			{
				return m_receiveSelect;
			}
			set
			{
				m_receiveSelect = value;
			}
		}
	}
	/// <summary>
	/// Has the same shape as ReceiveSelect. The count is kept in the FF H1 management namespace,
	/// while the three shared attributes stay in the data-types namespace.
	/// </summary>
	public class NumOfSubSchedulesPerSchedule : CommonServices.Xml.XmlSettingsBase
	{
		private string m_nodeId;

		[XmlIgnore()]
		public bool nodeIdSpecified;
		private bool m_readAccess = (bool) System.Convert.ChangeType( "true"  , typeof(bool));

		[XmlIgnore()]
		public bool readAccessSpecified;
		private bool m_writeAccess = (bool) System.Convert.ChangeType( "false"  , typeof(bool));

		[XmlIgnore()]
		public bool writeAccessSpecified;
		/// <summary>
		/// A count above 65535 cannot be held; XML text such as 70000 makes deserialization fail
		/// rather than wrap around.
		/// </summary>
		private ushort m_numOfSubSchedulesPerSchedule;

		public NumOfSubSchedulesPerSchedule () 
		{
		}

		[XmlAttributeAttribute( "nodeId" , Namespace="x-schema:FDTDataTypesSchema.xml")]
		public string nodeId
		{
			get
			{
				return m_nodeId;
			}
			set
			{
				m_nodeId = value;
				nodeIdSpecified = true;
			}
		}
		[XmlAttributeAttribute( "readAccess" , Namespace="x-schema:FDTDataTypesSchema.xml")]
		public bool readAccess
		{
			get
			{
				return m_readAccess;
			}
			set
			{
				m_readAccess = value;
				readAccessSpecified = true;
			}
		}
		[XmlAttributeAttribute( "writeAccess" , Namespace="x-schema:FDTDataTypesSchema.xml")]
		public bool writeAccess
		{
			get
			{
				return m_writeAccess;
			}
			set
			{
				m_writeAccess = value;
				writeAccessSpecified = true;
			}
		}
		[XmlAttributeAttribute( "numOfSubSchedulesPerSchedule" , Namespace="x-schema:FdtFFH1ManagementSchema.xml")]
		public ushort numOfSubSchedulesPerSchedule
		{
			get
			{
				return m_numOfSubSchedulesPerSchedule;
			}
			set
			{
				m_numOfSubSchedulesPerSchedule = value;
			}
		}
	}
	/// <summary>
	/// Uses the same attribute set again. The access defaults of true and false are set on each
	/// instance by the field initialisers below, which run before the constructor body.
	/// </summary>
	public class NumOfStatisticsEntries : CommonServices.Xml.XmlSettingsBase
	{
		private string m_nodeId;

		[XmlIgnore()]
		public bool nodeIdSpecified;
		private bool m_readAccess = (bool) System.Convert.ChangeType( "true"  , typeof(bool));

		[XmlIgnore()]
		public bool readAccessSpecified;
		private bool m_writeAccess = (bool) System.Convert.ChangeType( "false"  , typeof(bool));

		[XmlIgnore()]
		public bool writeAccessSpecified;
		/// <summary>
		/// Holds 0 when the attribute is missing from the XML, which cannot be told apart from an
		/// explicit 0.
		/// </summary>
		private ushort m_numOfStatisticsEntries;

		public NumOfStatisticsEntries () 
		{
		}

		[XmlAttributeAttribute( "nodeId" , Namespace="x-schema:FDTDataTypesSchema.xml")]
		public string nodeId
		{
			get
			{
				return m_nodeId;
			}
			set
			{
				m_nodeId = value;
				nodeIdSpecified = true;
			}
		}
		[XmlAttributeAttribute( "readAccess" , Namespace="x-schema:FDTDataTypesSchema.xml")]
		public bool readAccess
		{
			get
			{
				return m_readAccess;
			}
			set
			{
				m_readAccess = value;
				readAccessSpecified = true;
			}
		}
		[XmlAttributeAttribute( "writeAccess" , Namespace="x-schema:FDTDataTypesSchema.xml")]
		public bool writeAccess
		{
			get
			{
				return m_writeAccess;
			}
			set
			{
				m_writeAccess = value;
				writeAccessSpecified = true;
			}
		}
		[XmlAttributeAttribute( "numOfStatisticsEntries" , Namespace="x-schema:FdtFFH1ManagementSchema.xml")]
		public ushort numOfStatisticsEntries
		{
			get
			{
				return m_numOfStatisticsEntries;
			}
			set
			{
				m_numOfStatisticsEntries = value;
			}
		}
	}
	/// <summary>
	/// Groups six counter objects as child elements rather than attributes. Each null counter is
	/// left out, so a partly filled instance writes only the counters it holds. There are no access
	/// attributes here, only nodeId.
	/// </summary>
	public class MmeWireStatistics : CommonServices.Xml.XmlSettingsBase
	{
		/// <summary>
		/// Element names are fixed by the XmlElement attributes, and all six elements live in the
		/// FF H1 management namespace.
		/// </summary>
		private Fdt.Xml.FdtFFH1ManagementSchema.ChannelNumber m_ChannelNumber;
		private Fdt.Xml.FdtFFH1ManagementSchema.TotalGoodMsgsSent m_TotalGoodMsgsSent;
		private Fdt.Xml.FdtFFH1ManagementSchema.TotalGoodMsgsRcvd m_TotalGoodMsgsRcvd;
		private Fdt.Xml.FdtFFH1ManagementSchema.NumOfJabberFaults m_NumOfJabberFaults;
		private Fdt.Xml.FdtFFH1ManagementSchema.NumOfInternAndJabberFaults m_NumOfInternAndJabberFaults;
		private Fdt.Xml.FdtFFH1ManagementSchema.NumEndActivityBeforeEndData m_NumEndActivityBeforeEndData;
		private string m_nodeId;

		[XmlIgnore()]
		public bool nodeIdSpecified;

		public MmeWireStatistics () 
		{
		}

		/// <summary>
		/// Setting this to null removes the ChannelNumber element from the next serialization.
		/// </summary>
		[XmlElementAttribute("ChannelNumber" , Namespace="x-schema:FdtFFH1ManagementSchema.xml")]
		public Fdt.Xml.FdtFFH1ManagementSchema.ChannelNumber ChannelNumber
		{
			get
			{
				return m_ChannelNumber;
			}
			set
			{
				m_ChannelNumber = value;
			}
		}

		[XmlElementAttribute("TotalGoodMsgsSent" , Namespace="x-schema:FdtFFH1ManagementSchema.xml")]
		public Fdt.Xml.FdtFFH1ManagementSchema.TotalGoodMsgsSent TotalGoodMsgsSent
		{
			get
			{
				return m_TotalGoodMsgsSent;
			}
			set
			{
				m_TotalGoodMsgsSent = value;
			}
		}

		[XmlElementAttribute("TotalGoodMsgsRcvd" , Namespace="x-schema:FdtFFH1ManagementSchema.xml")]
		public Fdt.Xml.FdtFFH1ManagementSchema.TotalGoodMsgsRcvd TotalGoodMsgsRcvd
		{
			get
			{
				return m_TotalGoodMsgsRcvd;
			}
			set
			{
				m_TotalGoodMsgsRcvd = value;
			}
		}

		[XmlElementAttribute("NumOfJabberFaults" , Namespace="x-schema:FdtFFH1ManagementSchema.xml")]
		public Fdt.Xml.FdtFFH1ManagementSchema.NumOfJabberFaults NumOfJabberFaults
		{
			get
			{
				return m_NumOfJabberFaults;
			}
			set
			{
				m_NumOfJabberFaults = value;
			}
		}

		[XmlElementAttribute("NumOfInternAndJabberFaults" , Namespace="x-schema:FdtFFH1ManagementSchema.xml")]
		public Fdt.Xml.FdtFFH1ManagementSchema.NumOfInternAndJabberFaults NumOfInternAndJabberFaults
		{
			get
			{
				return m_NumOfInternAndJabberFaults;
			}
			set
			{
				m_NumOfInternAndJabberFaults = value;
			}
		}

		[XmlElementAttribute("NumEndActivityBeforeEndData" , Namespace="x-schema:FdtFFH1ManagementSchema.xml")]
		public Fdt.Xml.FdtFFH1ManagementSchema.NumEndActivityBeforeEndData NumEndActivityBeforeEndData
		{
			get
			{
				return m_NumEndActivityBeforeEndData;
			}
			set
			{
				m_NumEndActivityBeforeEndData = value;
			}
		}
		/// <summary>
		/// nodeId is the only attribute here, and it stays in the data-types namespace as in the
		/// sibling classes.
		/// </summary>
		[XmlAttributeAttribute( "nodeId" , Namespace="x-schema:FDTDataTypesSchema.xml")]
		public string nodeId
		{
			get
			{
				return m_nodeId;
			}
			set
			{
				m_nodeId = value;
				nodeIdSpecified = true;
			}
		}
	}
	/// <summary>
	/// Follows the same pattern as ReceiveSelect, for the maximum scheduling overhead value.
	/// </summary>
	public class MaxSchedulingOverhead : CommonServices.Xml.XmlSettingsBase
	{
		private string m_nodeId;

		[XmlIgnore()]
		public bool nodeIdSpecified;
		private bool m_readAccess = (bool) System.Convert.ChangeType( "true"  , typeof(bool));

		[XmlIgnore()]
		public bool readAccessSpecified;
		/// <summary>
		/// A new instance reports writeAccess false. Setting it, even to false, sets
		/// writeAccessSpecified, so the attribute is then written as false.
		/// </summary>
		private bool m_writeAccess = (bool) System.Convert.ChangeType( "false"  , typeof(bool));
		
		[XmlIgnore()]
		public bool writeAccessSpecified;
		/// <summary>
		/// Kept as a plain ushort; nothing here checks it against any limit beyond the type's range
		/// of 0 to 65535.
		/// </summary>
		private ushort m_maxSchedulingOverhead;

		public MaxSchedulingOverhead () 
		{
		}

		[XmlAttributeAttribute( "nodeId" , Namespace="x-schema:FDTDataTypesSchema.xml")]
		public string nodeId
		{
			get
			{
				return m_nodeId;
			}
			set
			{
				m_nodeId = value;
				nodeIdSpecified = true;
			}
		}
		[XmlAttributeAttribute( "readAccess" , Namespace="x-schema:FDTDataTypesSchema.xml")]
		public bool readAccess
		{
			get
			{
				return m_readAccess;
			}
			set
			{
				m_readAccess = value;
				readAccessSpecified = true;
			}
		}
		[XmlAttributeAttribute( "writeAccess" , Namespace="x-schema:FDTDataTypesSchema.xml")]
		public bool writeAccess
		{
			get
			{
				return m_writeAccess;
			}
			set
			{
				m_writeAccess = value;
				writeAccessSpecified = true;
			}
		}
		[XmlAttributeAttribute( "maxSchedulingOverhead" , Namespace="x-schema:FdtFFH1ManagementSchema.xml")]
		public ushort maxSchedulingOverhead
		{
			get
			{
				return m_maxSchedulingOverhead;
			}
			set
			{
				m_maxSchedulingOverhead = value;
			}
		}
	}
	/// <summary>
	/// Carries the version number as raw bytes instead of a ushort, in the FF data-types namespace
	/// rather than the H1 management one.
	/// </summary>
	public class IecVersion : CommonServices.Xml.XmlSettingsBase
	{
		private string m_nodeId;

		[XmlIgnore()]
		public bool nodeIdSpecified;
		/// <summary>
		/// The defaults match the other classes: readable and not writable, with neither attribute
		/// written until it is assigned.
		/// </summary>
		private bool m_readAccess = (bool) System.Convert.ChangeType( "true"  , typeof(bool));

		[XmlIgnore()]
		public bool readAccessSpecified;
		private bool m_writeAccess = (bool) System.Convert.ChangeType( "false"  , typeof(bool));

		[XmlIgnore()]
		public bool writeAccessSpecified;
		/// <summary>
		/// A null array is not written, so null means the attribute is left out; a non-null array
		/// is always written.
		/// </summary>
		private byte[] m_versionNumber;

		public IecVersion () 
		{
		}

		[XmlAttributeAttribute( "nodeId" , Namespace="x-schema:FDTDataTypesSchema.xml")]
		public string nodeId
		{
			get
			{
				return m_nodeId;
			}
			set
			{
				m_nodeId = value;
				nodeIdSpecified = true;
			}
		}
		[XmlAttributeAttribute( "readAccess" , Namespace="x-schema:FDTDataTypesSchema.xml")]
		public bool readAccess
		{
			get
			{
				return m_readAccess;
			}
			set
			{
				m_readAccess = value;
				readAccessSpecified = true;
			}
		}
		[XmlAttributeAttribute( "writeAccess" , Namespace="x-schema:FDTDataTypesSchema.xml")]
		public bool writeAccess
		{
			get
			{
				return m_writeAccess;
			}
			set
			{
				m_writeAccess = value;
				writeAccessSpecified = true;
			}
		}
		/// <summary>
		/// hexBinary writes two hex digits per byte, so the two-byte array {0x01, 0x0A} becomes
		/// "010A". An empty array gives an empty attribute value.
		/// </summary>
		[XmlAttributeAttribute( "versionNumber" , DataType="hexBinary", Namespace="x-schema:FdtFFDataTypesSchema.xml")]
		public byte[] versionNumber
		{
			get
			{
				return m_versionNumber;
			}
			set
			{
				m_versionNumber = value;
			}
		}
	}
}
