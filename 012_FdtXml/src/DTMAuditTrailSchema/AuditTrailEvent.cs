using System.Xml.Serialization;

namespace Fdt.Xml.DTMAuditTrailSchema
{
	/// <summary>
	/// Any of the three event kinds may be set; each one is written as a child element only when it
	/// is not null.
	/// </summary>
	public class AuditTrailEvent : CommonServices.Xml.XmlSettingsBase
	{
		private AuditTrailFunctionEvent m_AuditTrailFunctionEvent= null;
		private AuditTrailVariableEvent m_AuditTrailVariableEvent= null;
		private AuditTrailDeviceStatusEvent m_AuditTrailDeviceStatusEvent= null;
		string m_nodeId;
		/// <summary>
		/// Element ID: Node ID of the element.
		/// </summary>
		[XmlIgnore]
		public bool nodeIdSpecified;
		/// <summary>
		/// descriptor is needed only to tell apart events of the same type that carry the same
		/// timestamp; until set it stays null and is left out.
		/// </summary>
		string m_descriptor = default(string);
		[XmlIgnore]
		public bool descriptorSpecified;
		/// <summary>
		/// IsNullable=false: a null event is left out, with no nil element written.
		/// </summary>
		[XmlElement("AuditTrailFunctionEvent", typeof(AuditTrailFunctionEvent), Namespace="x-schema:DTMAuditTrailSchema.xml", IsNullable=false )]
		public AuditTrailFunctionEvent AuditTrailFunctionEvent
		{
			get
			{
				return this.m_AuditTrailFunctionEvent;
			}
			set
			{
				this.m_AuditTrailFunctionEvent = value;
			}
		}
		[XmlElement("AuditTrailVariableEvent", typeof(AuditTrailVariableEvent), Namespace="x-schema:DTMAuditTrailSchema.xml", IsNullable=false )]
		public AuditTrailVariableEvent AuditTrailVariableEvent
		{
			get
			{
				return this.m_AuditTrailVariableEvent;
			}
			set
			{
				this.m_AuditTrailVariableEvent = value;
			}
		}
		[XmlElement("AuditTrailDeviceStatusEvent", typeof(AuditTrailDeviceStatusEvent), Namespace="x-schema:DTMAuditTrailSchema.xml", IsNullable=false )]
		public AuditTrailDeviceStatusEvent AuditTrailDeviceStatusEvent
		{
			get
			{
				return this.m_AuditTrailDeviceStatusEvent;
			}
			set
			{
				this.m_AuditTrailDeviceStatusEvent = value;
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
				// Assigning null still marks nodeId as specified.
				nodeIdSpecified = true;
			}
		}
		/// <summary>
		/// <xs:attribute name="timestamp" type="xs:dateTime" use="required"/>
		/// a descriptor to distinguish between multiple events, if a second event with the same 
		/// timestamp occur. Only needed, if two or more events of the same type occur with equal timestamps.
		/// </summary>
		[XmlAttribute("descriptor", Namespace="x-schema:FDTDataTypesSchema.xml")]
		public string descriptor
		{
			get
			{
				return this.m_descriptor;
			}
			set
			{
				this.m_descriptor = value;
				// Set on any assignment, null included, so clearing the value does not clear the
				// flag.
				descriptorSpecified= true;
			}
		}
	}
}
