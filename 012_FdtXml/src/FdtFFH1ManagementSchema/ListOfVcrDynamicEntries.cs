/*
 * Maps a list of VcrDynamicEntry elements, written one after another with no wrapper, plus a
 * flagged nodeId and a listCount attribute.
 */
using System.Collections;
using System.Xml.Serialization;

namespace Fdt.Xml.FdtFFH1ManagementSchema {
	public class ListOfVcrDynamicEntries : CommonServices.Xml.XmlSettingsBase {
		
		/// <summary>
		/// Starts empty, and reading appends each VcrDynamicEntry element found.
		/// </summary>
		private System.Collections.ArrayList m_VcrDynamicEntry = new System.Collections.ArrayList();

		private string m_nodeId;
		
		[XmlIgnore]
		public bool nodeIdSpecified;
		
		private string m_listCount;

		public ListOfVcrDynamicEntries()
		{
		}

		[XmlElement("VcrDynamicEntry", typeof(Fdt.Xml.FdtFFH1ManagementSchema.VcrDynamicEntry), Namespace="x-schema:FdtFFH1ManagementSchema.xml")]
		public ArrayList VcrDynamicEntry {
			get {
				return m_VcrDynamicEntry;
			}
			set {
				m_VcrDynamicEntry = value;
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
		/// Held as a string and set independently; nothing here derives it from the number of items
		/// in VcrDynamicEntry.
		/// </summary>
		[XmlAttribute("listCount", Namespace="x-schema:FdtFFDataTypesSchema.xml")]
		public string listCount {
			get {
				return m_listCount;
			}
			set {
				m_listCount = value;
			}
		}

	}
}
