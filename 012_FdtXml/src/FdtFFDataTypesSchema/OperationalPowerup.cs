using System;
using System.Xml;
using System.Xml.Serialization;
using CommonServices.Xml;

namespace Fdt.Xml.FdtFFDataTypesSchema
{
	/// <summary>
	/// Holds an unsigned 32-bit value that is always written, along with the optional nodeId,
	/// readAccess and writeAccess attributes.
	/// </summary>
	public class OperationalPowerup: XmlSettingsBase
	{

		#region Members
		
		private string m_nodeId;
		/// <summary>
		/// A boolean that indicates if attribute nodeId is specified
		/// </summary>
		[XmlIgnore]
		public Boolean nodeIdSpecified;

		/// <summary>
		/// Starts true and is not written until readAccessSpecified is set.
		/// </summary>
		private Boolean m_readAccess= (Boolean) Convert.ChangeType("true", typeof(Boolean));
		/// <summary>
		/// A boolean that indicates if attribute readAccess is specified
		/// </summary>
		[XmlIgnore]
		public Boolean readAccessSpecified;

		/// <summary>
		/// Starts false and is not written until writeAccessSpecified is set.
		/// </summary>
		private Boolean m_writeAccess= (Boolean) Convert.ChangeType("false", typeof(Boolean));
		/// <summary>
		/// A boolean that indicates if attribute writeAccess is specified
		/// </summary>
		[XmlIgnore]
		public Boolean writeAccessSpecified;

		private System.UInt32 m_operationalPowerup;



		
		#endregion

		#region Constructors

		public OperationalPowerup()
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
				// Setting the value marks it specified, even when it is unchanged from the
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
		/// There is no Specified flag, so the value is always output, as 0 when unset. The range is
		/// 0 to 4294967295, and larger values fail to parse.
		/// </summary>
		[XmlAttribute("operationalPowerup", Namespace="x-schema:FdtFFDataTypesSchema.xml")]
		public System.UInt32 operationalPowerup
		{
			get
			{
				return m_operationalPowerup;
			}
			set
			{
				m_operationalPowerup = value;
			}
		}

		#endregion





	}
}
