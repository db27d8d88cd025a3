/*
 * Defines XML-serializable records, each carrying one management value of a node. Every class has
 * the same layout. There is a nodeId, readAccess and writeAccess attribute from the shared data
 * types namespace, plus one numeric value attribute in the management namespace named after the
 * class. The three shared attributes each have an XmlIgnore'd Specified flag that their setter
 * raises, so a fresh object writes none of them. The value attribute has no flag and is always
 * written. readAccess defaults to true and writeAccess to false; an object keeps those values when
 * the XML omits the attributes.
 */
using System;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using CommonServices.Xml;

namespace Fdt.Xml.FdtFFH1ManagementSchema
{
	/// <summary>
	/// The value is a uint, so counts up to 4294967295 fit; it is written as 0 until assigned.
	/// </summary>
	public class NumOfNodeTimeOffsetDiscontinuousChanges : XmlSettingsBase
	{
		private string m_nodeId;
		/// <summary>
		/// Nothing in this class clears the flag once the setter or the deserializer has raised it,
		/// so reusing an object keeps nodeId in the output.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore()]
		public bool nodeIdSpecified = false;
		[System.Xml.Serialization.XmlIgnore()]
		public bool readAccessSpecified = false;
		[System.Xml.Serialization.XmlIgnore()]
		public bool writeAccessSpecified = false;
		private uint m_numOfNodeTimeOffsetDiscontinuousChanges;
		/// <summary>
		/// ChangeType parses "true", so readAccess reads as true on a new object, yet the attribute
		/// stays unwritten until readAccessSpecified is raised.
		/// </summary>
		private bool m_readAccess = ((bool)(System.Convert.ChangeType("true", typeof(bool))));
		/// <summary>
		/// writeAccess starts false, and like readAccess it is only written after its setter runs.
		/// </summary>
		private bool m_writeAccess = ((bool)(System.Convert.ChangeType("false", typeof(bool))));

		public NumOfNodeTimeOffsetDiscontinuousChanges()
		{
		}

		[System.Xml.Serialization.XmlAttribute("nodeId", Namespace="x-schema:FDTDataTypesSchema.xml")]
		public string nodeId
		{
			get
			{
				return this.m_nodeId;
			}
			set
			{
				this.m_nodeId = value;
				nodeIdSpecified = true;
			}
		}

		[System.Xml.Serialization.XmlAttribute("readAccess", Namespace="x-schema:FDTDataTypesSchema.xml")]
		public bool readAccess
		{
			get
			{
				return this.m_readAccess;
			}
			set
			{
				this.m_readAccess = value;
				// The setter raises the flag even when the value equals the default. Assigning
				// readAccess = true makes the attribute appear as true. Leaving it untouched omits
				// it, and a reader falls back to its own default.
				readAccessSpecified = true;
			}
		}

		[System.Xml.Serialization.XmlAttribute("writeAccess", Namespace="x-schema:FDTDataTypesSchema.xml")]
		public bool writeAccess
		{
			get
			{
				return this.m_writeAccess;
			}
			set
			{
				this.m_writeAccess = value;
				writeAccessSpecified = true;
			}
		}

		[System.Xml.Serialization.XmlAttribute("numOfNodeTimeOffsetDiscontinuousChanges", Namespace="x-schema:FdtFFH1ManagementSchema.xml")]
		public uint numOfNodeTimeOffsetDiscontinuousChanges
		{
			get
			{
				return this.m_numOfNodeTimeOffsetDiscontinuousChanges;
			}
			set
			{
				this.m_numOfNodeTimeOffsetDiscontinuousChanges = value;
			}
		}

	}

	/// <summary>
	/// Same layout as the class above, but the value is a ushort. Its range is limited to 0 through
	/// 65535, so a larger number in the XML cannot be read into it.
	/// </summary>
	public class NumLasRoleDelegOrClaimOrDelegTokenHoldTimeout : XmlSettingsBase
	{
		private string m_nodeId;
		[System.Xml.Serialization.XmlIgnore()]
		public bool nodeIdSpecified = false;
		[System.Xml.Serialization.XmlIgnore()]
		public bool readAccessSpecified = false;
		[System.Xml.Serialization.XmlIgnore()]
		public bool writeAccessSpecified = false;
		/// <summary>
		/// Unflagged ushort value, always written and 0 on a new object.
		/// </summary>
		private ushort m_numLasRoleDelegOrClaimOrDelegTokenHoldTimeout;
		private bool m_readAccess = ((bool)(System.Convert.ChangeType("true", typeof(bool))));
		private bool m_writeAccess = ((bool)(System.Convert.ChangeType("false", typeof(bool))));

