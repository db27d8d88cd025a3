/*
 * Holds one line of user message text in an attribute named string; the @ prefix lets the C#
 * keyword serve as the property name. Null text and an unset nodeId are left out.
 */
using System.Xml.Serialization;


namespace Fdt.Xml.FDTUserMessageSchema 
{   
	
	public class TextLine : CommonServices.Xml.XmlSettingsBase
	{
		private string m_nodeId;

		[XmlIgnore()]
		public bool nodeIdSpecified;
		private string m_string;

		public TextLine () 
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
		[XmlAttributeAttribute( "string" , Namespace="x-schema:FDTDataTypesSchema.xml")]
		public string @string
		{
			get
			{
				return m_string;
			}
			set
			{
				m_string = value;
			}
		}
	}
}
