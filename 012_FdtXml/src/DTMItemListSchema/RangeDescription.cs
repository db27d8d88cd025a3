/*
 * Maps a range description element for XmlSerializer: up to four child elements (lower and upper
 * descriptions, lower and upper raw values) plus a flagged nodeId attribute. Each child is written
 * only when its property is non-null, and any subset may be set, since nothing ties the lower and
 * upper pairs together. A child absent from the input reads back as null.
 */
using System.Xml.Serialization;

namespace Fdt.Xml.DTMItemListSchema {
	public class RangeDescription : CommonServices.Xml.XmlSettingsBase {
		
		private LowerRangeDescription m_LowerRangeDescription;
		
		private UpperRangeDescription m_UpperRangeDescription;
		
		private LowerRawValue m_LowerRawValue;
		
		private UpperRawValue m_UpperRawValue;
		
		private string m_nodeId;
		
		[XmlIgnore]
		public bool nodeIdSpecified;

		public RangeDescription()
		{
		}

		[XmlElement("LowerRangeDescription", typeof(Fdt.Xml.DTMItemListSchema.LowerRangeDescription), Namespace="x-schema:DTMItemListSchema.xml")]
		public Fdt.Xml.DTMItemListSchema.LowerRangeDescription LowerRangeDescription {
			get {
				return m_LowerRangeDescription;
			}
			set {
				m_LowerRangeDescription = value;
			}
		}
		
		[XmlElement("UpperRangeDescription", typeof(Fdt.Xml.DTMItemListSchema.UpperRangeDescription), Namespace="x-schema:DTMItemListSchema.xml")]
		public Fdt.Xml.DTMItemListSchema.UpperRangeDescription UpperRangeDescription {
			get {
				return m_UpperRangeDescription;
			}
			set {
				m_UpperRangeDescription = value;
			}
		}
		
		[XmlElement("LowerRawValue", typeof(Fdt.Xml.DTMItemListSchema.LowerRawValue), Namespace="x-schema:DTMItemListSchema.xml")]
		public Fdt.Xml.DTMItemListSchema.LowerRawValue LowerRawValue {
			get {
				return m_LowerRawValue;
			}
			set {
				m_LowerRawValue = value;
			}
		}
		
		[XmlElement("UpperRawValue", typeof(Fdt.Xml.DTMItemListSchema.UpperRawValue), Namespace="x-schema:DTMItemListSchema.xml")]
		public Fdt.Xml.DTMItemListSchema.UpperRawValue UpperRawValue {
			get {
				return m_UpperRawValue;
			}
			set {
				m_UpperRawValue = value;
			}
		}

		/// <summary>
		/// nodeId comes from the FDT data types namespace while the child elements use the item
		/// list namespace, so the attribute is qualified with a different namespace from the
		/// elements.
		/// </summary>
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

	}
}
