using System.Xml.Serialization;

namespace Fdt.Xml.FDTDataTypesSchema
{
	/// <summary>
	/// <xs:element name="Literal" />
	/// Constant Value defined in DT, which describes the Element directly.  
	/// <xs:element name="nodeId" />
	/// References the description of the element. The description may be
	/// given with the UI Item Description Language or with the extended display description.
	/// </summary>
	public class StructuredElement : CommonServices.Xml.XmlSettingsBase
	{
		/// <summary>
		/// Both child elements are left out when null, because IsNullable=false means no xsi:nil
		/// element is written.
		/// </summary>
		private Display m_Display= null;
		private DtmVariableReference m_DtmVariableReference= null;
		string m_nodeId;
		/// <summary>
		/// Element ID: Node ID of the element.
		/// </summary>
		[XmlIgnore]
		public bool nodeIdSpecified;
		/// <summary>
		/// bitLength has no Specified flag, so it is always written, and 0 appears when it was
		/// never set.
		/// </summary>
		uint m_bitLength = default(uint);
		[XmlElement("Display", typeof(Display), Namespace="x-schema:FDTDataTypesSchema.xml", IsNullable=false )]
		public Display Display
		{
			get
			{
				return this.m_Display;
			}
			set
			{
				this.m_Display = value;
			}
		}
		[XmlElement("DtmVariableReference", typeof(DtmVariableReference), Namespace="x-schema:FDTDataTypesSchema.xml", IsNullable=false )]
		public DtmVariableReference DtmVariableReference
		{
			get
			{
				return this.m_DtmVariableReference;
			}
			set
			{
				this.m_DtmVariableReference = value;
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
				// The Specified flag tracks the setter call and not the value; assigning null
				// still sets it.
				nodeIdSpecified = true;
			}
		}
		/// <summary>
		/// '
		/// </summary>
		/// <extendedInformationDescription>The bit length of the element is important to generate an input mask in case of a hexadecimal
		/// display format. Example 64bit Product Id has no physical representation in a DD.'
		/// </extendedInformationDescription>
		[XmlAttribute("bitLength", Namespace="x-schema:FDTDataTypesSchema.xml")]
		public uint bitLength
		{
			get
			{
				return this.m_bitLength;
			}
			set
			{
				// Only written as an attribute; no range check is done here.
				this.m_bitLength = value;
			}
		}
	}
}
