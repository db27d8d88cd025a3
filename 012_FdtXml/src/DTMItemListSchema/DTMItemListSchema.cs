namespace Fdt.Xml.DTMItemListSchema
{
	using System.Xml.Serialization;
	using System.Collections;
	using System.Xml.Schema;
	using System;

	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.1127.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="x-schema:DTMItemListSchema.xml")]
	public class UpperRawValue : CommonServices.Xml.XmlSettingsBase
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
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="x-schema:DTMItemListSchema.xml")]
	public class DtmItemList : CommonServices.Xml.XmlSettingsBase
	{
		[System.Xml.Serialization.XmlElementAttribute("DtmItem", typeof(DtmItem), Namespace="x-schema:DTMItemListSchema.xml")]
		public System.Collections.ArrayList DtmItem
		{
			get
			{
				return this.m_DtmItem;
			}
			set
			{
				this.m_DtmItem = value;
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
		
		System.Collections.ArrayList m_DtmItem = new System.Collections.ArrayList();
		
		string m_nodeId;
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool nodeIdSpecified;
	}
}
