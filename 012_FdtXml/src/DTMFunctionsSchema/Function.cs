/*
 * Maps a function entry of the DTM functions schema for XmlSerializer: three optional child
 * elements (Icon, Status, FDTApplicationIds) plus attributes drawn from two schema namespaces.
 * Attributes paired with a Specified flag are written only when their flag is true, and each such
 * setter sets its flag, so assigning a value is what makes it appear in output. String attributes
 * without a flag are left out while null, and functionId has no flag, so it is always written.
 */
using System;
using System.Xml.Serialization;

namespace Fdt.Xml.DTMFunctionsSchema {
	public class Function : CommonServices.Xml.XmlSettingsBase {
		
		private Icon m_Icon;
		
		private Status m_Status;
		
		private Fdt.Xml.FDTApplicationIdSchema.FDTApplicationIds m_FDTApplicationIds;
		
		private string m_nodeId;
		
		[XmlIgnore]
		public bool nodeIdSpecified;
		
		private string m_label;
		
		private string m_name;
		
		private string m_help;
		
		/// <summary>
		/// Convert.ChangeType parses the string to false, so hasGUI, printable and resizable all
		/// start false; their Specified flags also start false, so a new instance writes none of
		/// the three.
		/// </summary>
		private bool m_hasGUI = (bool) Convert.ChangeType("false", typeof (bool));
		
		[XmlIgnore]
		public bool hasGUISpecified;
		
		private bool m_printable = (bool) Convert.ChangeType("false", typeof (bool));
		
		[XmlIgnore]
		public bool printableSpecified;
		
		private bool m_resizable = (bool) Convert.ChangeType("false", typeof (bool));
		
		[XmlIgnore]
		public bool resizableSpecified;
		
		/// <summary>
		/// Has no Specified flag, so it is always written, as 0 when never set; on reading, an
		/// absent attribute leaves it at 0.
		/// </summary>
		private int m_functionId;

		public Function()
		{
		}

		[XmlElement("Icon", typeof(Fdt.Xml.DTMFunctionsSchema.Icon), Namespace="x-schema:DTMFunctionsSchema.xml")]
		public Fdt.Xml.DTMFunctionsSchema.Icon Icon {
			get {
				return m_Icon;
			}
			set {
				m_Icon = value;
			}
		}
		
		[XmlElement("Status", typeof(Fdt.Xml.DTMFunctionsSchema.Status), Namespace="x-schema:DTMFunctionsSchema.xml")]
		public Fdt.Xml.DTMFunctionsSchema.Status Status {
			get {
				return m_Status;
			}
			set {
				m_Status = value;
			}
		}
		
		[XmlElement("FDTApplicationIds", typeof(Fdt.Xml.FDTApplicationIdSchema.FDTApplicationIds), Namespace="x-schema:FDTApplicationIdSchema.xml")]
		public Fdt.Xml.FDTApplicationIdSchema.FDTApplicationIds FDTApplicationIds {
			get {
				return m_FDTApplicationIds;
			}
			set {
				m_FDTApplicationIds = value;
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

		[XmlAttribute("label", Namespace="x-schema:DTMFunctionsSchema.xml")]
		public string label {
			get {
				return m_label;
			}
			set {
				m_label = value;
			}
		}
		
		/// <summary>
		/// Unlike label and help, name is qualified with the FDT data types namespace rather than
		/// the functions namespace.
		/// </summary>
		[XmlAttribute("name", Namespace="x-schema:FDTDataTypesSchema.xml")]
		public string name {
			get {
				return m_name;
			}
			set {
				m_name = value;
			}
		}
		
		[XmlAttribute("help", Namespace="x-schema:DTMFunctionsSchema.xml")]
		public string help {
			get {
				return m_help;
			}
			set {
				m_help = value;
			}
		}
		
		[XmlAttribute("hasGUI", Namespace="x-schema:DTMFunctionsSchema.xml")]
		public bool hasGUI {
			get {
				return m_hasGUI;
			}
			set {
				m_hasGUI = value;
				hasGUISpecified = true;
			}
		}
		
		[XmlAttribute("printable", Namespace="x-schema:DTMFunctionsSchema.xml")]
		public bool printable {
			get {
				return m_printable;
			}
			set {
				m_printable = value;
				printableSpecified = true;
			}
		}
		
		[XmlAttribute("resizable", Namespace="x-schema:DTMFunctionsSchema.xml")]
		public bool resizable {
			get {
				return m_resizable;
			}
			set {
				m_resizable = value;
				resizableSpecified = true;
			}
		}
		
		[XmlAttribute("functionId", Namespace="x-schema:DTMFunctionsSchema.xml")]
		public int functionId {
			get {
				return m_functionId;
			}
			set {
				m_functionId = value;
			}
		}

	}
}
