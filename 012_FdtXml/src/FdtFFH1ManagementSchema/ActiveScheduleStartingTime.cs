/*
 * Maps one management object as attributes: a flagged nodeId, flagged readAccess and writeAccess
 * permissions, and the activeScheduleStartingTime value itself.
 */
using System;
using System.Xml.Serialization;

namespace Fdt.Xml.FdtFFH1ManagementSchema {
	public class ActiveScheduleStartingTime : CommonServices.Xml.XmlSettingsBase {
		
		private string m_nodeId;
		
		[XmlIgnore]
		public bool nodeIdSpecified;
		
		/// <summary>
		/// The defaults give read-only access, with readAccess true and writeAccess false, but
		/// neither is written until its setter runs.
		/// </summary>
		private bool m_readAccess = (bool) Convert.ChangeType("true", typeof (bool));
		
		[XmlIgnore]
		public bool readAccessSpecified;
		
		private bool m_writeAccess = (bool) Convert.ChangeType("false", typeof (bool));
		
		[XmlIgnore]
		public bool writeAccessSpecified;
		
		private byte[] m_activeScheduleStartingTime;

		public ActiveScheduleStartingTime()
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
		/// hexBinary writes the bytes as hex digit pairs, so bytes 0x01 and 0xAB become 01AB; a
		/// null array leaves the attribute out, and reading parses the digits back into bytes.
		/// </summary>
		[XmlAttribute("activeScheduleStartingTime", DataType="hexBinary", Namespace="x-schema:FdtFFH1ManagementSchema.xml")]
		public byte[] activeScheduleStartingTime {
			get {
				return m_activeScheduleStartingTime;
			}
			set {
				m_activeScheduleStartingTime = value;
			}
		}

	}
}
