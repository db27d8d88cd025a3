/*
 * Holds an unsigned sub-index attribute and an optional node id for XML serialization; the node id
 * is written only after it has been assigned.
 */
using System.Xml.Serialization;

namespace Fdt.Xml.FdtFFDataTypesSchema
{
	public class SubIndex : CommonServices.Xml.XmlSettingsBase
	{
		string m_nodeId;
		/// <summary>
		/// Element ID: Node ID of the element.
		/// </summary>
		[XmlIgnore]
		public bool nodeIdSpecified;
		/// <summary>
		/// No Specified flag, so subIndex is always written, as "0" when never set.
		/// </summary>
		uint m_subIndex = default(uint);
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
		[XmlAttribute("subIndex", Namespace="x-schema:FdtFFDataTypesSchema.xml")]
		public uint subIndex
		{
			get
			{
				return this.m_subIndex;
			}
			set
			{
				this.m_subIndex = value;
			}
		}
	}
}
