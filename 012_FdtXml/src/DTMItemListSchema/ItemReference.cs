/*
 * Maps an item reference element with two optional attributes, nodeId and idref, both in the FDT
 * data types namespace; each is written only while its Specified flag is true, which its setter
 * turns on.
 */
using System.Xml.Serialization;

namespace Fdt.Xml.DTMItemListSchema {
	public class ItemReference : CommonServices.Xml.XmlSettingsBase {
		
		private string m_nodeId;
		
		[XmlIgnore]
		public bool nodeIdSpecified;
		
		private string m_idref;
		
		[XmlIgnore]
		public bool idrefSpecified;

		public ItemReference()
		{
		}

		[XmlAttribute("nodeId", Namespace="x-schema:FDTDataTypesSchema.xml")]
		public string nodeId {
			get {
				return m_nodeId;
			}
			set {
				m_nodeId = value;
				nodeIdSpecified = true;
			}
		}

		[XmlAttribute("idref", Namespace="x-schema:FDTDataTypesSchema.xml")]
		public string idref {
			get {
				return m_idref;
			}
			set {
				m_idref = value;
				idrefSpecified = true;
			}
		}

	}
}
