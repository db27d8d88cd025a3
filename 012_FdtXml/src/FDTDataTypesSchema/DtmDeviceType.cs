/*
 * Describes a device type for XmlSerializer with four optional child elements (version, languages,
 * bus categories, icon) and nine attributes. Each attribute has a public Specified flag, marked
 * XmlIgnore, that decides whether the attribute is written. Every setter sets its flag, so
 * assigning a value, whether in code or while reading XML, puts it in the output. Clearing a flag
 * after assignment drops that attribute without changing the stored value.
 */
using System.Xml.Serialization;

namespace Fdt.Xml.FDTDataTypesSchema 
{   
	public class DtmDeviceType : CommonServices.Xml.XmlSettingsBase
	{
		private Fdt.Xml.FDTDataTypesSchema.VersionInformation m_VersionInformation;
		private Fdt.Xml.FDTDataTypesSchema.SupportedLanguages m_SupportedLanguages;
		private Fdt.Xml.FDTDataTypesSchema.BusCategories m_BusCategories;
		private Fdt.Xml.FDTDataTypesSchema.DeviceIcon m_DeviceIcon;
		private string m_nodeId;

		[XmlIgnore()]
		public bool nodeIdSpecified;
		/// <summary>
		/// Defaults to true, so a type read from XML that lacks readAccess still reports true. The
		/// default itself is not written, because readAccessSpecified starts out false.
		/// </summary>
		private bool m_readAccess = (bool) System.Convert.ChangeType( "true"  , typeof(bool));

		[XmlIgnore()]
		public bool readAccessSpecified;
		/// <summary>
		/// Defaults to false, under the same rule as readAccess: writeAccess false appears in the
		/// XML only after the setter has run.
		/// </summary>
		private bool m_writeAccess = (bool) System.Convert.ChangeType( "false"  , typeof(bool));

		[XmlIgnore()]
		public bool writeAccessSpecified;
		/// <summary>
		/// Declared as uint, so the attribute accepts 0 to 4294967295. Text outside that range, or
		/// text that is not a number, makes deserialization fail.
		/// </summary>
		private uint m_manufacturerId;

		[XmlIgnore()]
		public bool manufacturerIdSpecified;
		private uint m_deviceTypeId;

		[XmlIgnore()]
		public bool deviceTypeIdSpecified;
		/// <summary>
		/// Unlike the value-type attributes, a null string is left out even when
		/// subDeviceTypeSpecified is true, so the flag only matters for non-null text.
		/// </summary>
		private string m_subDeviceType;

		[XmlIgnore()]
		public bool subDeviceTypeSpecified;
		private string m_deviceTypeInformation;

		[XmlIgnore()]
		public bool deviceTypeInformationSpecified;
		/// <summary>
		/// An unset field holds flow, the enum's first member with value 0, so check
		/// classificationIdSpecified before relying on it.
		/// </summary>
		private classificationIdEnum m_classificationId;

		[XmlIgnore()]
		public bool classificationIdSpecified;

		public DtmDeviceType () 
		{
		}

		[XmlElementAttribute("VersionInformation" , Namespace="x-schema:FDTDataTypesSchema.xml")]
		public Fdt.Xml.FDTDataTypesSchema.VersionInformation VersionInformation
		{
			get
			{
				return m_VersionInformation;
			}
			set
			{
				m_VersionInformation = value;
			}
		}

		[XmlElementAttribute("SupportedLanguages" , Namespace="x-schema:FDTDataTypesSchema.xml")]
		public Fdt.Xml.FDTDataTypesSchema.SupportedLanguages SupportedLanguages
		{
			get
			{
				return m_SupportedLanguages;
			}
			set
			{
				m_SupportedLanguages = value;
			}
		}

		[XmlElementAttribute("BusCategories" , Namespace="x-schema:FDTDataTypesSchema.xml")]
		public Fdt.Xml.FDTDataTypesSchema.BusCategories BusCategories
		{
			get
			{
				return m_BusCategories;
			}
			set
			{
				m_BusCategories = value;
			}
		}
		
