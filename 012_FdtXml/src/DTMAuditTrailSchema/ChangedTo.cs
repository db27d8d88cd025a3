/*
 * Maps an element holding an optional AuditTrailVariable child and a nodeId attribute for
 * XmlSerializer.
 */
using System.Xml.Serialization;

namespace Fdt.Xml.DTMAuditTrailSchema {
	public class ChangedTo : CommonServices.Xml.XmlSettingsBase {
		
		private AuditTrailVariable m_AuditTrailVariable;
		
		private string m_nodeId;
		
		/// <summary>
		/// XmlSerializer writes nodeId only while this is true; the setter raises it, so any
		/// assignment marks the attribute present.
		/// </summary>
		[XmlIgnore]
		public bool nodeIdSpecified;

		public ChangedTo()
		{
		}

		[XmlElement("AuditTrailVariable", typeof(Fdt.Xml.DTMAuditTrailSchema.AuditTrailVariable), Namespace="x-schema:DTMAuditTrailSchema.xml")]
		public Fdt.Xml.DTMAuditTrailSchema.AuditTrailVariable AuditTrailVariable {
			get {
				return m_AuditTrailVariable;
			}
			set {
				m_AuditTrailVariable = value;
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

	}
}
