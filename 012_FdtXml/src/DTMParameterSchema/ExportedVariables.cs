/*
 * Wraps a single DtmVariables element with an optional nodeId attribute, so a whole variable tree
 * is written and read as one node.
 */
namespace Fdt.Xml.DTMParameterSchema
{
	using global::System.Xml.Serialization;

	public class ExportedVariables : CommonServices.Xml.XmlSettingsBase
	{
		/// <summary>
		/// The nodeId setter raises this; while it is false the serializer leaves nodeId out.
		/// </summary>
		[XmlIgnore]
		public bool nodeIdSpecified;

		private Fdt.Xml.FDTDataTypesSchema.DtmVariables m_DtmVariables;

		private string m_nodeId;

		public ExportedVariables()
		{
		}
		
		/// <summary>
		/// A null value here means no DtmVariables child element is written.
		/// </summary>
		[XmlElement("DtmVariables", typeof(Fdt.Xml.FDTDataTypesSchema.DtmVariables), Namespace="x-schema:FDTDataTypesSchema.xml")]
		public Fdt.Xml.FDTDataTypesSchema.DtmVariables DtmVariables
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
