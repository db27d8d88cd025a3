/*
 * Serializes one boolean setting as an attribute alongside nodeId and read and write access flags.
 * The setting starts true and has no Specified flag, so it is always written and a new instance
 * emits true. The access flags start true and false but are written only once their setters have
 * raised the Specified fields.
 */
namespace Fdt.Xml.FdtFFH1ManagementSchema
{
	using global::System.Xml.Serialization;

	public class FasDllResidualActivitySupported : CommonServices.Xml.XmlSettingsBase
	{
		[XmlIgnore]
		public bool nodeIdSpecified;

		[XmlIgnore]
		public bool readAccessSpecified;

		[XmlIgnore]
		public bool writeAccessSpecified;

		private string m_nodeId;

		private bool m_readAccess = global::System.Convert.ToBoolean("true");

		private bool m_writeAccess = global::System.Convert.ToBoolean("false");

		/// <summary>
		/// Parsed from the literal at construction; reading XML replaces it only when the attribute
		/// is present, otherwise it stays true.
		/// </summary>
		private bool m_fasDllResidualActivitySupported = global::System.Convert.ToBoolean("true");

		public FasDllResidualActivitySupported()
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
		
		[XmlAttribute("fasDllResidualActivitySupported", Namespace = "x-schema:FdtFFH1ManagementSchema.xml")]
		public bool fasDllResidualActivitySupported
		{
			get
			{
				return m_fasDllResidualActivitySupported;
			}
			set
			{
				m_fasDllResidualActivitySupported = value;
			}
		}
	}
}
