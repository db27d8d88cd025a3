/*
 * Serializes a boolean state as an attribute together with nodeId and access flags. The state
 * defaults to true and always appears in the output. readAccess and writeAccess default to true
 * and false and appear only after their setters raise the matching Specified fields.
 */
namespace Fdt.Xml.FdtFFH1ManagementSchema
{
	using global::System.Xml.Serialization;

	public class FasLocallyGeneratedLastAborted : CommonServices.Xml.XmlSettingsBase
	{
		[XmlIgnore]
		public bool nodeIdSpecified;

		[XmlIgnore]
		public bool readAccessSpecified;

		/// <summary>
		/// While false, writeAccess is omitted, so a reader sees no attribute rather than a false
		/// value.
		/// </summary>
		[XmlIgnore]
		public bool writeAccessSpecified;

		private string m_nodeId;

		private bool m_readAccess = global::System.Convert.ToBoolean("true");

		private bool m_writeAccess = global::System.Convert.ToBoolean("false");

		private bool m_fasLocallyGeneratedLastAborted = global::System.Convert.ToBoolean("true");

		public FasLocallyGeneratedLastAborted()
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
		
		/// <summary>
		/// If the incoming XML lacks this attribute, it keeps the constructor's true rather than
		/// becoming false.
		/// </summary>
		[XmlAttribute("fasLocallyGeneratedLastAborted", Namespace = "x-schema:FdtFFH1ManagementSchema.xml")]
		public bool fasLocallyGeneratedLastAborted
		{
			get
			{
				return m_fasLocallyGeneratedLastAborted;
			}
			set
			{
				m_fasLocallyGeneratedLastAborted = value;
			}
		}
	}
}
