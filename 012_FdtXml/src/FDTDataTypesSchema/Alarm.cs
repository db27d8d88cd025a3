/*
 * Describes an alarm limit for XML serialization: optional unit, static value and
 * channel-reference child elements, a node id attribute, and an alarm type attribute drawn from a
 * four-member enum. Properties simply pass their fields through, and XmlSerializer maps each enum
 * member to the text given in its XmlEnum attribute.
 */
using System.Xml.Serialization;

namespace Fdt.Xml.FDTDataTypesSchema
{
	/// <summary>
	/// <xs:element name="StaticValue" />
	/// This element defines the static limit for the alarm.
	/// </summary>
	public class Alarm : CommonServices.Xml.XmlSettingsBase
	{
		/// <summary>
		/// The XML text comes from the XmlEnum attributes, not from the member names, so renaming a
		/// member while keeping its attribute leaves the serialized text unchanged; reading text
		/// that matches none of the four fails.
		/// </summary>
		public enum alarmTypeEnum { 
			[System.Xml.Serialization.XmlEnum("highHighAlarm")]
			highHighAlarm, // 0
			[System.Xml.Serialization.XmlEnum("highAlarm")]
			highAlarm, // 1
			[System.Xml.Serialization.XmlEnum("lowLowAlarm")]
			lowLowAlarm, // 2
			[System.Xml.Serialization.XmlEnum("lowAlarm")]
			lowAlarm, // 3
		}
		
		private Unit m_Unit= null;
		private StaticValue m_StaticValue= null;
		private ChannelReferences m_ChannelReferences=null;
		string m_nodeId;
		/// <summary>
		/// Element ID: Node ID of the element.
		/// </summary>
		[XmlIgnore]
		public bool nodeIdSpecified;
		/// <summary>
		/// No Specified flag pairs with this field, so alarmType is always emitted; an untouched
		/// instance writes alarmType="highHighAlarm" because the default is member 0.
		/// </summary>
		alarmTypeEnum m_alarmType = default(alarmTypeEnum);
		[XmlElement("Unit", typeof(Unit), Namespace="x-schema:FDTDataTypesSchema.xml", IsNullable=false )]
		public Unit Unit
		{
			get
			{
				return this.m_Unit;
			}
			set
			{
				this.m_Unit = value;
			}
		}
		[XmlElement("StaticValue", typeof(StaticValue), Namespace="x-schema:FDTDataTypesSchema.xml", IsNullable=false )]
		public StaticValue StaticValue
		{
			get
			{
				return this.m_StaticValue;
			}
			set
			{
				this.m_StaticValue = value;
			}
		}
		[XmlElement("ChannelReferences", typeof(ChannelReferences), Namespace="x-schema:FDTDataTypesSchema.xml", IsNullable=false )]
		public ChannelReferences ChannelReferences
		{
			get
			{
				return this.m_ChannelReferences;
			}
			set
			{
				this.m_ChannelReferences = value;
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
				nodeIdSpecified = true;
			}
		}
		[XmlAttribute("alarmType", Namespace="x-schema:FDTDataTypesSchema.xml")]
		public alarmTypeEnum alarmType
		{
			get
			{
				return this.m_alarmType;
			}
			set
			{
				this.m_alarmType = value;
			}
		}
	}
}
