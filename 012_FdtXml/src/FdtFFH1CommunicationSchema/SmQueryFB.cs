using System.Xml.Serialization;

namespace Fdt.Xml.FdtFFH1CommunicationSchema
{
	/// <summary>
	/// Names a device by tag and an optional elementID; nodeId and elementID are written only once
	/// their setters have run.
	/// </summary>
	public class SmQueryFB : CommonServices.Xml.XmlSettingsBase
	{
		string m_nodeId;
		/// <summary>
		/// Element ID: Node ID of the element.
		/// </summary>
		[XmlIgnore]
		public bool nodeIdSpecified;
		/// <summary>
		/// tag has no Specified flag; when it is null the serializer writes no attribute at all.
		/// </summary>
		string m_tag;
		/// <summary>
		/// elementID defaults to 0 and is written only after its setter has run, so 0 set on
		/// purpose can still be told apart from unset.
		/// </summary>
		uint m_elementID = default(uint);
		[XmlIgnore]
		public bool elementIDSpecified;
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
		/// <summary>
		/// FF Tag (maximum 16 characters)
		/// </summary>
		/// <extendedInformationDescription>At the request of the host, an H1 device sends a CONN.REQUEST_PDU
		/// to the H1 card and receives a CONN.RESPONSE_PDU.</extendedInformationDescription>
		[XmlAttribute("tag", Namespace="x-schema:FDTDataTypesSchema.xml")]
		public string tag
		{
			get
			{
				return this.m_tag;
			}
			set
			{
				this.m_tag = value;
			}
		}
		[XmlAttribute("elementID", Namespace="x-schema:FdtFFH1CommunicationSchema.xml")]
		public uint elementID
		{
			get
			{
				return this.m_elementID;
			}
			set
			{
				this.m_elementID = value;
				// Once set there is no way back to unset here except clearing elementIDSpecified
				// by hand.
				elementIDSpecified= true;
			}
		}
	}
}