		public NumLasRoleDelegOrClaimOrDelegTokenHoldTimeout()
		{
		}

		[System.Xml.Serialization.XmlAttribute("nodeId", Namespace="x-schema:FDTDataTypesSchema.xml")]
		public string nodeId
		{
			get
			{
				return this.m_nodeId;
			}
			set
			{
				this.m_nodeId = value;
				nodeIdSpecified = true;
			}
		}

		[System.Xml.Serialization.XmlAttribute("readAccess", Namespace="x-schema:FDTDataTypesSchema.xml")]
		public bool readAccess
		{
			get
			{
				return this.m_readAccess;
			}
			set
			{
				this.m_readAccess = value;
				readAccessSpecified = true;
			}
		}

		[System.Xml.Serialization.XmlAttribute("writeAccess", Namespace="x-schema:FDTDataTypesSchema.xml")]
		public bool writeAccess
		{
			get
			{
				return this.m_writeAccess;
			}
			set
			{
				this.m_writeAccess = value;
				// Assigning writeAccess = false still raises writeAccessSpecified, so the output
				// then carries an explicit false.
				writeAccessSpecified = true;
			}
		}

		[System.Xml.Serialization.XmlAttribute("numLasRoleDelegOrClaimOrDelegTokenHoldTimeout", Namespace="x-schema:FdtFFH1ManagementSchema.xml")]
		public ushort numLasRoleDelegOrClaimOrDelegTokenHoldTimeout
		{
			get
			{
				return this.m_numLasRoleDelegOrClaimOrDelegTokenHoldTimeout;
			}
			set
			{
				this.m_numLasRoleDelegOrClaimOrDelegTokenHoldTimeout = value;
			}
		}

	}

	/// <summary>
	/// Same layout again, with a ushort value limited to 0 through 65535.
	/// </summary>
	public class NumConsecUnpolledNodeId : XmlSettingsBase
	{
		private string m_nodeId;
		[System.Xml.Serialization.XmlIgnore()]
		public bool nodeIdSpecified = false;
		[System.Xml.Serialization.XmlIgnore()]
		public bool readAccessSpecified = false;
		[System.Xml.Serialization.XmlIgnore()]
		public bool writeAccessSpecified = false;
		private ushort m_numConsecUnpolledNodeId;
		private bool m_readAccess = ((bool)(System.Convert.ChangeType("true", typeof(bool))));
		private bool m_writeAccess = ((bool)(System.Convert.ChangeType("false", typeof(bool))));

		public NumConsecUnpolledNodeId()
		{
		}

		[System.Xml.Serialization.XmlAttribute("nodeId", Namespace="x-schema:FDTDataTypesSchema.xml")]
		public string nodeId
		{
			get
			{
				return this.m_nodeId;
			}
			set
			{
				this.m_nodeId = value;
				// Deserializing a document that contains nodeId runs this setter, which is how
				// nodeIdSpecified becomes true after a read.
				nodeIdSpecified = true;
			}
		}

		[System.Xml.Serialization.XmlAttribute("readAccess", Namespace="x-schema:FDTDataTypesSchema.xml")]
		public bool readAccess
		{
			get
			{
				return this.m_readAccess;
			}
			set
			{
				this.m_readAccess = value;
				readAccessSpecified = true;
			}
		}

		[System.Xml.Serialization.XmlAttribute("writeAccess", Namespace="x-schema:FDTDataTypesSchema.xml")]
		public bool writeAccess
		{
			get
			{
				return this.m_writeAccess;
			}
			set
			{
				this.m_writeAccess = value;
				writeAccessSpecified = true;
			}
		}

		[System.Xml.Serialization.XmlAttribute("numConsecUnpolledNodeId", Namespace="x-schema:FdtFFH1ManagementSchema.xml")]
		public ushort numConsecUnpolledNodeId
		{
			get
			{
				return this.m_numConsecUnpolledNodeId;
			}
			set
			{
				this.m_numConsecUnpolledNodeId = value;
			}
		}

	}

