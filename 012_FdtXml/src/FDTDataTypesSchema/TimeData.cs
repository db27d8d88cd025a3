/*
 * Carries a time value as a plain string attribute beside an optional nodeId; the value is not
 * parsed or format-checked.
 */
namespace Fdt.Xml.FDTDataTypesSchema
{
	using global::System.Xml.Serialization;

	public class TimeData : CommonServices.Xml.XmlSettingsBase
	{
		[XmlIgnore]
		public bool nodeIdSpecified;

		private string m_nodeId;

		private string m_time;

		public TimeData()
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
		/// Stored as text exactly as given, and a null value leaves the attribute out.
		/// </summary>
		[XmlAttribute("time", Namespace = "x-schema:FDTDataTypesSchema.xml")]
		public string time
		{
			get
			{
				return m_time;
			}
			set
			{
				m_time = value;
			}
		}
	}
}
