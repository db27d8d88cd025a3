namespace Fdt.Xml.FDTUserInformationSchema
{
	using System.Xml.Serialization;
	using System.Xml.Schema;
	using System;

	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.1127.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="x-schema:FDTUserInformationSchema.xml")]
	public class FDTUserInformation : CommonServices.Xml.XmlSettingsBase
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
		
		[System.Xml.Serialization.XmlAttributeAttribute("projectName", Namespace="x-schema:FDTUserInformationSchema.xml")]
		public string projectName
		{
			get
			{
				return this.m_projectName;
			}
			set
			{
				this.m_projectName = value;
			}
		}
		
		[System.Xml.Serialization.XmlAttributeAttribute("userName", Namespace="x-schema:FDTUserInformationSchema.xml")]
		public string userName
		{
			get
			{
				return this.m_userName;
			}
			set
			{
				this.m_userName = value;
			}
		}
		
		[System.Xml.Serialization.XmlAttributeAttribute("userLevel", Namespace="x-schema:FDTUserInformationSchema.xml")]
		public FDTUserInformation.userLevelEnum userLevel
		{
			get
			{
				return this.m_userLevel;
			}
			set
			{
				this.m_userLevel = value;
			}
		}
		
		[System.Xml.Serialization.XmlAttributeAttribute("oemService", Namespace="x-schema:FDTUserInformationSchema.xml")]
		[System.ComponentModel.DefaultValueAttribute(typeof(bool), "false")]
		public bool oemService
		{
			get
			{
				return this.m_oemService;
			}
			set
			{
				this.m_oemService = value;
				this.oemServiceSpecified = true;
			}
		}
		
		[System.Xml.Serialization.XmlAttributeAttribute("administrator", Namespace="x-schema:FDTUserInformationSchema.xml")]
		[System.ComponentModel.DefaultValueAttribute(typeof(bool), "false")]
		public bool administrator
		{
			get
			{
				return this.m_administrator;
			}
			set
			{
				this.m_administrator = value;
				this.administratorSpecified = true;
			}
		}
		
		[System.Xml.Serialization.XmlAttributeAttribute("loginTime", Namespace="x-schema:FDTUserInformationSchema.xml")]
		public string loginTime
		{
			get
			{
				return this.m_loginTime;
			}
			set
			{
				this.m_loginTime = value;
				this.loginTimeSpecified = true;
			}
		}
		
		[System.Xml.Serialization.XmlAttributeAttribute("loginLocation", Namespace="x-schema:FDTUserInformationSchema.xml")]
		public string loginLocation
		{
			get
			{
				return this.m_loginLocation;
			}
			set
			{
				this.m_loginLocation = value;
				this.loginLocationSpecified = true;
			}
		}
		
		[System.Xml.Serialization.XmlAttributeAttribute("sessionDescription", Namespace="x-schema:FDTUserInformationSchema.xml")]
		public string sessionDescription
		{
			get
			{
				return this.m_sessionDescription;
			}
			set
			{
				this.m_sessionDescription = value;
				this.sessionDescriptionSpecified = true;
			}
		}
		
		string m_nodeId;
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool nodeIdSpecified;
		
		string m_projectName;
		
		string m_userName;
		
		FDTUserInformation.userLevelEnum m_userLevel;
		
		bool m_oemService = ((bool) Convert.ChangeType("false", typeof(bool)));
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool oemServiceSpecified;
		
		bool m_administrator = ((bool) Convert.ChangeType("false", typeof(bool)));
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool administratorSpecified;
		
		string m_loginTime;
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool loginTimeSpecified;
		
		string m_loginLocation;
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool loginLocationSpecified;
		
		string m_sessionDescription;
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool sessionDescriptionSpecified;
		
		[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.1127.0")]
		[System.SerializableAttribute()]
		[System.Xml.Serialization.XmlTypeAttribute(Namespace="x-schema:FDTUserInformationSchema.xml")]
		public enum userLevelEnum
		{
			[System.Xml.Serialization.XmlEnumAttribute("observer")]
			observer,
			[System.Xml.Serialization.XmlEnumAttribute("operator")]
			@operator,
			[System.Xml.Serialization.XmlEnumAttribute("maintenance")]
			maintenance,
			[System.Xml.Serialization.XmlEnumAttribute("planningEngineer")]
			planningEngineer,
		}
	}
}
