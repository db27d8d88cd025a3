/*
 * Names an event with a name attribute and an optional nodeId, both in the FDT data types
 * namespace.
 */
namespace Fdt.Xml.FdtFFFmsSchema
{
	using global::System.Xml.Serialization;

	public class EventName : CommonServices.Xml.XmlSettingsBase
	{
		[XmlIgnore]
		public bool nodeIdSpecified;

		private string m_nodeId;

		private string m_name;

		public EventName()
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
		
		/// <summary>
		/// Has no Specified flag, so only a null name keeps the attribute out.
		/// </summary>
		[XmlAttribute("name", Namespace = "x-schema:FDTDataTypesSchema.xml")]
		public string name
		{
			get
			{
				return m_name;
			}
			set
			{
				m_name = value;
			}
		}
	}
}
