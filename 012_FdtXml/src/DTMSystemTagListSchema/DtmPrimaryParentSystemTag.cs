/*
 * Maps an element naming a primary parent by system tag: a nodeId attribute, written only while
 * nodeIdSpecified is true, and a systemTag attribute from the system tag list namespace, written
 * whenever it is non-null.
 */
using System.Xml.Serialization;

namespace Fdt.Xml.DTMSystemTagListSchema {
	public class DtmPrimaryParentSystemTag : CommonServices.Xml.XmlSettingsBase {
		
		private string m_nodeId;
		
		[XmlIgnore]
		public bool nodeIdSpecified;
		
		private string m_systemTag;

		public DtmPrimaryParentSystemTag()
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

		[XmlAttribute("systemTag", Namespace="x-schema:DTMSystemTagListSchema.xml")]
		public string systemTag {
			get {
				return m_systemTag;
			}
			set {
				m_systemTag = value;
			}
		}

	}
}
