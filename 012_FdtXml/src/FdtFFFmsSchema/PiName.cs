using System;
using System.Xml;
using System.Xml.Serialization;
using CommonServices.Xml;

namespace Fdt.Xml.FdtFFFmsSchema
{
	/// <summary>
	/// Carries a single name attribute together with the optional nodeId attribute.
	/// </summary>
	public class PiName: XmlSettingsBase
	{

		#region Members
		
		private string m_nodeId;
		/// <summary>
		/// A boolean that indicates if attribute nodeId is specified
		/// </summary>
		[XmlIgnore]
		public Boolean nodeIdSpecified;


		private System.String m_name;



		
		#endregion

		#region Constructors

		public PiName()
		{
		}
		#endregion

		#region Properties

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
		/// There is no Specified flag, so null leaves the attribute out and any non-null string,
		/// including an empty one, is written.
		/// </summary>
		[XmlAttribute("name", Namespace="x-schema:FDTDataTypesSchema.xml")]
		public System.String name
		{
			get
			{
				return m_name;
			}
			set
			{
				m_name = value;
			}
		}

		#endregion





	}
}
