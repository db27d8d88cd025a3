namespace Fdt.Xml.DTMAuditTrailSchema
{
	using System.Xml.Serialization;
	using System.Xml.Schema;
	using System;

	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.1127.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="x-schema:DTMAuditTrailSchema.xml")]
	public class ChangedFrom : CommonServices.Xml.XmlSettingsBase
	{
		[System.Xml.Serialization.XmlElementAttribute("AuditTrailVariable", typeof(AuditTrailVariable), Namespace="x-schema:DTMAuditTrailSchema.xml")]
		public AuditTrailVariable AuditTrailVariable
		{
			get
			{
				return this.m_AuditTrailVariable;
			}
			set
			{
				this.m_AuditTrailVariable = value;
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
		
		AuditTrailVariable m_AuditTrailVariable;
		
		string m_nodeId;
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool nodeIdSpecified;
	}
}
