/*
 * Carries an item's error report for XML serialization: an optional error description element, an
 * optional communication error element from the data-types schema, and a node id attribute whose
 * Specified flag tracks whether it was set.
 */
using System.Xml.Serialization;

namespace Fdt.Xml.DTMItemListSchema
{
	public class ItemError : CommonServices.Xml.XmlSettingsBase
	{
		private ItemErrorDescription m_ItemErrorDescription= null;
		private Fdt.Xml.FDTDataTypesSchema.CommunicationError m_CommunicationError= null;
		string m_nodeId;
		/// <summary>
		/// Element ID: Node ID of the element.
		/// </summary>
		[XmlIgnore]
		public bool nodeIdSpecified;
		/// <summary>
		/// With IsNullable=false a null property is omitted rather than written as a nil element;
		/// either child, both or neither may appear.
		/// </summary>
		[XmlElement("ItemErrorDescription", typeof(ItemErrorDescription), Namespace="x-schema:DTMItemListSchema.xml", IsNullable=false )]
		public ItemErrorDescription ItemErrorDescription
		{
			get
			{
				return this.m_ItemErrorDescription;
			}
			set
			{
				this.m_ItemErrorDescription = value;
			}
		}
		[XmlElement("CommunicationError", typeof(Fdt.Xml.FDTDataTypesSchema.CommunicationError), Namespace="x-schema:FDTDataTypesSchema.xml", IsNullable=false )]
		public Fdt.Xml.FDTDataTypesSchema.CommunicationError CommunicationError
		{
			get
			{
				return this.m_CommunicationError;
			}
			set
			{
				this.m_CommunicationError = value;
			}
		}
		/// <summary>
		/// Element ID: Node ID of the element.
		/// </summary>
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
