/*
 * Maps an FMS read response: an optional CommunicationData child element from the FDT data types
 * schema, alongside a flagged nodeId attribute and a communicationReference attribute from the FF
 * data types schema.
 */
using System.Xml.Serialization;

namespace Fdt.Xml.FdtFFFmsSchema {
	public class FmsReadResponse : CommonServices.Xml.XmlSettingsBase {
		
		private Fdt.Xml.FDTDataTypesSchema.CommunicationData m_CommunicationData;
		
		private string m_nodeId;
		
		/// <summary>
		/// Set by the nodeId setter; clearing it after an assignment suppresses the attribute while
		/// keeping the value.
		/// </summary>
		[XmlIgnore]
		public bool nodeIdSpecified;
		
		private string m_communicationReference;

		public FmsReadResponse()
		{
		}

		[XmlElement("CommunicationData", typeof(Fdt.Xml.FDTDataTypesSchema.CommunicationData), Namespace="x-schema:FDTDataTypesSchema.xml")]
		public Fdt.Xml.FDTDataTypesSchema.CommunicationData CommunicationData {
			get {
				return m_CommunicationData;
			}
			set {
				m_CommunicationData = value;
			}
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

		/// <summary>
		/// Has no Specified flag: written whenever it is non-null, omitted while null.
		/// </summary>
		[XmlAttribute("communicationReference", Namespace="x-schema:FdtFFDataTypesSchema.xml")]
		public string communicationReference {
			get {
				return m_communicationReference;
			}
			set {
				m_communicationReference = value;
			}
		}

	}
}
