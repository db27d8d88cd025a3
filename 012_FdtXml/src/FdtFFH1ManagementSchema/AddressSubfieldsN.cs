/*
 * Carries a byte array as a hexBinary attribute together with nodeId and access flags. readAccess
 * defaults to true and writeAccess to false, but both reach the XML only after their setters raise
 * the Specified fields.
 */
namespace Fdt.Xml.FdtFFH1ManagementSchema
{
	using global::System.Xml.Serialization;

	public class AddressSubfieldsN : CommonServices.Xml.XmlSettingsBase
	{
		[XmlIgnore]
		public bool nodeIdSpecified;

		[XmlIgnore]
		public bool readAccessSpecified;

		[XmlIgnore]
		public bool writeAccessSpecified;

		private string m_nodeId;

		private byte[] m_addressSubfieldsN;

		private bool m_readAccess = global::System.Convert.ToBoolean("true");

		private bool m_writeAccess = global::System.Convert.ToBoolean("false");

		public AddressSubfieldsN()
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
		/// hexBinary writes each byte as two hex digits, so the bytes 0x1A and 0x02 become "1A02".
		/// A null array leaves the attribute out, and the array is stored by reference, not copied.
		/// </summary>
		[XmlAttribute("addressSubfieldsN", DataType = "hexBinary", Namespace = "x-schema:FdtFFH1ManagementSchema.xml")]
		public byte[] addressSubfieldsN
		{
			get
			{
				return m_addressSubfieldsN;
			}
			set
			{
				m_addressSubfieldsN = value;
			}
		}
	}
}
