/*
 * Holds one item error record as XML attributes: a node id, an error kind from the nested enum and
 * a descriptor. The two string attributes are optional and are written only once their setters
 * have run. The enum attribute has no flag, so it is always written, and it is dtmSpecific when
 * never set.
 */
namespace Fdt.Xml.DTMItemListSchema
{
	using global::System.Xml.Serialization;

	public class ItemErrorDescription : CommonServices.Xml.XmlSettingsBase
	{
		/// <summary>
		/// XmlSerializer reads this through the Specified naming pattern to decide whether nodeId
		/// is emitted, and the setter turns it on.
		/// </summary>
		[XmlIgnore]
		public bool nodeIdSpecified;

		[XmlIgnore]
		public bool descriptorSpecified;

		private string m_nodeId;

		private ItemErrorDescription.itemErrorDescriptionEnum m_itemErrorDescription;

		private string m_descriptor;

		public ItemErrorDescription()
		{
		}
		
		[XmlAttribute("nodeId", Namespace = "x-schema:FDTDataTypesSchema.xml")]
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
		
		[XmlAttribute("itemErrorDescription", Namespace = "x-schema:DTMItemListSchema.xml")]
		public ItemErrorDescription.itemErrorDescriptionEnum itemErrorDescription
		{
			get
			{
				return m_itemErrorDescription;
			}
			set
			{
				m_itemErrorDescription = value;
			}
		}
		
		[XmlAttribute("descriptor", Namespace = "x-schema:FDTDataTypesSchema.xml")]
		public string descriptor
		{
			get
			{
				return m_descriptor;
			}
			set
			{
				m_descriptor = value;
				descriptorSpecified = true;
			}
		}

		/// <summary>
		/// Each member maps to the identical XML token through XmlEnum, so reading any token
		/// outside these five fails.
		/// </summary>
		public enum itemErrorDescriptionEnum
		{
			[System.Xml.Serialization.XmlEnum(Name="dtmSpecific")]
			dtmSpecific,

			[System.Xml.Serialization.XmlEnum(Name="noLock")]
			noLock,

			[System.Xml.Serialization.XmlEnum(Name="notLongerValid")]
			notLongerValid,

			[System.Xml.Serialization.XmlEnum(Name="outOfResources")]
			outOfResources,

			[System.Xml.Serialization.XmlEnum(Name="invalidValue")]
			invalidValue,
		}
	}
}
