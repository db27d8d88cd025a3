/*
 * Groups a schedule's Version element and its ListOfFbStartEntries element under one node with an
 * optional nodeId attribute.
 */
namespace Fdt.Xml.FdtFFH1ManagementSchema
{
	using global::System.Xml.Serialization;

	public class FbSchedule : CommonServices.Xml.XmlSettingsBase
	{
		[XmlIgnore]
		public bool nodeIdSpecified;

		/// <summary>
		/// Both child references stay null until assigned and are left out of the XML while null.
		/// </summary>
		private Version m_Version;

		private ListOfFbStartEntries m_ListOfFbStartEntries;

		private string m_nodeId;

		public FbSchedule()
		{
		}
		
		[XmlElement("Version", typeof(Version), Namespace="x-schema:FdtFFH1ManagementSchema.xml")]
		public Version Version
		{
			get
			{
				return m_Version;
			}
			set
			{
				m_Version = value;
			}
		}
		
		[XmlElement("ListOfFbStartEntries", typeof(ListOfFbStartEntries), Namespace="x-schema:FdtFFH1ManagementSchema.xml")]
		public ListOfFbStartEntries ListOfFbStartEntries
		{
			get
			{
				return m_ListOfFbStartEntries;
			}
			set
			{
				m_ListOfFbStartEntries = value;
			}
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
	}
}
