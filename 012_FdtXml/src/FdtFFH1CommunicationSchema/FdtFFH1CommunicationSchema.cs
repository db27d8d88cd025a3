namespace Fdt.Xml.FdtFFH1CommunicationSchema
{
	using System.Xml.Serialization;
	using System.Xml.Schema;
	using System;

	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.1127.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="x-schema:FdtFFH1CommunicationSchema.xml")]
	public class SequenceEnd : CommonServices.Xml.XmlSettingsBase
	{
		[System.Xml.Serialization.XmlAttributeAttribute("communicationReference", Namespace="x-schema:FdtFFDataTypesSchema.xml")]
		public string communicationReference
		{
			get
			{
				return this.m_communicationReference;
			}
			set
			{
				this.m_communicationReference = value;
			}
		}
		
		string m_communicationReference;
	}
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.1127.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="x-schema:FdtFFH1CommunicationSchema.xml")]
	public class SequenceBegin : CommonServices.Xml.XmlSettingsBase
	{
		[System.Xml.Serialization.XmlAttributeAttribute("sequenceTime", Namespace="x-schema:FdtFFH1CommunicationSchema.xml")]
		public uint sequenceTime
		{
			get
			{
				return this.m_sequenceTime;
			}
			set
			{
				this.m_sequenceTime = value;
				this.sequenceTimeSpecified = true;
			}
		}

		[System.Xml.Serialization.XmlAttributeAttribute("delayTime", Namespace="x-schema:FdtFFH1CommunicationSchema.xml")]
		public uint delayTime
		{
			get
			{
				return this.m_delayTime;
			}
			set
			{
				this.m_delayTime = value;
				this.delayTimeSpecified = true;
			}
		}

		[System.Xml.Serialization.XmlAttributeAttribute("communicationReference", Namespace="x-schema:FdtFFDataTypesSchema.xml")]
		public string communicationReference
		{
			get
			{
				return this.m_communicationReference;
			}
			set
			{
				this.m_communicationReference = value;
			}
		}
		
		uint m_sequenceTime;
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool sequenceTimeSpecified;
		
		uint m_delayTime;
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool delayTimeSpecified;
		
		string m_communicationReference;
	}
}
