/*
 * Pairs a Variable element with its EnumeratorEntries element under one node. Either child is
 * omitted from the XML while it is null, and nodeId is written only after its setter has run.
 */
namespace Fdt.Xml.FDTDataTypesSchema
{
	using global::System.Xml.Serialization;

	public class EnumeratorVariable : CommonServices.Xml.XmlSettingsBase
	{
		/// <summary>
		/// The nodeId setter raises this even when it assigns null.
		/// </summary>
		[XmlIgnore]
		public bool nodeIdSpecified;

		private Variable m_Variable;

		private EnumeratorEntries m_EnumeratorEntries;

		private string m_nodeId;

		public EnumeratorVariable()
		{
		}
		
		[XmlElement("Variable", typeof(Variable), Namespace="x-schema:FDTDataTypesSchema.xml")]
		public Variable Variable
		{
			get
			{
				return m_Variable;
			}
			set
			{
				m_Variable = value;
			}
		}
		
		[XmlElement("EnumeratorEntries", typeof(EnumeratorEntries), Namespace="x-schema:FDTDataTypesSchema.xml")]
		public EnumeratorEntries EnumeratorEntries
		{
			get
			{
				return m_EnumeratorEntries;
			}
			set
			{
				m_EnumeratorEntries = value;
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
