/*
 * One identify-response entry holding a tag and a device id as XML attributes; it has no node id
 * and no Specified flags, so each string is written only when non-null.
 */
using System.Xml.Serialization;

namespace Fdt.Xml.FdtFFH1CommunicationSchema
{
	public class SmIdentifyResponseEntry : CommonServices.Xml.XmlSettingsBase
	{
		string m_tag;
		string m_devID = default(string);
		[XmlAttribute("tag", Namespace="x-schema:FDTDataTypesSchema.xml")]
		public string tag
		{
			get
			{
				return this.m_tag;
			}
			set
			{
				this.m_tag = value;
			}
		}
		/// <summary>
		/// Unique device identification (maximum 32 characters)
		/// </summary>
		[XmlAttribute("devID", Namespace="x-schema:FdtFFDataTypesSchema.xml")]
		public string devID
		{
			get
			{
				return this.m_devID;
			}
			set
			{
				this.m_devID = value;
			}
		}
	}
}
