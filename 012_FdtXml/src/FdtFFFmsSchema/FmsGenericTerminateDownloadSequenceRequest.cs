using System;
using System.Xml;
using System.Xml.Serialization;
using CommonServices.Xml;

namespace Fdt.Xml.FdtFFFmsSchema
{
	/// <summary>
	/// Request that carries a domain access specification and a communication reference.
	/// </summary>
	public class FmsGenericTerminateDownloadSequenceRequest: XmlSettingsBase
	{

		#region Members
		
		private string m_nodeId;
		/// <summary>
		/// A boolean that indicates if attribute nodeId is specified
		/// </summary>
		[XmlIgnore]
		public Boolean nodeIdSpecified;


		private AccessSpecificationDomain m_AccessSpecificationDomain;
		private System.String m_communicationReference;



		
		#endregion

		#region Constructors

		public FmsGenericTerminateDownloadSequenceRequest()
		{
		}
		#endregion

		#region Properties

		/// <summary>
		/// A null value omits the element. The element is read from the Fms schema namespace, not
		/// the data-types one.
		/// </summary>
		[XmlElement("AccessSpecificationDomain", typeof(AccessSpecificationDomain), Namespace="x-schema:FdtFFFmsSchema.xml")]
		public AccessSpecificationDomain AccessSpecificationDomain
		{
			get
			{
				return m_AccessSpecificationDomain;
			}
			set
			{
				m_AccessSpecificationDomain= value;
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
		/// The attribute belongs to the FF data-types namespace. A document using a different
		/// prefix binding will not fill it.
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
