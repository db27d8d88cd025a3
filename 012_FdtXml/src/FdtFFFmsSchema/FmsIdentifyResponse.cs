/*
 * Holds an identify reply as string attributes (communication reference, vendor, model name and
 * revision) plus an optional nodeId. The attributes come from three namespaces. The namespace on
 * each must match the incoming XML exactly, or that value is not read and stays null.
 */
namespace Fdt.Xml.FdtFFFmsSchema
{
	using global::System.Xml.Serialization;

	public class FmsIdentifyResponse : CommonServices.Xml.XmlSettingsBase
	{
		[XmlIgnore]
		public bool nodeIdSpecified;

		private string m_nodeId;

		private string m_communicationReference;

		/// <summary>
		/// vendor belongs to the shared data types namespace, while modelName and revision below
		/// use the FMS namespace.
		/// </summary>
		private string m_vendor;

		private string m_modelName;

		private string m_revision;

		public FmsIdentifyResponse()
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
		
		[XmlAttribute("communicationReference", Namespace = "x-schema:FdtFFDataTypesSchema.xml")]
		public string communicationReference
		{
			get
			{
				return m_communicationReference;
			}
			set
			{
				m_communicationReference = value;
			}
		}
		
		[XmlAttribute("vendor", Namespace = "x-schema:FDTDataTypesSchema.xml")]
		public string vendor
		{
			get
			{
				return m_vendor;
			}
			set
			{
				m_vendor = value;
			}
		}
		
		[XmlAttribute("modelName", Namespace = "x-schema:FdtFFFmsSchema.xml")]
		public string modelName
		{
			get
			{
				return m_modelName;
			}
			set
			{
				m_modelName = value;
			}
		}
		
		[XmlAttribute("revision", Namespace = "x-schema:FdtFFFmsSchema.xml")]
		public string revision
		{
			get
			{
				return m_revision;
			}
			set
			{
				m_revision = value;
			}
		}
	}
}
