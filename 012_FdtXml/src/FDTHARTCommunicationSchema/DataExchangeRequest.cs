/*
 * Models a HART command request for XML serialization: an optional CommunicationData child holding
 * the payload, plus node id, command number and communication reference attributes. The node id
 * sits in the data-types schema namespace, while the other two attributes use the HART
 * communication namespace.
 */
using System.Xml.Serialization;

namespace Fdt.Xml.FDTHARTCommunicationSchema
{
	/// <summary>
	/// The CommandRequest uses the generic CommunicationData.
	/// </summary>
	public class DataExchangeRequest : CommonServices.Xml.XmlSettingsBase
	{
		private Fdt.Xml.FDTDataTypesSchema.CommunicationData m_CommunicationData= null;
		string m_nodeId;
		/// <summary>
		/// Element ID: Node ID of the element.
		/// </summary>
		[XmlIgnore]
		public bool nodeIdSpecified;
		/// <summary>
		/// ushort limits the command number to 0 through 65535; with no Specified flag it is always
		/// written, so an unset request carries commandNumber="0".
		/// </summary>
		ushort m_commandNumber = default(ushort);
		/// <summary>
		/// Null by default, in which case the attribute is omitted from the XML.
		/// </summary>
		string m_communicationReference;
		[XmlElement("CommunicationData", typeof(Fdt.Xml.FDTDataTypesSchema.CommunicationData), Namespace="x-schema:FDTDataTypesSchema.xml", IsNullable=false )]
		public Fdt.Xml.FDTDataTypesSchema.CommunicationData CommunicationData
		{
			get
			{
				return this.m_CommunicationData;
			}
			set
			{
				this.m_CommunicationData = value;
			}
		}
		/// <summary>
		/// Element ID: Node ID of the element.
		/// </summary>
		[XmlAttribute("nodeId", Namespace="x-schema:FDTDataTypesSchema.xml")]
		public string nodeId
		{
			get
			{
				return this.m_nodeId;
			}
			set
			{
				this.m_nodeId = value;
				nodeIdSpecified = true;
			}
		}
		[XmlAttribute("commandNumber", Namespace="x-schema:FDTHARTCommunicationSchema.xml")]
		public ushort commandNumber
		{
			get
			{
				return this.m_commandNumber;
			}
			set
			{
				this.m_commandNumber = value;
			}
		}
		[XmlAttribute("communicationReference", Namespace="x-schema:FDTHARTCommunicationSchema.xml")]
		public string communicationReference
		{
			get
			{
				return this.m_communicationReference;
			}
			set
			{
				this.m_communicationReference = value;
			}
		}
	}
}
