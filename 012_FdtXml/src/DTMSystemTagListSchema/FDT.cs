using System;
using System.Xml;
using System.Xml.Serialization;
using CommonServices.Xml;

namespace Fdt.Xml.DTMSystemTagListSchema
{
	/// <summary>
	/// Root of the tag-list document, holding the parent and child DTM lists.
	/// </summary>
	public class FDT: XmlSettingsBase
	{

		#region Members
		
		private string m_nodeId;
		/// <summary>
		/// A boolean that indicates if attribute nodeId is specified
		/// </summary>
		[XmlIgnore]
		public Boolean nodeIdSpecified;


		/// <summary>
		/// Both lists start null and stay null when the document leaves them out.
		/// </summary>
		private DtmParentList m_DtmParentList;
		private DtmChildList m_DtmChildList;



		
		#endregion

		#region Constructors

		public FDT()
		{
		}
		#endregion

		#region Properties

		/// <summary>
		/// The namespace is the tag-list schema, while nodeId uses the data-types schema. Both must
		/// match the document.
		/// </summary>
		[XmlElement("DtmParentList", typeof(DtmParentList), Namespace="x-schema:DTMSystemTagListSchema.xml")]
		public DtmParentList DtmParentList
		{
			get
			{
				return m_DtmParentList;
			}
			set
			{
				m_DtmParentList= value;
			}
		}

		[XmlElement("DtmChildList", typeof(DtmChildList), Namespace="x-schema:DTMSystemTagListSchema.xml")]
		public DtmChildList DtmChildList
		{
			get
			{
				return m_DtmChildList;
			}
			set
			{
				m_DtmChildList= value;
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
				// Any assignment marks nodeId for output, even null.
				nodeIdSpecified = true;
			}
		}

		#endregion





	}
}