		[XmlElementAttribute("DeviceIcon" , Namespace="x-schema:FDTDataTypesSchema.xml")]
		public Fdt.Xml.FDTDataTypesSchema.DeviceIcon DeviceIcon
		{
			get
			{
				return m_DeviceIcon;
			}
			set
			{
				m_DeviceIcon = value;
			}
		}
		[XmlAttributeAttribute( "nodeId" , Namespace="x-schema:FDTDataTypesSchema.xml")]
		public string nodeId
		{
			get
			{
				return m_nodeId;
			}
			set
			{
				m_nodeId = value;
				nodeIdSpecified = true;
			}
		}
		[XmlAttributeAttribute( "readAccess" , Namespace="x-schema:FDTDataTypesSchema.xml")]
		public bool readAccess
		{
			get
			{
				return m_readAccess;
			}
			set
			{
				m_readAccess = value;
				readAccessSpecified = true;
			}
		}
		[XmlAttributeAttribute( "writeAccess" , Namespace="x-schema:FDTDataTypesSchema.xml")]
		public bool writeAccess
		{
			get
			{
				return m_writeAccess;
			}
			set
			{
				m_writeAccess = value;
				writeAccessSpecified = true;
			}
		}
		[XmlAttributeAttribute( "manufacturerId" , Namespace="x-schema:FDTDataTypesSchema.xml")]
		public uint manufacturerId
		{
			get
			{
				return m_manufacturerId;
			}
			set
			{
				m_manufacturerId = value;
				manufacturerIdSpecified = true;
			}
		}
		[XmlAttributeAttribute( "deviceTypeId" , Namespace="x-schema:FDTDataTypesSchema.xml")]
		public uint deviceTypeId
		{
			get
			{
				return m_deviceTypeId;
			}
			set
			{
				m_deviceTypeId = value;
				deviceTypeIdSpecified = true;
			}
		}
		[XmlAttributeAttribute( "subDeviceType" , Namespace="x-schema:FDTDataTypesSchema.xml")]
		public string subDeviceType
		{
			get
			{
				return m_subDeviceType;
			}
			set
			{
				m_subDeviceType = value;
				subDeviceTypeSpecified = true;
			}
		}
		[XmlAttributeAttribute( "deviceTypeInformation" , Namespace="x-schema:FDTDataTypesSchema.xml")]
		public string deviceTypeInformation
		{
			get
			{
				return m_deviceTypeInformation;
			}
			set
			{
				m_deviceTypeInformation = value;
				deviceTypeInformationSpecified = true;
			}
		}
		[XmlAttributeAttribute( "classificationId" , Namespace="x-schema:FDTDataTypesSchema.xml")]
		public classificationIdEnum classificationId
		{
			get
			{
				return m_classificationId;
			}
			set
			{
				m_classificationId = value;
				classificationIdSpecified = true;
			}
		}
		
		/// <summary>
		/// The XmlEnum text of each member is what appears in the classificationId attribute. Here
		/// every text equals the member name; for example, speedDrive is written as speedDrive. An
		/// attribute value not in this list makes deserialization fail.
		/// </summary>
		public enum classificationIdEnum
		{		
			[XmlEnum("flow")]
			flow,
			
			[XmlEnum("level")]
			level,
			
			[XmlEnum("pressure")]
			pressure,
			
			[XmlEnum("temperature")]
			temperature,
			
			[XmlEnum("valve")]
			valve,
			
			[XmlEnum("positioner")]
			positioner,
			
			[XmlEnum("actuator")]
			actuator,
			
			[XmlEnum("nc_rc")]
			nc_rc,
			
			[XmlEnum("encoder")]
			encoder,
			
			[XmlEnum("speedDrive")]
			speedDrive,
			
			[XmlEnum("hmi")]
			hmi,
			
			[XmlEnum("analogInput")]
			analogInput,
			
			[XmlEnum("analogOutput")]
			analogOutput,
			
			[XmlEnum("digitalInput")]
			digitalInput,
			
			[XmlEnum("digitalOutput")]
			digitalOutput,
			
			[XmlEnum("electrochemicalAnalyser")]
			electrochemicalAnalyser,
			
			[XmlEnum("dtmSpecific")]
			dtmSpecific,
			
			[XmlEnum("master")]
			master,
			
		}
		
	}
}
