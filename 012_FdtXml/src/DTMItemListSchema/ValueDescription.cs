/*
 * Pairs an optional PossibleEnumerations child element with a node id attribute for XML
 * serialization; the attribute is written only once its setter has run, which sets
 * nodeIdSpecified.
 */
using System.Xml.Serialization;

namespace Fdt.Xml.DTMItemListSchema
{
	public class ValueDescription : CommonServices.Xml.XmlSettingsBase
	{
		/// <summary>
		/// Starts as null, so no PossibleEnumerations element is written until one is assigned.
		/// </summary>
		PossibleEnumerations m_PossibleEnumerations;
		string m_nodeId;
		/// <summary>
		/// Element ID: Node ID of the element.
		/// </summary>
		[XmlIgnore]
		public bool nodeIdSpecified;
		[XmlElement("PossibleEnumerations", typeof(PossibleEnumerations), Namespace="x-schema:DTMItemListSchema.xml", IsNullable=false )]
		public PossibleEnumerations PossibleEnumerations
		{
			get
			{
				return this.m_PossibleEnumerations;
			}
			set
			{
				this.m_PossibleEnumerations = value;
			}
		}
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
	}
}
