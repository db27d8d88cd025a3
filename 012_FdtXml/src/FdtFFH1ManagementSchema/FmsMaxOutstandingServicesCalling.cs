using System;
using System.Xml;
using System.Xml.Serialization;
using CommonServices.Xml;

namespace Fdt.Xml.FdtFFH1ManagementSchema
{
	/// <summary>
	/// Holds one unsigned 16-bit counter attribute, plus the nodeId, readAccess and writeAccess
	/// attributes, which are written only when their matching Specified flag is true.
	/// </summary>
	public class FmsMaxOutstandingServicesCalling: XmlSettingsBase
	{

		#region Members
		
		/// <summary>
		/// nodeIdSpecified follows the XmlSerializer "xxxSpecified" pattern. When it is false the
		/// nodeId attribute is left out on write, and on read the serializer sets it when the
		/// attribute is present.
		/// </summary>
		private string m_nodeId;
		/// <summary>
		/// A boolean that indicates if attribute nodeId is specified
		/// </summary>
		[XmlIgnore]
		public Boolean nodeIdSpecified;

		/// <summary>
		/// Defaults to true, but stays out of the output until readAccessSpecified is set. A
		/// document without the attribute therefore reads back as true.
		/// </summary>
		private Boolean m_readAccess= (Boolean) Convert.ChangeType("true", typeof(Boolean));
		/// <summary>
		/// A boolean that indicates if attribute readAccess is specified
		/// </summary>
		[XmlIgnore]
		public Boolean readAccessSpecified;

		/// <summary>
		/// Defaults to false and is written only once writeAccessSpecified is true.
		/// </summary>
		private Boolean m_writeAccess= (Boolean) Convert.ChangeType("false", typeof(Boolean));
		/// <summary>
		/// A boolean that indicates if attribute writeAccess is specified
		/// </summary>
		[XmlIgnore]
		public Boolean writeAccessSpecified;

		private System.UInt16 m_fmsMaxOutstandingServicesCalling;



		
		#endregion

		#region Constructors

		public FmsMaxOutstandingServicesCalling()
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
				// Any assignment marks the attribute as present, even null. Clear nodeIdSpecified
				// afterwards to drop it from the output.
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
				// Assigning the default value true still forces the attribute into the output.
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
		/// There is no Specified flag, so this attribute is always written, as 0 when never set.
		/// Reading a value outside 0 to 65535 makes deserialization fail.
		/// </summary>
		[XmlAttribute("fmsMaxOutstandingServicesCalling", Namespace="x-schema:FdtFFH1ManagementSchema.xml")]
		public System.UInt16 fmsMaxOutstandingServicesCalling
		{
			get
			{
				return m_fmsMaxOutstandingServicesCalling;
			}
			set
			{
				m_fmsMaxOutstandingServicesCalling = value;
			}
		}

		#endregion





	}
}
