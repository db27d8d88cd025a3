using System.Collections;
using System.Xml.Serialization;

namespace Fdt.Xml.DtmFFSchema
{
	/// <summary>
	/// <xs:choice maxOccurs="unbounded">
	///    <xs:element ref="ProcessCharacteristicsInfo"/>
	///    <xs:element ref="OutputScheduleInfo"/>
	///    <xs:element ref="ErrorHandlingInfo"/>
	///    <xs:element ref="BlockTemplate"/>
	///    <xs:element ref="ResourceBlockTemplate"/>
	///    <xs:element ref="TransducerBlockTemplate"/>
	///    <xs:element ref="MiscTableInfo"/>
	///    <xs:element ref="ConfiguringBlockTemplate"/>
	///    <xs:element ref="AoUpgrade8_1to9"/>
	///    <xs:element ref="DoUpgrade8_1to9"/>
	///    <xs:element ref="PidUpgrade8_1to9"/>
	/// </xs:choice>
	/// A block list to create a block gropup within a function block. 
	/// </summary>
	public class blockList : CommonServices.Xml.XmlSettingsBase
	{
		/// <summary>
		/// Only nodeId has a Specified flag; the list is always present.
		/// </summary>
		string m_nodeId;
		/// <summary>
		/// Element ID: Node ID of the element.
		/// </summary>
		[XmlIgnore]
		public bool nodeIdSpecified;
		/// <summary>
		/// The list starts empty, so callers can Add without a null check, and an empty list writes
		/// no BlockInformation elements.
		/// </summary>
		private ArrayList m_BlockInformation = new ArrayList();
		/// <summary>
		/// The typeof argument tells XmlSerializer what the untyped ArrayList holds; entries of any
		/// other type make serialization fail.
		/// </summary>
		[XmlElement("BlockInformation", typeof(Fdt.Xml.FdtFFBlockSchema.BlockInformation), Namespace="x-schema:FdtFFBlockSchema.xml", IsNullable=false )]
		public ArrayList BlockInformation
		{
			get
			{
				return this.m_BlockInformation;
			}
			set
			{
				// The setter accepts null; the getter then returns null and callers that Add
				// without checking will fail.
				this.m_BlockInformation = value;
			}
		}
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
	}
}
