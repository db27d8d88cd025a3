namespace Fdt.Xml.DTMInitSchema
{
	using System.Xml.Serialization;
	using System.Collections;
	using System.Xml.Schema;
	using System;

	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.1127.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="x-schema:DTMInitSchema.xml")]
	public class FDT : CommonServices.Xml.XmlSettingsBase
	{
		[System.Xml.Serialization.XmlElementAttribute("DtmDeviceType", typeof(Fdt.Xml.FDTDataTypesSchema.DtmDeviceType), Namespace="x-schema:FDTDataTypesSchema.xml")]
		public System.Collections.ArrayList DtmDeviceType
		{
			get
			{
				return this.m_DtmDeviceType;
			}
			set
			{
				this.m_DtmDeviceType = value;
			}
		}
		
		System.Collections.ArrayList m_DtmDeviceType = new System.Collections.ArrayList();
	}
}
