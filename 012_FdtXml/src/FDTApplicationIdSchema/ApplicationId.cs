namespace Fdt.Xml.FDTApplicationIdSchema
{
	using System.Xml.Serialization;
	using System.Xml.Schema;
	using System;

	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.1127.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="x-schema:FDTApplicationIdSchema.xml")]
	public class ApplicationId : CommonServices.Xml.XmlSettingsBase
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
		
		[System.Xml.Serialization.XmlAttributeAttribute("applicationId", Namespace="x-schema:FDTApplicationIdSchema.xml")]
		public ApplicationId.applicationIdEnum applicationId
		{
			get
			{
				return this.m_applicationId;
			}
			set
			{
				this.m_applicationId = value;
			}
		}
		
		string m_nodeId;
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool nodeIdSpecified;
		
		ApplicationId.applicationIdEnum m_applicationId;
		
		[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.1127.0")]
		[System.SerializableAttribute()]
		[System.Xml.Serialization.XmlTypeAttribute(Namespace="x-schema:FDTApplicationIdSchema.xml")]
		public enum applicationIdEnum
		{
			[System.Xml.Serialization.XmlEnumAttribute("fdtAdjustSetValue")]
			fdtAdjustSetValue,
			[System.Xml.Serialization.XmlEnumAttribute("fdtAssetManagement")]
			fdtAssetManagement,
			[System.Xml.Serialization.XmlEnumAttribute("fdtAuditTrail")]
			fdtAuditTrail,
			[System.Xml.Serialization.XmlEnumAttribute("fdtConfiguration")]
			fdtConfiguration,
			[System.Xml.Serialization.XmlEnumAttribute("fdtDiagnosis")]
			fdtDiagnosis,
			[System.Xml.Serialization.XmlEnumAttribute("fdtForce")]
			fdtForce,
			[System.Xml.Serialization.XmlEnumAttribute("fdtManagement")]
			fdtManagement,
			[System.Xml.Serialization.XmlEnumAttribute("fdtObserve")]
			fdtObserve,
			[System.Xml.Serialization.XmlEnumAttribute("fdtOfflineCompare")]
			fdtOfflineCompare,
			[System.Xml.Serialization.XmlEnumAttribute("fdtOfflineParameterize")]
			fdtOfflineParameterize,
			[System.Xml.Serialization.XmlEnumAttribute("fdtOnlineCompare")]
			fdtOnlineCompare,
			[System.Xml.Serialization.XmlEnumAttribute("fdtOnlineParameterize")]
			fdtOnlineParameterize,
		}
	}
}
