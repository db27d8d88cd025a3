/*
 * Maps a management object carrying interfaceMode as an unsigned 16-bit attribute next to nodeId,
 * readAccess and writeAccess, each of those three controlled by a Specified flag.
 */
using System;
using System.Xml.Serialization;

namespace Fdt.Xml.FdtFFH1ManagementSchema {
	public class InterfaceMode : CommonServices.Xml.XmlSettingsBase {
		
		private string m_nodeId;
		
		[XmlIgnore]
		public bool nodeIdSpecified;
		
		/// <summary>
		/// Read access defaults to true and write access to false; a new instance writes neither
		/// attribute, since both flags start false.
		/// </summary>
		private bool m_readAccess = (bool) Convert.ChangeType("true", typeof (bool));
		
		[XmlIgnore]
		public bool readAccessSpecified;
		
		private bool m_writeAccess = (bool) Convert.ChangeType("false", typeof (bool));
		
		[XmlIgnore]
		public bool writeAccessSpecified;
		
		private ushort m_interfaceMode;

		public InterfaceMode()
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

		[XmlAttribute("readAccess", Namespace="x-schema:FDTDataTypesSchema.xml")]
		public bool readAccess {
			get {
				return m_readAccess;
			}
			set {
				m_readAccess = value;
				readAccessSpecified = true;
			}
		}
		
		[XmlAttribute("writeAccess", Namespace="x-schema:FDTDataTypesSchema.xml")]
		public bool writeAccess {
			get {
				return m_writeAccess;
			}
			set {
				m_writeAccess = value;
				writeAccessSpecified = true;
			}
		}
		
		/// <summary>
		/// Has no flag, so it is always written; input without the attribute leaves it at 0.
		/// </summary>
		[XmlAttribute("interfaceMode", Namespace="x-schema:FdtFFH1ManagementSchema.xml")]
		public ushort interfaceMode {
			get {
				return m_interfaceMode;
			}
			set {
				m_interfaceMode = value;
			}
		}

	}
}
