namespace Fdt.Xml.FdtFFH1ManagementSchema
{
	using System.Xml.Serialization;
	using System.Xml.Schema;
	using System;

	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.1127.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="x-schema:FdtFFH1ManagementSchema.xml")]
	public class ChannelNumber : CommonServices.Xml.XmlSettingsBase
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

		[System.Xml.Serialization.XmlAttributeAttribute("readAccess", Namespace="x-schema:FDTDataTypesSchema.xml")]
		public bool readAccess
		{
			get
			{
				return this.m_readAccess;
			}
			set
			{
				this.m_readAccess = value;
				this.readAccessSpecified = true;
			}
		}

		[System.Xml.Serialization.XmlAttributeAttribute("writeAccess", Namespace="x-schema:FDTDataTypesSchema.xml")]
		public bool writeAccess
		{
			get
			{
				return this.m_writeAccess;
			}
			set
			{
				this.m_writeAccess = value;
				this.writeAccessSpecified = true;
			}
		}

		[System.Xml.Serialization.XmlAttributeAttribute("channelNumber", Namespace="x-schema:FdtFFH1ManagementSchema.xml")]
		public ushort channelNumber
		{
			get
			{
				return this.m_channelNumber;
			}
			set
			{
				this.m_channelNumber = value;
			}
		}
		
		string m_nodeId;
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool nodeIdSpecified;
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool readAccessSpecified;
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool writeAccessSpecified;
		
		ushort m_channelNumber;
		
		bool m_readAccess = ((bool) Convert.ChangeType("true", typeof(bool)));
		
		bool m_writeAccess = ((bool) Convert.ChangeType("false", typeof(bool)));
	}
}
