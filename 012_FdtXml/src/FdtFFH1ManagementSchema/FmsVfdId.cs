/*
 * Maps a management object whose fmsVfdId value is an unsigned 32-bit attribute, with flagged
 * nodeId, readAccess and writeAccess attributes.
 */
using System;
using System.Xml.Serialization;

namespace Fdt.Xml.FdtFFH1ManagementSchema {
	public class FmsVfdId : CommonServices.Xml.XmlSettingsBase {
		
		private string m_nodeId;
		
		[XmlIgnore]
		public bool nodeIdSpecified;
		
		/// <summary>
		/// Assigning readAccess or writeAccess sets the matching flag; until then the true and
		/// false defaults stay out of the output.
		/// </summary>
		private bool m_readAccess = (bool) Convert.ChangeType("true", typeof (bool));
		
		[XmlIgnore]
		public bool readAccessSpecified;
		
		private bool m_writeAccess = (bool) Convert.ChangeType("false", typeof (bool));
		
		[XmlIgnore]
		public bool writeAccessSpecified;
		
		private uint m_fmsVfdId;

		public FmsVfdId()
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
		/// Wider than the ushort values in sibling classes: uint takes 0 to 4294967295, and it is
		/// always written, as 0 when unset.
		/// </summary>
		[XmlAttribute("fmsVfdId", Namespace="x-schema:FdtFFH1ManagementSchema.xml")]
		public uint fmsVfdId {
			get {
				return m_fmsVfdId;
			}
			set {
				m_fmsVfdId = value;
			}
		}

	}
}
