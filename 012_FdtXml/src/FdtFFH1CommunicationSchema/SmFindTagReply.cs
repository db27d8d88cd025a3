/*
 * Models a find-tag reply with two data link addresses and three reply parts for physical device,
 * VFD and function block. It also has attributes for a communication reference and two node ids.
 * Each child element is written only when its property is non-null. The two nodeId attributes are
 * distinct in XML because their namespaces differ: one is a string in the FDT data types namespace
 * and the other a ushort in the FF data types namespace.
 */
namespace Fdt.Xml.FdtFFH1CommunicationSchema
{
	using global::System.Xml.Serialization;

	public class SmFindTagReply : CommonServices.Xml.XmlSettingsBase
	{
		[XmlIgnore]
		public bool nodeIdSpecified;

		private Fdt.Xml.FdtFFDataTypesSchema.DataLinkAddress m_DataLinkAddress;

		/// <summary>
		/// Bound to an element named DataLinkAddress_1 of the same type, which keeps the second
		/// address separate from the first in the XML.
		/// </summary>
		private Fdt.Xml.FdtFFDataTypesSchema.DataLinkAddress m_DataLinkAddress_1;

		private SmReplyPhysicalDevice m_SmReplyPhysicalDevice;

		private SmReplyVFD m_SmReplyVFD;

		private SmReplyFB m_SmReplyFB;

		private string m_nodeId;

		private string m_communicationReference;

		private ushort m_fftypes_nodeId;

		public SmFindTagReply()
		{
		}
		
		[XmlElement("DataLinkAddress", typeof(Fdt.Xml.FdtFFDataTypesSchema.DataLinkAddress), Namespace="x-schema:FdtFFDataTypesSchema.xml")]
		public Fdt.Xml.FdtFFDataTypesSchema.DataLinkAddress DataLinkAddress
		{
			get
			{
				return m_DataLinkAddress;
			}
			set
			{
				m_DataLinkAddress = value;
			}
		}
		
		[XmlElement("DataLinkAddress_1", typeof(Fdt.Xml.FdtFFDataTypesSchema.DataLinkAddress), Namespace="x-schema:FdtFFDataTypesSchema.xml")]
		public Fdt.Xml.FdtFFDataTypesSchema.DataLinkAddress DataLinkAddress_1
		{
			get
			{
				return m_DataLinkAddress_1;
			}
			set
			{
				m_DataLinkAddress_1 = value;
			}
		}
		
		[XmlElement("SmReplyPhysicalDevice", typeof(SmReplyPhysicalDevice), Namespace="x-schema:FdtFFH1CommunicationSchema.xml")]
		public SmReplyPhysicalDevice SmReplyPhysicalDevice
		{
			get
			{
				return m_SmReplyPhysicalDevice;
			}
			set
			{
				m_SmReplyPhysicalDevice = value;
			}
		}
		
		[XmlElement("SmReplyVFD", typeof(SmReplyVFD), Namespace="x-schema:FdtFFH1CommunicationSchema.xml")]
		public SmReplyVFD SmReplyVFD
		{
			get
			{
				return m_SmReplyVFD;
			}
			set
			{
				m_SmReplyVFD = value;
			}
		}
		
		[XmlElement("SmReplyFB", typeof(SmReplyFB), Namespace="x-schema:FdtFFH1CommunicationSchema.xml")]
		public SmReplyFB SmReplyFB
		{
			get
			{
				return m_SmReplyFB;
			}
			set
			{
				m_SmReplyFB = value;
			}
		}
		
		/// <summary>
		/// This nodeId is optional and text-valued, and it is written only after the setter raises
		/// nodeIdSpecified.
		/// </summary>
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
		
		[XmlAttribute("communicationReference", Namespace = "x-schema:FdtFFDataTypesSchema.xml")]
		public string communicationReference
		{
			get
			{
				return m_communicationReference;
			}
			set
			{
				m_communicationReference = value;
			}
		}
		
		/// <summary>
		/// Differs from nodeId above only by namespace and type. It has no Specified flag, so it is
		/// always written, as 0 when unset, within 0 to 65535.
		/// </summary>
		[XmlAttribute("nodeId", Namespace = "x-schema:FdtFFDataTypesSchema.xml")]
		public ushort fftypes_nodeId
		{
			get
			{
				return m_fftypes_nodeId;
			}
			set
			{
				m_fftypes_nodeId = value;
			}
		}
	}
}
