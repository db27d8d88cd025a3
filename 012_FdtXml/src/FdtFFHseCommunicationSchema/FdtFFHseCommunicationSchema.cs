namespace Fdt.Xml.FdtFFHseCommunicationSchema
{
	using System.Xml.Serialization;
	using System.Collections;
	using System.Xml.Schema;
	using System;

	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.1127.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="x-schema:FdtFFHseCommunicationSchema.xml")]
	public class SmQueryDeviceIndex : CommonServices.Xml.XmlSettingsBase
	{
		[System.Xml.Serialization.XmlAttributeAttribute("nodeId", Namespace="x-schema:FDTDataTypesSchema.xml")]
		public string nodeId
		{
			get
			{
				return this.m_nodeId;
			}
			set
			{
				this.m_nodeId = value;
				this.nodeIdSpecified = true;
			}
		}
		
		[System.Xml.Serialization.XmlAttributeAttribute("deviceIndex", Namespace="x-schema:FdtFFDataTypesSchema.xml")]
		public uint deviceIndex
		{
			get
			{
				return this.m_deviceIndex;
			}
			set
			{
				this.m_deviceIndex = value;
			}
		}
		
		string m_nodeId;
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool nodeIdSpecified;
		
		uint m_deviceIndex;
	}
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.1127.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="x-schema:FdtFFHseCommunicationSchema.xml")]
	public class SmIdentifyResponse : CommonServices.Xml.XmlSettingsBase
	{
		[System.Xml.Serialization.XmlElementAttribute("SmIdentifyResponseEntry", typeof(SmIdentifyResponseEntry), Namespace="x-schema:FdtFFHseCommunicationSchema.xml")]
		public System.Collections.ArrayList SmIdentifyResponseEntry
		{
			get
			{
				return this.m_SmIdentifyResponseEntry;
			}
			set
			{
				this.m_SmIdentifyResponseEntry = value;
			}
		}
		
		[System.Xml.Serialization.XmlAttributeAttribute("nodeId", Namespace="x-schema:FDTDataTypesSchema.xml")]
		public string nodeId
		{
			get
			{
				return this.m_nodeId;
			}
			set
			{
				this.m_nodeId = value;
				this.nodeIdSpecified = true;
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
		
		System.Collections.ArrayList m_SmIdentifyResponseEntry = new System.Collections.ArrayList();
		
		string m_nodeId;
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool nodeIdSpecified;
		
		string m_communicationReference;
	}
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.1127.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="x-schema:FdtFFHseCommunicationSchema.xml")]
	public class Abort : CommonServices.Xml.XmlSettingsBase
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
}
