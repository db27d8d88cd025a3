/*
 * Response carrying a node id and a communication reference as XML attributes, each in a different
 * schema namespace.
 */
using System.Xml.Serialization;

namespace Fdt.Xml.FdtFFH1CommunicationSchema
{
	public class ConnectResponse : CommonServices.Xml.XmlSettingsBase
	{
		string m_nodeId;
		/// <summary>
		/// Element ID: Node ID of the element.
		/// </summary>
		[XmlIgnore]
		public bool nodeIdSpecified;
		/// <summary>
		/// Starts null, so the communicationReference attribute is omitted until a value is
		/// assigned; unlike nodeId it has no Specified flag.
		/// </summary>
		string m_communicationReference = default(string);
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
		[XmlAttribute("communicationReference", Namespace="x-schema:FdtFFDataTypesSchema.xml")]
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
