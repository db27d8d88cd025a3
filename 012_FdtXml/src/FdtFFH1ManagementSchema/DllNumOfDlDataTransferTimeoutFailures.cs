/*
 * Maps a management object holding the dllNumOfDlDataTransferTimeoutFailures value as an unsigned
 * 16-bit attribute, with flagged nodeId, readAccess and writeAccess attributes.
 */
using System;
using System.Xml.Serialization;

namespace Fdt.Xml.FdtFFH1ManagementSchema {
	public class DllNumOfDlDataTransferTimeoutFailures : CommonServices.Xml.XmlSettingsBase {
		
		private string m_nodeId;
		
		[XmlIgnore]
		public bool nodeIdSpecified;
		
		/// <summary>
		/// These strings parse to true and false, so the object defaults to read-only; the flags
		/// stay false until a setter runs, so the defaults alone are never written.
		/// </summary>
		private bool m_readAccess = (bool) Convert.ChangeType("true", typeof (bool));
		
		[XmlIgnore]
		public bool readAccessSpecified;
		
		private bool m_writeAccess = (bool) Convert.ChangeType("false", typeof (bool));
		
		[XmlIgnore]
		public bool writeAccessSpecified;
		
		private ushort m_dllNumOfDlDataTransferTimeoutFailures;

		public DllNumOfDlDataTransferTimeoutFailures()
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
		/// Has no Specified flag, so the value is always written, as 0 on a new instance; it holds
		/// 0 to 65535.
		/// </summary>
		[XmlAttribute("dllNumOfDlDataTransferTimeoutFailures", Namespace="x-schema:FdtFFH1ManagementSchema.xml")]
		public ushort dllNumOfDlDataTransferTimeoutFailures {
			get {
				return m_dllNumOfDlDataTransferTimeoutFailures;
			}
			set {
				m_dllNumOfDlDataTransferTimeoutFailures = value;
			}
		}

	}
}
