/*
 * Holds one function entry for XML serialization: three optional child elements (an icon, a status
 * and an application id from a separate schema) plus attributes for node id, name, help text and a
 * numeric function id. Each property only stores and returns its backing field, so XmlSerializer
 * drives the data flow by reading the getters when writing and calling the setters when reading.
 */
using System;
using System.Xml.Serialization;

namespace Fdt.Xml.DTMFunctionsSchema
{
	public class StandardFunction : CommonServices.Xml.XmlSettingsBase
	{
		private Icon m_Icon= null;
		private Status m_Status= null;
		private Fdt.Xml.FDTApplicationIdSchema.ApplicationId m_ApplicationId= null;
		string m_nodeId;
		/// <summary>
		/// Element ID: Node ID of the element.
		/// </summary>
		[XmlIgnore]
		public bool nodeIdSpecified;
		string m_name;
		string m_help = default(string);
		/// <summary>
		/// Value-type attribute with no Specified flag, so it is always written; an instance never
		/// given an id serializes functionId="0".
		/// </summary>
		int m_functionId = default(int);
		/// <summary>
		/// Optional
		/// </summary>
		/// <extendedInformationDescription>The icon of the Function is displayed in the Function Block. The icon must be
		/// provided with the Function Block.</extendedInformationDescription>
		[XmlElement("Icon", typeof(Icon), Namespace="x-schema:DTMFunctionsSchema.xml", IsNullable=false )]
		public Icon Icon
		{
			get
			{
				return this.m_Icon;
			}
			set
			{
				this.m_Icon = value;
			}
		}
		[XmlElement("Status", typeof(Status), Namespace="x-schema:DTMFunctionsSchema.xml", IsNullable=false )]
		public Status Status
		{
			get
			{
				return this.m_Status;
			}
			set
			{
				this.m_Status = value;
			}
		}
		[XmlElement("ApplicationId", typeof(Fdt.Xml.FDTApplicationIdSchema.ApplicationId), Namespace="x-schema:FDTApplicationIdSchema.xml", IsNullable=false )]
		public Fdt.Xml.FDTApplicationIdSchema.ApplicationId ApplicationId
		{
			get
			{
				return this.m_ApplicationId;
			}
			set
			{
				this.m_ApplicationId = value;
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
				// The setter raises the flag so XmlSerializer emits nodeId only after a value has
				// been assigned, including when the serializer itself assigns it while reading.
				nodeIdSpecified = true;
			}
		}
		[XmlAttribute("name", Namespace="x-schema:FDTDataTypesSchema.xml")]
		public string name
		{
			get
			{
				return this.m_name;
			}
			set
			{
				this.m_name = value;
			}
		}
		/// <summary>
		/// help uses the functions schema namespace while name uses the data-types namespace; a
		/// null help is left out of the output.
		/// </summary>
		[XmlAttribute("help", Namespace="x-schema:DTMFunctionsSchema.xml")]
		public string help
		{
			get
			{
				return this.m_help;
			}
			set
			{
				this.m_help = value;
			}
		}
		[XmlAttribute("functionId", Namespace="x-schema:DTMFunctionsSchema.xml")]
		public int functionId
		{
			get
			{
				return this.m_functionId;
			}
			set
			{
				this.m_functionId = value;
			}
		}
	}
}
