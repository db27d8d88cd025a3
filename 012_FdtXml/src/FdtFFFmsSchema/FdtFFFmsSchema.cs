namespace Fdt.Xml.FdtFFFmsSchema
{
	using System.Xml.Serialization;
	using System.Xml.Schema;
	using System;

	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.1127.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="x-schema:FdtFFFmsSchema.xml")]
	public class FmsGenericDownloadSegmentRequest : CommonServices.Xml.XmlSettingsBase
	{
		[System.Xml.Serialization.XmlElementAttribute("AccessSpecificationDomain", typeof(AccessSpecificationDomain), Namespace="x-schema:FdtFFFmsSchema.xml")]
		public AccessSpecificationDomain AccessSpecificationDomain
		{
			get
			{
				return this.m_AccessSpecificationDomain;
			}
			set
			{
				this.m_AccessSpecificationDomain = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute("CommunicationData", typeof(Fdt.Xml.FDTDataTypesSchema.CommunicationData), Namespace="x-schema:FDTDataTypesSchema.xml")]
		public Fdt.Xml.FDTDataTypesSchema.CommunicationData CommunicationData
		{
			get
			{
				return this.m_CommunicationData;
			}
			set
			{
				this.m_CommunicationData = value;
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

		[System.Xml.Serialization.XmlAttributeAttribute("moreFollows", Namespace="x-schema:FdtFFFmsSchema.xml")]
		[System.ComponentModel.DefaultValueAttribute(typeof(bool), "true")]
		public bool moreFollows
		{
			get
			{
				return this.m_moreFollows;
			}
			set
			{
				this.m_moreFollows = value;
			}
		}
		
		AccessSpecificationDomain m_AccessSpecificationDomain;
		
		Fdt.Xml.FDTDataTypesSchema.CommunicationData m_CommunicationData;
		
		string m_nodeId;
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool nodeIdSpecified;
		
		string m_communicationReference;
		
		bool m_moreFollows = ((bool) Convert.ChangeType("true", typeof(bool)));
	}
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.1127.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="x-schema:FdtFFFmsSchema.xml")]
	public class FmsAbortIndication : CommonServices.Xml.XmlSettingsBase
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

		[System.Xml.Serialization.XmlAttributeAttribute("locallyGenerated", Namespace="x-schema:FdtFFFmsSchema.xml")]
		[System.ComponentModel.DefaultValueAttribute(typeof(bool), "true")]
		public bool locallyGenerated
		{
			get
			{
				return this.m_locallyGenerated;
			}
			set
			{
				this.m_locallyGenerated = value;
			}
		}

		[System.Xml.Serialization.XmlAttributeAttribute("abortIdentifier", Namespace="x-schema:FdtFFFmsSchema.xml")]
		public abortIdentifierEnum abortIdentifier
		{
			get
			{
				return this.m_abortIdentifier;
			}
			set
			{
				this.m_abortIdentifier = value;
			}
		}
		
		[System.Xml.Serialization.XmlAttributeAttribute("abortReason", Namespace="x-schema:FdtFFFmsSchema.xml")]
		public ushort abortReason
		{
			get
			{
				return this.m_abortReason;
			}
			set
			{
				this.m_abortReason = value;
			}
		}
		
		[System.Xml.Serialization.XmlAttributeAttribute("abortDetail", Namespace="x-schema:FdtFFFmsSchema.xml")]
		public byte[] abortDetail
		{
			get
			{
				return this.m_abortDetail;
			}
			set
			{
				this.m_abortDetail = value;
				this.abortDetailSpecified = true;
			}
		}
		
		string m_nodeId;
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool nodeIdSpecified;
		
		string m_communicationReference;
		
		bool m_locallyGenerated = ((bool) Convert.ChangeType("true", typeof(bool)));
		
		abortIdentifierEnum m_abortIdentifier;
		
		ushort m_abortReason;
		
		byte[] m_abortDetail;
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool abortDetailSpecified;
	}
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.1127.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="x-schema:FdtFFFmsSchema.xml")]
	public class CommonErrorType : CommonServices.Xml.XmlSettingsBase
	{
		[System.Xml.Serialization.XmlElementAttribute("ErrorInfo", typeof(ErrorInfo), Namespace="x-schema:FdtFFFmsSchema.xml")]
		public ErrorInfo ErrorInfo
		{
			get
			{
				return this.m_ErrorInfo;
			}
			set
			{
				this.m_ErrorInfo = value;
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
		
		ErrorInfo m_ErrorInfo;
		
		string m_nodeId;
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool nodeIdSpecified;
	}
}
