/*
 * Holds one BtmInfo record in the form XmlSerializer maps it: a version element from the DTM
 * information schema, version details from the data-types schema, any number of BtmBlockTypes
 * elements and an optional nodeId attribute. Null child objects are left out of the output, and
 * nodeId is written only while nodeIdSpecified is true.
 */
using System.Collections;
using System.Xml.Serialization;


namespace Fdt.Xml.BtmInformationSchema 
{   
	public class BtmInfo : CommonServices.Xml.XmlSettingsBase
	{
		private Fdt.Xml.DTMInformationSchema.FDTVersion m_FDTVersion;
		private Fdt.Xml.FDTDataTypesSchema.VersionInformation m_VersionInformation;
		/// <summary>
		/// Starts as an empty list rather than null, so callers can Add items directly. Because
		/// XmlElement is applied to a collection, each item becomes its own BtmBlockTypes element,
		/// with no wrapping element around them.
		/// </summary>
		private System.Collections.ArrayList m_BtmBlockTypes = new System.Collections.ArrayList();
		private string m_nodeId;

		[XmlIgnore()]
		public bool nodeIdSpecified;

		public BtmInfo () 
		{
		}

		[XmlElementAttribute("FDTVersion" , Namespace="x-schema:DTMInformationSchema.xml")]
		public Fdt.Xml.DTMInformationSchema.FDTVersion FDTVersion
		{
			get
			{
				return m_FDTVersion;
			}
			set
			{
				m_FDTVersion = value;
			}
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


		[XmlElementAttribute("BtmBlockTypes" , typeof(Fdt.Xml.BtmInformationSchema.BtmBlockTypes), Namespace="x-schema:BtmInformationSchema.xml")]
		public System.Collections.ArrayList BtmBlockTypes
		{
			get
			{
				return m_BtmBlockTypes;
			}
			set
			{
				m_BtmBlockTypes = value;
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
}
