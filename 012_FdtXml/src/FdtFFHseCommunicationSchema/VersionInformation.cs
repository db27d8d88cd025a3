/*
 * Holds version data for XML serialization: two repeating lists of version entries written as
 * sibling elements, plus a node id, two unsigned version numbers and a list count attribute. Both
 * lists are created empty with the object, so callers can add entries straight away unless a
 * setter has replaced a list.
 */
using System.Xml.Serialization;
using System.Collections;

namespace Fdt.Xml.FdtFFHseCommunicationSchema
{
	/// <summary>
	/// <xs:element name="H1LiveListVersion"/>
	/// H1 status information node version.
	/// 
	/// <xs:element name="H1NodeAddressVersion"/>
	/// H1 node address version or H1 status information node address.
	/// </summary>
	public class VersionInformation : CommonServices.Xml.XmlSettingsBase
	{
		string m_nodeId;
		/// <summary>
		/// Element ID: Node ID of the element.
		/// </summary>
		[XmlIgnore]
		public bool nodeIdSpecified;
		/// <summary>
		/// Neither version number has a Specified flag, so both are always written, as "0" when
		/// unset.
		/// </summary>
		uint m_versionAnnunciation;
		uint m_versionHSEDevice;
		/// <summary>
		/// Kept as text rather than a number, so whatever string is assigned is written unchanged,
		/// and a null value is omitted.
		/// </summary>
		string m_listCount;
		/// <summary>
		/// ArrayList is untyped, so the XmlElement attribute on the property declares the item
		/// type; each item is written as its own H1LiveListVersion element with no wrapper.
		/// </summary>
		private ArrayList m_H1LiveListVersion = new ArrayList();
		private ArrayList m_H1NodeAddressVersion = new ArrayList();
		[XmlElement("H1LiveListVersion", typeof(H1LiveListVersion), Namespace="x-schema:FdtFFHseCommunicationSchema.xml", IsNullable=false )]
		public ArrayList H1LiveListVersion
		{
			get
			{
				return this.m_H1LiveListVersion;
			}
			set
			{
				this.m_H1LiveListVersion = value;
			}
		}
		[XmlElement("H1NodeAddressVersion", typeof(H1NodeAddressVersion), Namespace="x-schema:FdtFFHseCommunicationSchema.xml", IsNullable=false )]
		public ArrayList H1NodeAddressVersion
		{
			get
			{
				return this.m_H1NodeAddressVersion;
			}
			set
			{
				this.m_H1NodeAddressVersion = value;
			}
		}
		/// <summary>
		/// Element ID: Node ID of the element.
		/// </summary>
		[XmlAttribute("nodeId", Namespace="x-schema:FDTDataTypesSchema.xml")]
		public string nodeId
		{
			get
			{
				return this.m_nodeId;
			}
			set
			{
				this.m_nodeId = value;
				nodeIdSpecified = true;
			}
		}
		[XmlAttribute("versionAnnunciation", Namespace="x-schema:FdtFFHseCommunicationSchema.xml")]
		public uint versionAnnunciation
		{
			get
			{
				return this.m_versionAnnunciation;
			}
			set
			{
				this.m_versionAnnunciation = value;
			}
		}
		[XmlAttribute("versionHSEDevice", Namespace="x-schema:FdtFFHseCommunicationSchema.xml")]
		public uint versionHSEDevice
		{
			get
			{
				return this.m_versionHSEDevice;
			}
			set
			{
				this.m_versionHSEDevice = value;
			}
		}
		[XmlAttribute("listCount", Namespace="x-schema:FdtFFDataTypesSchema.xml")]
		public string listCount
		{
			get
			{
				return this.m_listCount;
			}
			set
			{
				this.m_listCount = value;
			}
		}
	}
}
