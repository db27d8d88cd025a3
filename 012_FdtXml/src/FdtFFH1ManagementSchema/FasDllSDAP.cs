/*
 * Writes a ushort setting as an attribute with nodeId and access flags. The setting has no
 * Specified flag and is always emitted, as 0 when unset. readAccess and writeAccess default to
 * true and false but are emitted only after an assignment raises their flags.
 */
namespace Fdt.Xml.FdtFFH1ManagementSchema
{
	using global::System.Xml.Serialization;

	public class FasDllSDAP : CommonServices.Xml.XmlSettingsBase
	{
		[XmlIgnore]
		public bool nodeIdSpecified;

		/// <summary>
		/// The setter raises this even when it assigns the default true, which is how a caller
		/// forces readAccess into the output.
		/// </summary>
		[XmlIgnore]
		public bool readAccessSpecified;

		[XmlIgnore]
		public bool writeAccessSpecified;

		private string m_nodeId;

		private ushort m_fasDllSDAP;

		private bool m_readAccess = global::System.Convert.ToBoolean("true");

		private bool m_writeAccess = global::System.Convert.ToBoolean("false");

		public FasDllSDAP()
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
		
		[XmlAttribute("fasDllSDAP", Namespace = "x-schema:FdtFFH1ManagementSchema.xml")]
		public ushort fasDllSDAP
		{
			get
			{
				return m_fasDllSDAP;
			}
			set
			{
				m_fasDllSDAP = value;
			}
		}
	}
}