	/// <summary>
	/// Same layout, holding a ushort value from 0 through 65535.
	/// </summary>
	public class MaxDlcepAddressesSupported : XmlSettingsBase
	{
		private string m_nodeId;
		[System.Xml.Serialization.XmlIgnore()]
		public bool nodeIdSpecified = false;
		[System.Xml.Serialization.XmlIgnore()]
		public bool readAccessSpecified = false;
		[System.Xml.Serialization.XmlIgnore()]
		public bool writeAccessSpecified = false;
		/// <summary>
		/// Always written because it has no Specified flag; a record never assigned reports 0.
		/// </summary>
		private ushort m_maxDlcepAddressesSupported;
		private bool m_readAccess = ((bool)(System.Convert.ChangeType("true", typeof(bool))));
		private bool m_writeAccess = ((bool)(System.Convert.ChangeType("false", typeof(bool))));

		public MaxDlcepAddressesSupported()
		{
		}

		[System.Xml.Serialization.XmlAttribute("nodeId", Namespace="x-schema:FDTDataTypesSchema.xml")]
		public string nodeId
		{
			get
			{
				return this.m_nodeId;
			}
			set
			{
				this.m_nodeId = value;
				nodeIdSpecified = true;
			}
		}

		[System.Xml.Serialization.XmlAttribute("readAccess", Namespace="x-schema:FDTDataTypesSchema.xml")]
		public bool readAccess
		{
			get
			{
				return this.m_readAccess;
			}
			set
			{
				this.m_readAccess = value;
				readAccessSpecified = true;
			}
		}

		[System.Xml.Serialization.XmlAttribute("writeAccess", Namespace="x-schema:FDTDataTypesSchema.xml")]
		public bool writeAccess
		{
			get
			{
				return this.m_writeAccess;
			}
			set
			{
				this.m_writeAccess = value;
				// The write flag is independent of the read flag; raising one does not raise the
				// other.
				writeAccessSpecified = true;
			}
		}

		[System.Xml.Serialization.XmlAttribute("maxDlcepAddressesSupported", Namespace="x-schema:FdtFFH1ManagementSchema.xml")]
		public ushort maxDlcepAddressesSupported
		{
			get
			{
				return this.m_maxDlcepAddressesSupported;
			}
			set
			{
				this.m_maxDlcepAddressesSupported = value;
			}
		}

	}

	/// <summary>
	/// Same layout, with a ushort value from 0 through 65535.
	/// </summary>
	public class FmsOutstandingServicesCounterCalled : XmlSettingsBase
	{
		private string m_nodeId;
		[System.Xml.Serialization.XmlIgnore()]
		public bool nodeIdSpecified = false;
		[System.Xml.Serialization.XmlIgnore()]
		public bool readAccessSpecified = false;
		[System.Xml.Serialization.XmlIgnore()]
		public bool writeAccessSpecified = false;
		private ushort m_fmsOutstandingServicesCounterCalled;
		private bool m_readAccess = ((bool)(System.Convert.ChangeType("true", typeof(bool))));
		private bool m_writeAccess = ((bool)(System.Convert.ChangeType("false", typeof(bool))));

		public FmsOutstandingServicesCounterCalled()
		{
		}

		[System.Xml.Serialization.XmlAttribute("nodeId", Namespace="x-schema:FDTDataTypesSchema.xml")]
		public string nodeId
		{
			get
			{
				return this.m_nodeId;
			}
			set
			{
				this.m_nodeId = value;
				nodeIdSpecified = true;
			}
		}

		[System.Xml.Serialization.XmlAttribute("readAccess", Namespace="x-schema:FDTDataTypesSchema.xml")]
		public bool readAccess
		{
			get
			{
				return this.m_readAccess;
			}
			set
			{
				this.m_readAccess = value;
				readAccessSpecified = true;
			}
		}

		[System.Xml.Serialization.XmlAttribute("writeAccess", Namespace="x-schema:FDTDataTypesSchema.xml")]
		public bool writeAccess
		{
			get
			{
				return this.m_writeAccess;
			}
			set
			{
				this.m_writeAccess = value;
				writeAccessSpecified = true;
			}
		}

		/// <summary>
		/// The value attribute sits in the management namespace, while nodeId, readAccess and
		/// writeAccess sit in the shared data types namespace.
		/// </summary>
		[System.Xml.Serialization.XmlAttribute("fmsOutstandingServicesCounterCalled", Namespace="x-schema:FdtFFH1ManagementSchema.xml")]
		public ushort fmsOutstandingServicesCounterCalled
		{
			get
			{
				return this.m_fmsOutstandingServicesCounterCalled;
			}
			set
			{
				this.m_fmsOutstandingServicesCounterCalled = value;
			}
		}

	}

