/*
 * Maps a management object carrying maximumInactivityToClaimLasDelay as an unsigned 16-bit
 * attribute, with nodeId, readAccess and writeAccess attributes each gated by a Specified flag.
 */
using System;
using System.Xml.Serialization;

namespace Fdt.Xml.FdtFFH1ManagementSchema {
	public class MaximumInactivityToClaimLasDelay : CommonServices.Xml.XmlSettingsBase {
		
		private string m_nodeId;
		
		[XmlIgnore]
		public bool nodeIdSpecified;
		
		/// <summary>
		/// Convert.ChangeType turns this string into true and the next field's into false, giving
		/// read-only defaults that stay unwritten until a setter raises the flag.
		/// </summary>
		private bool m_readAccess = (bool) Convert.ChangeType("true", typeof (bool));
		
		[XmlIgnore]
		public bool readAccessSpecified;
		
		private bool m_writeAccess = (bool) Convert.ChangeType("false", typeof (bool));
		
		[XmlIgnore]
		public bool writeAccessSpecified;
		
		private ushort m_maximumInactivityToClaimLasDelay;

		public MaximumInactivityToClaimLasDelay()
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
		/// Has no flag, so it is always written; the ushort range of 0 to 65535 bounds it, and
		/// larger XML values fail to deserialize.
		/// </summary>
		[XmlAttribute("maximumInactivityToClaimLasDelay", Namespace="x-schema:FdtFFH1ManagementSchema.xml")]
		public ushort maximumInactivityToClaimLasDelay {
			get {
				return m_maximumInactivityToClaimLasDelay;
			}
			set {
				m_maximumInactivityToClaimLasDelay = value;
			}
		}

	}
}
