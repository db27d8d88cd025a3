using System;
using System.Xml;
using System.Xml.Serialization;
using CommonServices.Xml;

namespace Fdt.Xml.FdtFFH1ManagementSchema
{
	/// <summary>
	/// Same shape as the other counter types: a 16-bit value that is always serialized, and nodeId,
	/// readAccess and writeAccess attributes that are gated by their Specified flags.
	/// </summary>
	public class DllNumOfRcvrQuFullDlDataFailures: XmlSettingsBase
	{

		#region Members
		
		private string m_nodeId;
		/// <summary>
		/// A boolean that indicates if attribute nodeId is specified
		/// </summary>
		[XmlIgnore]
		public Boolean nodeIdSpecified;

		/// <summary>
		/// A default of true applies only in memory and on read when the attribute is absent. It is
		/// not written unless readAccessSpecified is true.
		/// </summary>
		private Boolean m_readAccess= (Boolean) Convert.ChangeType("true", typeof(Boolean));
		/// <summary>
		/// A boolean that indicates if attribute readAccess is specified
		/// </summary>
		[XmlIgnore]
		public Boolean readAccessSpecified;

		/// <summary>
		/// A default of false is written only once writeAccessSpecified is true.
		/// </summary>
		private Boolean m_writeAccess= (Boolean) Convert.ChangeType("false", typeof(Boolean));
		/// <summary>
		/// A boolean that indicates if attribute writeAccess is specified
		/// </summary>
		[XmlIgnore]
		public Boolean writeAccessSpecified;

		private System.UInt16 m_dllNumOfRcvrQuFullDlDataFailures;



		
		#endregion

		#region Constructors

		public DllNumOfRcvrQuFullDlDataFailures()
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
				// Assignment always sets the flag, so a null value still counts as specified.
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
		/// There is no Specified flag, so this is written even when it is 0. Values above 65535 in
		/// a document fail to parse.
		/// </summary>
		[XmlAttribute("dllNumOfRcvrQuFullDlDataFailures", Namespace="x-schema:FdtFFH1ManagementSchema.xml")]
		public System.UInt16 dllNumOfRcvrQuFullDlDataFailures
		{
			get
			{
				return m_dllNumOfRcvrQuFullDlDataFailures;
			}
			set
			{
				m_dllNumOfRcvrQuFullDlDataFailures = value;
			}
		}

		#endregion





	}
}
