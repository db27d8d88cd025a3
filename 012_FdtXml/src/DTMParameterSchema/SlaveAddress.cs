/*
 * Serializes a slave address as an attribute together with nodeId and access flags. readAccess
 * starts true and writeAccess false, but like nodeId they reach the XML only after their setters
 * raise the matching Specified fields. slaveAddress has no flag, so it is always written, as 0 if
 * never set.
 */
namespace Fdt.Xml.DTMParameterSchema
{
	using global::System.Xml.Serialization;

	public class SlaveAddress : CommonServices.Xml.XmlSettingsBase
	{
		[XmlIgnore]
		public bool nodeIdSpecified;

		[XmlIgnore]
		public bool readAccessSpecified;

		[XmlIgnore]
		public bool writeAccessSpecified;

		private string m_nodeId;

		private uint m_slaveAddress;

		/// <summary>
		/// Convert.ToBoolean parses the literal, so this default is true and the one below is
		/// false; they are in-memory defaults only.
		/// </summary>
		private bool m_readAccess = global::System.Convert.ToBoolean("true");

		private bool m_writeAccess = global::System.Convert.ToBoolean("false");

		public SlaveAddress()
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
		
		[XmlAttribute("slaveAddress", Namespace = "x-schema:DTMParameterSchema.xml")]
		public uint slaveAddress
		{
			get
			{
				return m_slaveAddress;
			}
			set
			{
				m_slaveAddress = value;
			}
		}
	}
}
