namespace Fdt.Xml.FDTDataTypesSchema
{
	using System.Xml.Serialization;
	using System.Xml.Schema;
	using System;

	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.1127.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="x-schema:FDTDataTypesSchema.xml")]
	public class Value : CommonServices.Xml.XmlSettingsBase
	{
		[System.Xml.Serialization.XmlElementAttribute("Display", typeof(Display), Namespace="x-schema:FDTDataTypesSchema.xml")]
		public Display Display
		{
			get
			{
				return this.m_Display;
			}
			set
			{
				this.m_Display = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute("Variant", typeof(Variant), Namespace="x-schema:FDTDataTypesSchema.xml")]
		public Variant Variant
		{
			get
			{
				return this.m_Variant;
			}
			set
			{
				this.m_Variant = value;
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
		
		Display m_Display;
		
		Variant m_Variant;
		
		string m_nodeId;
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool nodeIdSpecified;
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool readAccessSpecified;
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool writeAccessSpecified;
		
		bool m_readAccess = ((bool) Convert.ChangeType("true", typeof(bool)));
		
		bool m_writeAccess = ((bool) Convert.ChangeType("false", typeof(bool)));
	}
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.1127.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="x-schema:FDTDataTypesSchema.xml")]
	public class NumberData : CommonServices.Xml.XmlSettingsBase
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
		
		[System.Xml.Serialization.XmlAttributeAttribute("number", Namespace="x-schema:FDTDataTypesSchema.xml")]
		public double number
		{
			get
			{
				return this.m_number;
			}
			set
			{
				this.m_number = value;
			}
		}
		
		string m_nodeId;
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool nodeIdSpecified;
		
		double m_number;
	}
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.1127.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="x-schema:FDTDataTypesSchema.xml")]
	public class DeviceIcon : CommonServices.Xml.XmlSettingsBase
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
		
		[System.Xml.Serialization.XmlAttributeAttribute("path", Namespace="x-schema:FDTDataTypesSchema.xml")]
		public string path
		{
			get
			{
				return this.m_path;
			}
			set
			{
				this.m_path = value;
			}
		}
		
		string m_nodeId;
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool nodeIdSpecified;
		
		string m_path;
	}
}
