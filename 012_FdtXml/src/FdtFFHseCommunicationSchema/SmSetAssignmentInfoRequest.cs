using System.Xml.Serialization;

namespace Fdt.Xml.FdtFFHseCommunicationSchema
{
	/// <summary>
	/// <xs:element ref="IP" minOccurs="0" />
	/// IP Address of H1 device on specified H1 card. Occurs when processMode="writeCore" or processMode="writeMemory".
	/// NOTE: only required for CIUS devices. Note that the IP information is not stored in H1 device memory, but on the
	/// H1 card.
	/// Default: H1DeviceIP = 192.168.1.129.
	/// 
	/// <xs:element name="RedundancyInformation" minOccurs="0" />
	/// Contains the H1 device’s redundancy information if Process Mode = writeMemory.
	/// </summary>
	public class SmSetAssignmentInfoRequest : CommonServices.Xml.XmlSettingsBase
	{
		/// <summary>
		/// Child elements are left out while null; IsNullable=false means no nil element is
		/// written.
		/// </summary>
		private Fdt.Xml.FdtFFDataTypesSchema.IP m_IP= null;
		private Fdt.Xml.FdtFFDataTypesSchema.DataLinkAddress m_DataLinkAddress= null;
		private RedundancyInformation m_RedundancyInformation= null;
		string m_nodeId;
		/// <summary>
		/// Element ID: Node ID of the element.
		/// </summary>
		[XmlIgnore]
		public bool nodeIdSpecified;
		/// <summary>
		/// These strings have no Specified flag and are left out while null.
		/// </summary>
		string m_communicationReference;
		string m_tag;
		string m_devID;
		/// <summary>
		/// Each value type is paired with a Specified flag, so 0 is written only once the setter
		/// has run.
		/// </summary>
		uint m_deviceIndex = default(uint);
		[XmlIgnore]
		public bool deviceIndexSpecified;
		/// <summary>
		/// ushort holds 0 to 65535.
		/// </summary>
		ushort m_maxDeviceIndex = default(ushort);
		[XmlIgnore]
		public bool maxDeviceIndexSpecified;
		/// <summary>
		/// Counted in microseconds. The documented upper limit is 0x0005DB30 = 383792 µs, about
		/// 0.38 s, although the text gives 386 seconds; nothing here enforces a range.
		/// </summary>
		uint m_repeatTimeHSE = default(uint);
		[XmlIgnore]
		public bool repeatTimeHSESpecified;
		/// <summary>
		/// IP Address of H1 device on specified H1 card. Occurs when processMode="writeCore" or processMode="writeMemory".
		/// NOTE: only required for CIUS devices. Note that the IP information is not stored in H1 device memory, but on the
		/// H1 card.
		/// Default: H1DeviceIP = 192.168.1.129.
		/// </summary>
		/// <extendedInformationDescription>IP Address of H1 device on specified H1 card. Occurs when processMode="writeCore" or processMode="writeMemory".
		/// NOTE: only required for CIUS devices. Note that the IP information is not stored in H1 device memory, but on the
		/// H1 card.
		/// Default: H1DeviceIP = 192.168.1.129.</extendedInformationDescription>
		string m_ip = default(string);
		[XmlIgnore]
		public bool ipSpecified;
		/// <summary>
		/// Duplicate address detection state.  Permissible Values:
		/// 0 = inactive/stopped
		/// 1 = active/normal operation
		/// 2-255 = reserved
		/// </summary>
		ushort m_duplicateDetectionState = default(ushort);
		[XmlIgnore]
		public bool duplicateDetectionStateSpecified;
		/// <summary>
		/// Used to transfer the FF NodeId in the case of the MiscellaneousCommand. Check the MiscellaneousCommand for details.
		/// </summary>
		ushort m_fftypes_nodeId = default(ushort);
		/// <summary>
		/// Written only once set, so a ushort 0 that was set on purpose is still sent.
		/// </summary>
		[XmlIgnore]
		public bool fftypes_nodeIdSpecified;
		/// <summary>
		/// IP Address of H1 device on specified H1 card. Occurs when processMode="writeCore" or processMode="writeMemory".
		/// NOTE: only required for CIUS devices. Note that the IP information is not stored in H1 device memory, but on the
		/// H1 card.
		/// Default: H1DeviceIP = 192.168.1.129.
		/// </summary>
		/// <extendedInformationDescription>IP Address of H1 device on specified H1 card. Occurs when processMode="writeCore" or processMode="writeMemory".
		/// NOTE: only required for CIUS devices. Note that the IP information is not stored in H1 device memory, but on the
		/// H1 card.
		/// Default: H1DeviceIP = 192.168.1.129.</extendedInformationDescription>
		[XmlElement("IP", typeof(Fdt.Xml.FdtFFDataTypesSchema.IP), Namespace="x-schema:FdtFFDataTypesSchema.xml", IsNullable=false )]
		public Fdt.Xml.FdtFFDataTypesSchema.IP IP
		{
			get
			{
				return this.m_IP;
			}
			set
			{
				this.m_IP = value;
			}
		}
		/// <summary>
		/// Defines the UNIQUE node address to use on the H1 network for CIUS devices. Valid values are 0x1 to 0xF7 where 0xD4 is the
		/// recommended value.
		/// </summary>
		/// <extendedInformationDescription>In addition to the unique device identification, an H1 device also has a H1 DataLinkAddress.
		/// This address is fixed in the device and may not be changed anymore after the device has been delivered to the customer.
		/// Valid values are 0x14 to 0xF7. A device must have one dataLink connection.
		/// </extendedInformationDescription>
		[XmlElement("DataLinkAddress", typeof(Fdt.Xml.FdtFFDataTypesSchema.DataLinkAddress), Namespace="x-schema:FdtFFDataTypesSchema.xml", IsNullable=false )]
		public Fdt.Xml.FdtFFDataTypesSchema.DataLinkAddress DataLinkAddress
		{
			get
			{
				return this.m_DataLinkAddress;
			}
			set
			{
				this.m_DataLinkAddress = value;
			}
		}
		/// <summary>
		/// Contains the H1 device’s redundancy information if Process Mode = writeMemory.
		/// </summary>
		/// <extendedInformationDescription>This structure is used to provide the redundancy information of H1 devices to the host.
		/// An H1 device which allows a redundancy of H1 cards has two DataLinkAddresses, whereas the primary address is fixed in the device and may not be changed anymore after the device is delivered to the customer. The second DataLinkAddress is temporary and is only active, if this device is connected to the H1 card with the temporary address.
		/// A device can only be connected with its temporary address, if the primary address i.e. the primary host is out of order.
		/// As soon as the device is connected to the secondary host, the primary connection is released.
		/// Therefore the device can only be connected at the same time to one host. Thus, the device never has multiple connections in operation.
		/// If ActiveLinkIndex is not primary, the device was connected to the H1 card using the redundant connection.
		/// If ActiveLinkIndex is not supported, but MultipleLinks is equal true, the device may be connected to any H1 card or connection.
		/// In any case the device is visible for the host, which has the device currently assigned.
		/// </extendedInformationDescription>
		[XmlElement("RedundancyInformation", typeof(RedundancyInformation), Namespace="x-schema:FdtFFHseCommunicationSchema.xml", IsNullable=false )]
		public RedundancyInformation RedundancyInformation
		{
			get
			{
				return this.m_RedundancyInformation;
			}
			set
			{
				this.m_RedundancyInformation = value;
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
				// This flag belongs to the FDT data types nodeId and is separate from
				// fftypes_nodeIdSpecified.
				nodeIdSpecified = true;
			}
		}
		[XmlAttribute("communicationReference", Namespace="x-schema:FdtFFDataTypesSchema.xml")]
		public string communicationReference
		{
			get
			{
				return this.m_communicationReference;
			}
			set
			{
				this.m_communicationReference = value;
			}
		}
		/// <summary>
		/// FF Tag (maximum 16 characters)
		/// </summary>
		/// <extendedInformationDescription>At the request of the host, an H1 device sends a CONN.REQUEST_PDU
		/// to the H1 card and receives a CONN.RESPONSE_PDU.</extendedInformationDescription>
		/// <enumerationTagger>EDDL.Valuelist</enumerationTagger>
		[XmlAttribute("tag", Namespace="x-schema:FDTDataTypesSchema.xml")]
		public string tag
		{
			get
			{
				return this.m_tag;
			}
			set
			{
				// Nothing here enforces the 16-character limit given for tags.
				this.m_tag = value;
			}
		}
		[XmlAttribute("devID", Namespace="x-schema:FdtFFDataTypesSchema.xml")]
		public string devID
		{
			get
			{
				return this.m_devID;
			}
			set
			{
				// devID has no Specified flag; a null value is simply left out.
				this.m_devID = value;
			}
		}
		/// <summary>
		/// The device index is the calling index, from 1 to maximum device index, incremented by 1 for each time the Identify command is sent or received.
		/// </summary>
		[XmlAttribute("deviceIndex", Namespace="x-schema:FdtFFDataTypesSchema.xml")]
		public uint deviceIndex
		{
			get
			{
				return this.m_deviceIndex;
			}
			set
			{
				this.m_deviceIndex = value;
				// No check ties deviceIndex to maxDeviceIndex; the documented range runs from 1 up
				// to maxDeviceIndex.
				deviceIndexSpecified= true;
			}
		}
		/// <summary>
		/// The maximum device index is the maximum number of devices that the program has found in a network where two
		/// different host responses can occur.
		/// </summary>
		[XmlAttribute("maxDeviceIndex", Namespace="x-schema:FdtFFHseCommunicationSchema.xml")]
		public ushort maxDeviceIndex
		{
			get
			{
				return this.m_maxDeviceIndex;
			}
			set
			{
				this.m_maxDeviceIndex = value;
				// Declared in the HSE schema namespace, while deviceIndex is in the FF data types
				// namespace.
				maxDeviceIndexSpecified= true;
			}
		}
		/// <summary>
		/// Time in microseconds between each periodic restart role of a given off-line node address. Permissible values range
		/// from 0x00000000 through 0x0005DB30 (0 seconds to 386 seconds)..
		/// </summary>
		/// /// <xs:documentation>Time in microseconds between each periodic restart role of a given off-line node address. Permissible values range
		/// from 0x00000000 through 0x0005DB30 (0 seconds to 386 seconds)..</xs:documentation>
		[XmlAttribute("repeatTimeHSE", Namespace="x-schema:FdtFFHseCommunicationSchema.xml")]
		public uint repeatTimeHSE
		{
			get
			{
				return this.m_repeatTimeHSE;
			}
			set
			{
				this.m_repeatTimeHSE = value;
				// No range check; any uint is written as given.
				repeatTimeHSESpecified= true;
			}
		}
		/// <summary>
		/// IP Address of H1 device on specified H1 card. Occurs when processMode="writeCore" or processMode="writeMemory".
		/// NOTE: only required for CIUS devices. Note that the IP information is not stored in H1 device memory, but on the
		/// H1 card.
		/// Default: H1DeviceIP = 192.168.1.129.
		/// </summary>
		/// <extendedInformationDescription>IP Address of H1 device on specified H1 card. Occurs when processMode="writeCore" or processMode="writeMemory".
		/// NOTE: only required for CIUS devices. Note that the IP information is not stored in H1 device memory, but on the
		/// H1 card.
		/// Default: H1DeviceIP = 192.168.1.129.</extendedInformationDescription>
		[XmlAttribute("ip", Namespace="x-schema:FdtFFDataTypesSchema.xml")]
		public string ip
		{
			get
			{
				return this.m_ip;
			}
			set
			{
				this.m_ip = value;
				// The ip attribute is a separate value from the IP child element; setting one does
				// not fill in the other.
				ipSpecified= true;
			}
		}
		/// <summary>
		/// Duplicate address detection state.  Permissible Values:
		/// 0 = inactive/stopped
		/// 1 = active/normal operation
		/// 2-255 = reserved
		/// </summary>
		[XmlAttribute("duplicateDetectionState", Namespace="x-schema:FdtFFHseCommunicationSchema.xml")]
		public ushort duplicateDetectionState
		{
			get
			{
				return this.m_duplicateDetectionState;
			}
			set
			{
				this.m_duplicateDetectionState = value;
				// Set even for reserved values; nothing checks the value here.
				duplicateDetectionStateSpecified= true;
			}
		}
		/// <summary>
		/// Used to transfer the FF NodeId in the case of the MiscellaneousCommand. Check the MiscellaneousCommand for details.
		/// </summary>
		[XmlAttribute("nodeId", Namespace="x-schema:FdtFFDataTypesSchema.xml")]
		public ushort fftypes_nodeId
		{
			get
			{
				return this.m_fftypes_nodeId;
			}
			set
			{
				this.m_fftypes_nodeId = value;
				// Written only once the setter has run, independent of nodeIdSpecified.
				fftypes_nodeIdSpecified= true;
			}
		}
	}
}
