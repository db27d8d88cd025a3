/*
 * Records a VFD identity as attributes: tag, manufacturer id, device type and two revision
 * numbers, plus nodeId. Only nodeId and manufacturerId are optional, through Specified flags that
 * their setters raise. The three ushort fields are always written, as 0 when unset, and vfdTag is
 * omitted only when it is null.
 */
namespace Fdt.Xml.FdtFFDataTypesSchema
{
	using global::System.Xml.Serialization;

	public class VfdIdentification : CommonServices.Xml.XmlSettingsBase
	{
		[XmlIgnore]
		public bool nodeIdSpecified;

		/// <summary>
		/// Separates an absent manufacturerId from an explicit 0: while false the attribute is left
		/// out, and any assignment, including 0, makes it written.
		/// </summary>
		[XmlIgnore]
		public bool manufacturerIdSpecified;

		private string m_nodeId;

		/// <summary>
		/// Declared as ushort, so this and the two fields below hold 0 to 65535.
		/// </summary>
		private ushort m_ddRevision;

		private ushort m_deviceRevision;

		private ushort m_devType;

		private uint m_manufacturerId;

		private string m_vfdTag;

		public VfdIdentification()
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
		
		[XmlAttribute("ddRevision", Namespace = "x-schema:FdtFFDataTypesSchema.xml")]
		public ushort ddRevision
		{
			get
			{
				return m_ddRevision;
			}
			set
			{
				m_ddRevision = value;
			}
		}
		
		[XmlAttribute("deviceRevision", Namespace = "x-schema:FdtFFDataTypesSchema.xml")]
		public ushort deviceRevision
		{
			get
			{
				return m_deviceRevision;
			}
			set
			{
				m_deviceRevision = value;
			}
		}
		
		[XmlAttribute("devType", Namespace = "x-schema:FdtFFDataTypesSchema.xml")]
		public ushort devType
		{
			get
			{
				return m_devType;
			}
			set
			{
				m_devType = value;
			}
		}
		
		[XmlAttribute("manufacturerId", Namespace = "x-schema:FDTDataTypesSchema.xml")]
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
		
		[XmlAttribute("vfdTag", Namespace = "x-schema:FdtFFDataTypesSchema.xml")]
		public string vfdTag
		{
			get
			{
				return m_vfdTag;
			}
			set
			{
				m_vfdTag = value;
			}
		}
	}
}
