namespace Fdt.Xml.DTMFunctionsSchema
{
	using System.Xml.Serialization;
	using System.Xml.Schema;
	using System;

	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.1127.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="x-schema:DTMFunctionsSchema.xml")]
	public class MimeType : CommonServices.Xml.XmlSettingsBase
	{
		[System.Xml.Serialization.XmlAttributeAttribute("mime-type", Namespace="x-schema:DTMFunctionsSchema.xml")]
		public string mime_type
		{
			get
			{
				return this.m_mime_type;
			}
			set
			{
				this.m_mime_type = value;
				this.mime_typeSpecified = true;
			}
		}
		
		string m_mime_type;
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool mime_typeSpecified;
	}
}
