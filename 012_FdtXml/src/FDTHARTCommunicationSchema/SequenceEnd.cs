namespace Fdt.Xml.FDTHARTCommunicationSchema
{
	using System.Xml.Serialization;
	using System.Xml.Schema;
	using System;

	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.1127.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="x-schema:FDTHARTCommunicationSchema.xml")]
	public class SequenceEnd : CommonServices.Xml.XmlSettingsBase
	{
		[System.Xml.Serialization.XmlAttributeAttribute("communicationReference", Namespace="x-schema:FDTHARTCommunicationSchema.xml")]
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
