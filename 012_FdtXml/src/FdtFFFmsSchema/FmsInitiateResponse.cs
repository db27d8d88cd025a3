/*
 * Maps an FMS initiate response for XmlSerializer using attributes only. Apart from
 * communicationReference, every attribute has a Specified flag that its setter sets, so an
 * attribute reaches the output only after it has been assigned or read from input.
 */
using System;
using System.Xml.Serialization;

namespace Fdt.Xml.FdtFFFmsSchema {
	public class FmsInitiateResponse : CommonServices.Xml.XmlSettingsBase {
		
		private string m_nodeId;
		
		[XmlIgnore]
		public bool nodeIdSpecified;
		
		private string m_communicationReference;
		
		/// <summary>
		/// A signed 16-bit value, unlike the unsigned profileNumberCalled and
		/// passwordAndAccessGroupsCalled; XML text outside -32768 to 32767 fails to deserialize.
		/// </summary>
		private short m_versionOd;
		
		[XmlIgnore]
		public bool versionOdSpecified;
		
		private ushort m_profileNumberCalled;
		
		[XmlIgnore]
		public bool profileNumberCalledSpecified;
		
		/// <summary>
		/// Starts true through Convert.ChangeType, but a fresh instance still writes no
		/// accessProtectionSupportedCalled attribute because its flag is false; setting it, even to
		/// true again, makes it appear.
		/// </summary>
		private bool m_accessProtectionSupportedCalled = (bool) Convert.ChangeType("true", typeof (bool));
		
		[XmlIgnore]
		public bool accessProtectionSupportedCalledSpecified;
		
		private ushort m_passwordAndAccessGroupsCalled;
		
		[XmlIgnore]
		public bool passwordAndAccessGroupsCalledSpecified;

		public FmsInitiateResponse()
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

		/// <summary>
		/// The only attribute here without a Specified flag; null leaves it out.
		/// </summary>
		[XmlAttribute("communicationReference", Namespace="x-schema:FdtFFDataTypesSchema.xml")]
		public string communicationReference {
			get {
				return m_communicationReference;
			}
			set {
				m_communicationReference = value;
			}
		}
		
		[XmlAttribute("versionOd", Namespace="x-schema:FdtFFDataTypesSchema.xml")]
		public short versionOd {
			get {
				return m_versionOd;
			}
			set {
				m_versionOd = value;
				versionOdSpecified = true;
			}
		}
		
		[XmlAttribute("profileNumberCalled", Namespace="x-schema:FdtFFFmsSchema.xml")]
		public ushort profileNumberCalled {
			get {
				return m_profileNumberCalled;
			}
			set {
				m_profileNumberCalled = value;
				profileNumberCalledSpecified = true;
			}
		}
		
		[XmlAttribute("accessProtectionSupportedCalled", Namespace="x-schema:FdtFFFmsSchema.xml")]
		public bool accessProtectionSupportedCalled {
			get {
				return m_accessProtectionSupportedCalled;
			}
			set {
				m_accessProtectionSupportedCalled = value;
				accessProtectionSupportedCalledSpecified = true;
			}
		}
		
		[XmlAttribute("passwordAndAccessGroupsCalled", Namespace="x-schema:FdtFFFmsSchema.xml")]
		public ushort passwordAndAccessGroupsCalled {
			get {
				return m_passwordAndAccessGroupsCalled;
			}
			set {
				m_passwordAndAccessGroupsCalled = value;
				passwordAndAccessGroupsCalledSpecified = true;
			}
		}

	}
}
