using System;
using System.Xml;
using System.Xml.Serialization;
using CommonServices.Xml;

namespace Fdt.Xml.FdtFFFmsSchema
{
	/// <summary>
	/// Request that carries a variable-list access specification and a communication reference.
	/// </summary>
	public class FmsDeleteVariableListRequest: XmlSettingsBase
	{

		#region Members
		
		private string m_nodeId;
		/// <summary>
		/// A boolean that indicates if attribute nodeId is specified
		/// </summary>
		[XmlIgnore]
		public Boolean nodeIdSpecified;


		private AccessSpecificationVL m_AccessSpecificationVL;
		private System.String m_communicationReference;



		
		#endregion

		#region Constructors

		public FmsDeleteVariableListRequest()
		{
		}
		#endregion

		#region Properties

		/// <summary>
		/// A null value omits the element, and any child missing from the document reads back as
		/// null.
		/// </summary>
		[XmlElement("AccessSpecificationVL", typeof(AccessSpecificationVL), Namespace="x-schema:FdtFFFmsSchema.xml")]
		public AccessSpecificationVL AccessSpecificationVL
		{
			get
			{
				return m_AccessSpecificationVL;
			}
			set
			{
				m_AccessSpecificationVL= value;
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
				m_nodeId = value;
				nodeIdSpecified = true;
			}
		}

		/// <summary>
		/// This is written only when it is non-null, and there is no Specified flag for it.
		/// </summary>
		[XmlAttribute("communicationReference", Namespace="x-schema:FdtFFDataTypesSchema.xml")]
		public System.String communicationReference
		{
			get
			{
				return m_communicationReference;
			}
			set
			{
				m_communicationReference = value;
			}
		}

		#endregion





	}
}
