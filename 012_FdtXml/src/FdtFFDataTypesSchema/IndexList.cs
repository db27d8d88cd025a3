/*
 * Holds a list of Index entries, written as repeated Index child elements, and a listCount
 * attribute kept as text.
 */
namespace Fdt.Xml.FdtFFDataTypesSchema
{
	using global::System.Xml.Serialization;
	using global::System.Collections;

	public class IndexList : CommonServices.Xml.XmlSettingsBase
	{
		[XmlIgnore]
		public bool nodeIdSpecified;

		private string m_nodeId;

		/// <summary>
		/// Independent of the Index list: nothing here counts the entries or checks that the two
		/// agree.
		/// </summary>
		private string m_listCount;

		/// <summary>
		/// Starts empty so entries can be added directly; each item is expected to be an Index
		/// object, the one type declared for this element.
		/// </summary>
		private ArrayList m_Index = new ArrayList();

		public IndexList()
		{
		}
		
		[XmlElement("Index", typeof(Index), Namespace="x-schema:FdtFFDataTypesSchema.xml")]
		public ArrayList Index
		{
			get
			{
				return m_Index;
			}
			set
			{
				m_Index = value;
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
		
		[XmlAttribute("listCount", Namespace = "x-schema:FdtFFDataTypesSchema.xml")]
		public string listCount
		{
			get
			{
				return m_listCount;
			}
			set
			{
				m_listCount = value;
			}
		}
	}
}