	/// <summary>
	/// Same layout, but the value is a uint, from 0 through 4294967295.
	/// </summary>
	public class FasDllPublisherSynchronizingDlcep : XmlSettingsBase
	{
		private string m_nodeId;
		[System.Xml.Serialization.XmlIgnore()]
		public bool nodeIdSpecified = false;
		[System.Xml.Serialization.XmlIgnore()]
		public bool readAccessSpecified = false;
		[System.Xml.Serialization.XmlIgnore()]
		public bool writeAccessSpecified = false;
		private uint m_fasDllPublisherSynchronizingDlcep;
		private bool m_readAccess = ((bool)(System.Convert.ChangeType("true", typeof(bool))));
		private bool m_writeAccess = ((bool)(System.Convert.ChangeType("false", typeof(bool))));

		public FasDllPublisherSynchronizingDlcep()
		{
		}

		[System.Xml.Serialization.XmlAttribute("nodeId", Namespace="x-schema:FDTDataTypesSchema.xml")]
		public string nodeId
		{
			get
			{
				return this.m_nodeId;
			}
			set
			{
				this.m_nodeId = value;
				nodeIdSpecified = true;
			}
		}

		[System.Xml.Serialization.XmlAttribute("readAccess", Namespace="x-schema:FDTDataTypesSchema.xml")]
		public bool readAccess
		{
			get
			{
				return this.m_readAccess;
			}
			set
			{
				this.m_readAccess = value;
				readAccessSpecified = true;
			}
		}

		[System.Xml.Serialization.XmlAttribute("writeAccess", Namespace="x-schema:FDTDataTypesSchema.xml")]
		public bool writeAccess
		{
			get
			{
				return this.m_writeAccess;
			}
			set
			{
				this.m_writeAccess = value;
				writeAccessSpecified = true;
			}
		}

		/// <summary>
		/// Written on every serialization, as 0 when never set, since no Specified flag gates it.
		/// </summary>
		[System.Xml.Serialization.XmlAttribute("fasDllPublisherSynchronizingDlcep", Namespace="x-schema:FdtFFH1ManagementSchema.xml")]
		public uint fasDllPublisherSynchronizingDlcep
		{
			get
			{
				return this.m_fasDllPublisherSynchronizingDlcep;
			}
			set
			{
				this.m_fasDllPublisherSynchronizingDlcep = value;
			}
		}

	}

	/// <summary>
	/// Same layout, with a uint value from 0 through 4294967295.
	/// </summary>
	public class FasArTypesAndRolesSupported : XmlSettingsBase
	{
		private string m_nodeId;
		[System.Xml.Serialization.XmlIgnore()]
		public bool nodeIdSpecified = false;
		[System.Xml.Serialization.XmlIgnore()]
		public bool readAccessSpecified = false;
		[System.Xml.Serialization.XmlIgnore()]
		public bool writeAccessSpecified = false;
		private uint m_fasArTypesAndRolesSupported;
		private bool m_readAccess = ((bool)(System.Convert.ChangeType("true", typeof(bool))));
		private bool m_writeAccess = ((bool)(System.Convert.ChangeType("false", typeof(bool))));

		public FasArTypesAndRolesSupported()
		{
		}

		[System.Xml.Serialization.XmlAttribute("nodeId", Namespace="x-schema:FDTDataTypesSchema.xml")]
		public string nodeId
		{
			get
			{
				return this.m_nodeId;
			}
			set
			{
				this.m_nodeId = value;
				nodeIdSpecified = true;
			}
		}

		[System.Xml.Serialization.XmlAttribute("readAccess", Namespace="x-schema:FDTDataTypesSchema.xml")]
		public bool readAccess
		{
			get
			{
				return this.m_readAccess;
			}
			set
			{
				this.m_readAccess = value;
				readAccessSpecified = true;
			}
		}

		[System.Xml.Serialization.XmlAttribute("writeAccess", Namespace="x-schema:FDTDataTypesSchema.xml")]
		public bool writeAccess
		{
			get
			{
				return this.m_writeAccess;
			}
			set
			{
				this.m_writeAccess = value;
				writeAccessSpecified = true;
			}
		}

		/// <summary>
		/// Like the other value attributes, it is unflagged and is written even when it is 0.
		/// </summary>
		[System.Xml.Serialization.XmlAttribute("fasArTypesAndRolesSupported", Namespace="x-schema:FdtFFH1ManagementSchema.xml")]
		public uint fasArTypesAndRolesSupported
		{
			get
			{
				return this.m_fasArTypesAndRolesSupported;
			}
			set
			{
				this.m_fasArTypesAndRolesSupported = value;
			}
		}

	}


}
