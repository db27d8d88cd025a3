/*
 * Maps a management object carrying firstUnconfiguredEntry as an unsigned 16-bit attribute,
 * alongside nodeId, readAccess and writeAccess attributes that each have a Specified flag.
 */
using System;
using System.Xml.Serialization;

namespace Fdt.Xml.FdtFFH1ManagementSchema {
	public class FirstUnconfiguredEntry : CommonServices.Xml.XmlSettingsBase {
		
		private string m_nodeId;
		
		[XmlIgnore]
		public bool nodeIdSpecified;
		
		/// <summary>
		/// Read access starts true and write access false; these defaults reach the XML only once
		/// the matching setter has set its flag.
		/// </summary>
		private bool m_readAccess = (bool) Convert.ChangeType("true", typeof (bool));
		
		[XmlIgnore]
		public bool readAccessSpecified;
		
		private bool m_writeAccess = (bool) Convert.ChangeType("false", typeof (bool));
		
		[XmlIgnore]
		public bool writeAccessSpecified;
		
		private ushort m_firstUnconfiguredEntry;

		public FirstUnconfiguredEntry()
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
		/// Always serialized because it has no flag; an attribute absent on reading leaves it at 0.
		/// </summary>
		[XmlAttribute("firstUnconfiguredEntry", Namespace="x-schema:FdtFFH1ManagementSchema.xml")]
		public ushort firstUnconfiguredEntry {
			get {
				return m_firstUnconfiguredEntry;
			}
			set {
				m_firstUnconfiguredEntry = value;
			}
		}

	}
}
