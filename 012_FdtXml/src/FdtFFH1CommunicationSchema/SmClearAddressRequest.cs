/*
 * Maps an SM clear address request using attributes only, mixing the FDT and FF data types
 * namespaces.
 */
using System.Xml.Serialization;

namespace Fdt.Xml.FdtFFH1CommunicationSchema {
	public class SmClearAddressRequest : CommonServices.Xml.XmlSettingsBase {
		
		private string m_nodeId;
		
		[XmlIgnore]
		public bool nodeIdSpecified;
		
		private string m_communicationReference;
		
		private string m_tag;
		
		private ushort m_fftypes_nodeId;
		
		private string m_devID;

		public SmClearAddressRequest()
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

		[XmlAttribute("communicationReference", Namespace="x-schema:FdtFFDataTypesSchema.xml")]
		public string communicationReference {
			get {
				return m_communicationReference;
			}
			set {
				m_communicationReference = value;
			}
		}
		
		/// <summary>
		/// tag is qualified with the FDT data types namespace, whereas communicationReference and
		/// devID use the FF one.
		/// </summary>
		[XmlAttribute("tag", Namespace="x-schema:FDTDataTypesSchema.xml")]
		public string tag {
			get {
				return m_tag;
			}
			set {
				m_tag = value;
			}
		}

		/// <summary>
		/// This attribute and nodeId above share the local name nodeId and are told apart only by
		/// namespace. This one is the FF value, a ushort that is always written and is 0 when
		/// unset, while the other is a flagged string.
		/// </summary>
		[XmlAttribute("nodeId", Namespace="x-schema:FdtFFDataTypesSchema.xml")]
		public ushort fftypes_nodeId {
			get {
				return m_fftypes_nodeId;
			}
			set {
				m_fftypes_nodeId = value;
			}
		}
		
		[XmlAttribute("devID", Namespace="x-schema:FdtFFDataTypesSchema.xml")]
		public string devID {
			get {
				return m_devID;
			}
			set {
				m_devID = value;
			}
		}

	}
}
