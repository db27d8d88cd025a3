/*
 * Maps a function's status element for XmlSerializer: a flagged nodeId attribute and five boolean
 * attributes. The five booleans have no Specified flags, so every serialization writes all of
 * them, and each starts true when it is not set or is absent on reading.
 */
using System;
using System.Xml.Serialization;

namespace Fdt.Xml.DTMFunctionsSchema {
	public class Status : CommonServices.Xml.XmlSettingsBase {
		
		private string m_nodeId;
		
		[XmlIgnore]
		public bool nodeIdSpecified;
		
		/// <summary>
		/// Convert.ChangeType parses this string to true, the same default used for checked,
		/// enabled, hidden and separator.
		/// </summary>
		private bool m_toggle = (bool) Convert.ChangeType("true", typeof (bool));
		
		private bool m_checked = (bool) Convert.ChangeType("true", typeof (bool));
		
		private bool m_enabled = (bool) Convert.ChangeType("true", typeof (bool));
		
		private bool m_hidden = (bool) Convert.ChangeType("true", typeof (bool));
		
		private bool m_separator = (bool) Convert.ChangeType("true", typeof (bool));

		public Status()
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

		[XmlAttribute("toggle", Namespace="x-schema:DTMFunctionsSchema.xml")]
		public bool toggle {
			get {
				return m_toggle;
			}
			set {
				m_toggle = value;
			}
		}
		
		/// <summary>
		/// The @ prefix lets the C# keyword checked serve as the property name; the XML attribute
		/// name stays checked.
		/// </summary>
		[XmlAttribute("checked", Namespace="x-schema:DTMFunctionsSchema.xml")]
		public bool @checked {
			get {
				return m_checked;
			}
			set {
				m_checked = value;
			}
		}
		
		[XmlAttribute("enabled", Namespace="x-schema:DTMFunctionsSchema.xml")]
		public bool enabled {
			get {
				return m_enabled;
			}
			set {
				m_enabled = value;
			}
		}
		
		[XmlAttribute("hidden", Namespace="x-schema:DTMFunctionsSchema.xml")]
		public bool hidden {
			get {
				return m_hidden;
			}
			set {
				m_hidden = value;
			}
		}
		
		[XmlAttribute("separator", Namespace="x-schema:DTMFunctionsSchema.xml")]
		public bool separator {
			get {
				return m_separator;
			}
			set {
				m_separator = value;
			}
		}

	}
}
