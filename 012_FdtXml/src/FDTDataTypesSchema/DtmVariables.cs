/*
 * Models a recursive variable group with name, nodeId and descriptor attributes plus two flat
 * lists: nested DtmVariables groups and DtmVariable entries. The lists use XmlElement rather than
 * XmlArray, so their items appear as repeated child elements with no wrapper element. Only nodeId
 * and descriptor carry Specified flags.
 */
namespace Fdt.Xml.FDTDataTypesSchema
{
	using global::System.Xml.Serialization;
	using global::System.Collections;

	public class DtmVariables : CommonServices.Xml.XmlSettingsBase
	{
		[XmlIgnore]
		public bool nodeIdSpecified;

		[XmlIgnore]
		public bool descriptorSpecified;

		private string m_nodeId;

		private string m_name;

		private string m_descriptor;

		/// <summary>
		/// Both lists start empty rather than null, so a new group serializes with no children and
		/// callers can Add without a null check. The setters can still replace a list with null.
		/// </summary>
		private ArrayList m_DtmVariables = new ArrayList();

		private ArrayList m_DtmVariable = new ArrayList();

		public DtmVariables()
		{
		}
		
		/// <summary>
		/// Each item is expected to be a DtmVariables instance, the one type declared for this
		/// element name.
		/// </summary>
		[XmlElement("DtmVariables", typeof(Fdt.Xml.FDTDataTypesSchema.DtmVariables), Namespace="x-schema:FDTDataTypesSchema.xml")]
		public ArrayList DtmVariablesS
		{
			get
			{
				return m_DtmVariables;
			}
			set
			{
				m_DtmVariables = value;
			}
		}
		
		[XmlElement("DtmVariable", typeof(Fdt.Xml.FDTDataTypesSchema.DtmVariable), Namespace="x-schema:FDTDataTypesSchema.xml")]
		public ArrayList DtmVariable
		{
			get
			{
				return m_DtmVariable;
			}
			set
			{
				m_DtmVariable = value;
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
		
		[XmlAttribute("descriptor", Namespace = "x-schema:FDTDataTypesSchema.xml")]
		public string descriptor
		{
			get
			{
				return m_descriptor;
			}
			set
			{
				m_descriptor = value;
				descriptorSpecified = true;
			}
		}
	}
}
