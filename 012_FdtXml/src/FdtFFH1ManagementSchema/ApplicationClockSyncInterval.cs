using System;
using System.Xml;
using System.Xml.Serialization;
using CommonServices.Xml;

namespace Fdt.Xml.FdtFFH1ManagementSchema
{
	/// <summary>
	/// Holds a 16-bit interval value with the shared nodeId, readAccess and writeAccess attributes.
	/// The access attributes are optional through their Specified flags.
	/// </summary>
	public class ApplicationClockSyncInterval: XmlSettingsBase
	{

		#region Members
		
		private string m_nodeId;
		/// <summary>
		/// A boolean that indicates if attribute nodeId is specified
		/// </summary>
		[XmlIgnore]
		public Boolean nodeIdSpecified;

		/// <summary>
		/// Starts true and is left out of the output until readAccessSpecified is set.
		/// </summary>
		private Boolean m_readAccess= (Boolean) Convert.ChangeType("true", typeof(Boolean));
		/// <summary>
		/// A boolean that indicates if attribute readAccess is specified
		/// </summary>
		[XmlIgnore]
		public Boolean readAccessSpecified;

		/// <summary>
		/// Starts false and is left out of the output until writeAccessSpecified is set.
		/// </summary>
		private Boolean m_writeAccess= (Boolean) Convert.ChangeType("false", typeof(Boolean));
		/// <summary>
		/// A boolean that indicates if attribute writeAccess is specified
		/// </summary>
		[XmlIgnore]
		public Boolean writeAccessSpecified;

		private System.UInt16 m_applicationClockSyncInterval;



		
		#endregion

		#region Constructors

		public ApplicationClockSyncInterval()
		{
		}
		#endregion

		#region Properties

		/// <summary nodeId="10106">
		/// 
		///               nodeId is a unique identifier for a Block.
		///               nodeId (assigned by the Interoperability Task Force) is used to associate 
		///             
		/// </summary>
		[XmlAttribute("nodeId", Namespace="x-schema:FDTDataTypesSchema.xml")]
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

		/// <summary nodeId="10343">
		/// 
		///               Indicates if the Node can perform a read operation.
		///               True implies a read operation allowed, false prohibited.
		///             
		/// </summary>
		[XmlAttribute("readAccess", Namespace="x-schema:FDTDataTypesSchema.xml")]
		public Boolean readAccess
		{
			get
			{
				return m_readAccess;
			}
			set
			{
				m_readAccess = value;
				// Setting the value forces the attribute into the output, even when it equals the
				// default.
				readAccessSpecified = true;
			}
		}

		/// <summary nodeId="10344">
		/// 
		///               Indicates if the Node can perform a write operation.
		///               True implies a write operation allowed, false prohibited.
		///             
		/// </summary>
		[XmlAttribute("writeAccess", Namespace="x-schema:FDTDataTypesSchema.xml")]
		public Boolean writeAccess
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
		/// Always serialized, so an unset instance writes 0. The value is limited to 0 through
		/// 65535.
		/// </summary>
		[XmlAttribute("applicationClockSyncInterval", Namespace="x-schema:FdtFFH1ManagementSchema.xml")]
		public System.UInt16 applicationClockSyncInterval
		{
			get
			{
				return m_applicationClockSyncInterval;
			}
			set
			{
				m_applicationClockSyncInterval = value;
			}
		}

		#endregion





	}
}
