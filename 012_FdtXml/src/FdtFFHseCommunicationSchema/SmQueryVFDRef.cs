/*
 * Pairs a tag string with a numeric VFD reference as XmlSerializer attributes, plus an optional
 * nodeId. vfdRef has no Specified flag, so it is always written, as 0 when unset. A null tag is
 * left out.
 */
using System.Xml.Serialization;


namespace Fdt.Xml.FdtFFHseCommunicationSchema 
{   
	public class SmQueryVFDRef : CommonServices.Xml.XmlSettingsBase
	{
		private string m_nodeId;

		[XmlIgnore()]
		public bool nodeIdSpecified;
		private string m_tag;
		private uint m_vfdRef;

		public SmQueryVFDRef () 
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
		[XmlAttributeAttribute( "tag" , Namespace="x-schema:FDTDataTypesSchema.xml")]
		public string tag
		{
			get
			{
				return m_tag;
			}
			set
			{
				m_tag = value;
			}
		}
		[XmlAttributeAttribute( "vfdRef" , Namespace="x-schema:FdtFFDataTypesSchema.xml")]
		public uint vfdRef
		{
			get
			{
				return m_vfdRef;
			}
			set
			{
				m_vfdRef = value;
			}
		}
	}
	
}
