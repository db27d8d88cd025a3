/*
 * Serializes a ushort count as an attribute along with nodeId and read and write access flags. The
 * count has no Specified flag and is always written, as 0 when unset, within 0 to 65535. The
 * access flags default to true and false and are written only after their setters raise the
 * Specified fields, so a fresh instance emits only the count.
 */
namespace Fdt.Xml.FdtFFH1ManagementSchema
{
	using global::System.Xml.Serialization;

	public class FmsMaxOutstandingServicesCalled : CommonServices.Xml.XmlSettingsBase
	{
		[XmlIgnore]
		public bool nodeIdSpecified;

		[XmlIgnore]
		public bool readAccessSpecified;

		[XmlIgnore]
		public bool writeAccessSpecified;

		private string m_nodeId;

		private ushort m_fmsMaxOutstandingServicesCalled;

		/// <summary>
		/// Convert.ToBoolean on the literal yields true here and false on the next field; these
		/// defaults affect only the in-memory values, not what is written.
		/// </summary>
		private bool m_readAccess = global::System.Convert.ToBoolean("true");

		private bool m_writeAccess = global::System.Convert.ToBoolean("false");

		public FmsMaxOutstandingServicesCalled()
		{
		}
		
		[XmlAttribute("nodeId", Namespace = "x-schema:FDTDataTypesSchema.xml")]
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
		
		[XmlAttribute("readAccess", Namespace = "x-schema:FDTDataTypesSchema.xml")]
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
		
		[XmlAttribute("writeAccess", Namespace = "x-schema:FDTDataTypesSchema.xml")]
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
		
		[XmlAttribute("fmsMaxOutstandingServicesCalled", Namespace = "x-schema:FdtFFH1ManagementSchema.xml")]
		public ushort fmsMaxOutstandingServicesCalled
		{
			get
			{
				return m_fmsMaxOutstandingServicesCalled;
			}
			set
			{
				m_fmsMaxOutstandingServicesCalled = value;
			}
		}
	}
}
