/*
 * Writes a macro cycle duration as an unsigned attribute next to nodeId and access flags. The
 * access flags default to readable and not writable, but the serializer emits them only after
 * their setters raise the Specified fields, even when they are set to those same values. The
 * duration has no flag, so it is always emitted, as 0 when never assigned.
 */
namespace Fdt.Xml.FdtFFDataTypesSchema
{
	using global::System.Xml.Serialization;

	public class MacrocycleDuration : CommonServices.Xml.XmlSettingsBase
	{
		[XmlIgnore]
		public bool nodeIdSpecified;

		[XmlIgnore]
		public bool readAccessSpecified;

		[XmlIgnore]
		public bool writeAccessSpecified;

		private string m_nodeId;

		/// <summary>
		/// Declared as uint, so the attribute spans 0 to 4294967295 and negative text cannot be
		/// read into it.
		/// </summary>
		private uint m_macroCycleDuration;

		private bool m_readAccess = global::System.Convert.ToBoolean("true");

		private bool m_writeAccess = global::System.Convert.ToBoolean("false");

		public MacrocycleDuration()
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
		
		[XmlAttribute("readAccess", Namespace = "x-schema:FDTDataTypesSchema.xml")]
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
		
		[XmlAttribute("writeAccess", Namespace = "x-schema:FDTDataTypesSchema.xml")]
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
		
		[XmlAttribute("macroCycleDuration", Namespace = "x-schema:FdtFFDataTypesSchema.xml")]
		public uint macroCycleDuration
		{
			get
			{
				return m_macroCycleDuration;
			}
			set
			{
				m_macroCycleDuration = value;
			}
		}
	}
}
