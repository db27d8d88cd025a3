/*
 * Maps one XML element onto objects for XmlSerializer: seven optional child elements, each held as
 * a reference to its own schema type, plus a nodeId attribute. Every property is a plain get/set
 * over a private field, so reading a document fills the fields and writing one emits whichever
 * children are non-null. The class sets no rule among the children, so any combination of them may
 * be set at the same time.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using CommonServices.Xml;

namespace Fdt.Xml.FdtFFFmsSchema
{
	public class AccessSpecificationOd: XmlSettingsBase
	{

		#region Members
		
		private string m_nodeId;
		/// <summary>
		/// A boolean that indicates if attribute nodeId is specified
		/// </summary>
		[XmlIgnore]
		public Boolean nodeIdSpecified;


		/// <summary>
		/// The Index type is fully qualified because it comes from the FdtFFDataTypesSchema
		/// namespace, and its element is bound to that schema's namespace rather than the
		/// FdtFFFmsSchema one used by the other six children.
		/// </summary>
		private Fdt.Xml.FdtFFDataTypesSchema.Index m_Index;
		private VariableName m_VariableName;
		private VariableListName m_VariableListName;
		private DomainName m_DomainName;
		private EventName m_EventName;
		private PiName m_PiName;
		private StartIndex m_StartIndex;



		
		#endregion

		#region Constructors

		public AccessSpecificationOd()
		{
		}
		#endregion

		#region Properties

		[XmlElement("Index", typeof(Fdt.Xml.FdtFFDataTypesSchema.Index), Namespace="x-schema:FdtFFDataTypesSchema.xml")]
		public Fdt.Xml.FdtFFDataTypesSchema.Index Index
		{
			get
			{
				return m_Index;
			}
			set
			{
				m_Index= value;
			}
		}

		[XmlElement("VariableName", typeof(VariableName), Namespace="x-schema:FdtFFFmsSchema.xml")]
		public VariableName VariableName
		{
			get
			{
				return m_VariableName;
			}
			set
			{
				m_VariableName= value;
			}
		}

		[XmlElement("VariableListName", typeof(VariableListName), Namespace="x-schema:FdtFFFmsSchema.xml")]
		public VariableListName VariableListName
		{
			get
			{
				return m_VariableListName;
			}
			set
			{
				m_VariableListName= value;
			}
		}

		[XmlElement("DomainName", typeof(DomainName), Namespace="x-schema:FdtFFFmsSchema.xml")]
		public DomainName DomainName
		{
			get
			{
				return m_DomainName;
			}
			set
			{
				m_DomainName= value;
			}
		}

		[XmlElement("EventName", typeof(EventName), Namespace="x-schema:FdtFFFmsSchema.xml")]
		public EventName EventName
		{
			get
			{
				return m_EventName;
			}
			set
			{
				m_EventName= value;
			}
		}

		[XmlElement("PiName", typeof(PiName), Namespace="x-schema:FdtFFFmsSchema.xml")]
		public PiName PiName
		{
			get
			{
				return m_PiName;
			}
			set
			{
				m_PiName= value;
			}
		}

		[XmlElement("StartIndex", typeof(StartIndex), Namespace="x-schema:FdtFFFmsSchema.xml")]
		public StartIndex StartIndex
		{
			get
			{
				return m_StartIndex;
			}
			set
			{
				m_StartIndex= value;
			}
		}

		/// <summary nodeId="10106">
		/// 
		///               nodeId is a unique identifier for a Block.
		///               nodeId (assigned by the Interoperability Task Force) is used to associate 
		///             
		/// </summary>
		[XmlAttribute("nodeId", Namespace="x-schema:FDTDataTypesSchema.xml")]
		public string nodeId
		{
			get
			{
				return m_nodeId;
			}
			set
			{
				// Setting nodeId through this property also raises nodeIdSpecified, which
				// XmlSerializer checks to decide whether to write the attribute.
				m_nodeId = value;
				nodeIdSpecified = true;
			}
		}

		#endregion





	}
}
