/*
 * Maps a container of repeated Alarm elements plus a flagged nodeId attribute.
 */
using System.Collections;
using System.Xml.Serialization;

namespace Fdt.Xml.FDTDataTypesSchema {
	public class Alarms : CommonServices.Xml.XmlSettingsBase {
		
		private string m_nodeId;
		
		[XmlIgnore]
		public bool nodeIdSpecified;
		
		private ArrayList m_Alarm = new ArrayList();

		public Alarms()
		{
		}

		/// <summary>
		/// Items serialize as Alarm elements directly under this element, with no wrapper; the list
		/// starts empty, and on reading each Alarm found is added to it.
		/// </summary>
		[XmlElement("Alarm", typeof(Fdt.Xml.FDTDataTypesSchema.Alarm), Namespace="x-schema:FDTDataTypesSchema.xml")]
		public ArrayList Alarm {
			get {
				return m_Alarm;
			}
			set {
				m_Alarm = value;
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
