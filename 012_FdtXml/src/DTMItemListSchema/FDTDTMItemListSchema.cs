/*
 * Defines two XmlSerializer types for the DTM item list schema. LowerRangeDescription carries an
 * item reference, string, number or time value as child elements, each left out when null, plus an
 * optional nodeId attribute. DtmItemSelection is only a pair of attributes.
 */
using System.Xml.Serialization;


namespace Fdt.Xml.DTMItemListSchema 
{   
	
	public class LowerRangeDescription : CommonServices.Xml.XmlSettingsBase
	{
		private Fdt.Xml.DTMItemListSchema.ItemReference m_ItemReference;
		private Fdt.Xml.FDTDataTypesSchema.StringData m_StringData;
		private Fdt.Xml.FDTDataTypesSchema.NumberData m_NumberData;
		private Fdt.Xml.FDTDataTypesSchema.TimeData m_TimeData;
		private string m_nodeId;

		/// <summary>
		/// XmlSerializer reads this flag to decide whether nodeId is written, and XmlIgnore keeps
		/// the flag itself out of the XML. The nodeId setter turns it on, so clear it after
		/// assignment to suppress the attribute.
		/// </summary>
		[XmlIgnore()]
		public bool nodeIdSpecified;

		public LowerRangeDescription () 
		{
		}

		[XmlElementAttribute("ItemReference" , Namespace="x-schema:DTMItemListSchema.xml")]
		public Fdt.Xml.DTMItemListSchema.ItemReference ItemReference
		{
			get
			{
				return m_ItemReference;
			}
			set
			{
				m_ItemReference = value;
			}
		}

		[XmlElementAttribute("StringData" , Namespace="x-schema:FDTDataTypesSchema.xml")]
		public Fdt.Xml.FDTDataTypesSchema.StringData StringData
		{
			get
			{
				return m_StringData;
			}
			set
			{
				m_StringData = value;
			}
		}

		[XmlElementAttribute("NumberData" , Namespace="x-schema:FDTDataTypesSchema.xml")]
		public Fdt.Xml.FDTDataTypesSchema.NumberData NumberData
		{
			get
			{
				return m_NumberData;
			}
			set
			{
				m_NumberData = value;
			}
		}

		[XmlElementAttribute("TimeData" , Namespace="x-schema:FDTDataTypesSchema.xml")]
		public Fdt.Xml.FDTDataTypesSchema.TimeData TimeData
		{
			get
			{
				return m_TimeData;
			}
			set
			{
				m_TimeData = value;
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
	}
	public class DtmItemSelection : CommonServices.Xml.XmlSettingsBase
	{
		private string m_nodeId;

		[XmlIgnore()]
		public bool nodeIdSpecified;
		/// <summary>
		/// id has no Specified flag, so it is written whenever it is non-null and left out when it
		/// is null.
		/// </summary>
		private string m_id;

		public DtmItemSelection () 
		{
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
		[XmlAttributeAttribute( "id" , Namespace="x-schema:FDTDataTypesSchema.xml")]
		public string id
		{
			get
			{
				return m_id;
			}
			set
			{
				m_id = value;
			}
		}
	}
}
