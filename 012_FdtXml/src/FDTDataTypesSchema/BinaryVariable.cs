using System;
using System.Xml;
using System.Xml.Serialization;
using CommonServices.Xml;

namespace Fdt.Xml.FDTDataTypesSchema
{
	/// <summary>
	/// Binary value written as a single attribute.
	/// </summary>
	public class BinaryVariable: XmlSettingsBase
	{

		#region Members
		
		private string m_nodeId;
		/// <summary>
		/// A boolean that indicates if attribute nodeId is specified
		/// </summary>
		[XmlIgnore]
		public Boolean nodeIdSpecified;


		/// <summary>
		/// XmlSerializer writes a byte array attribute as base64 text. A null array omits the
		/// attribute, while an empty array writes an empty string.
		/// </summary>
		private System.Byte[] m_binData;



		
		#endregion

		#region Constructors

		public BinaryVariable()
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

		/// <summary nodeId="48616">
		/// 
		///               Number in Base 2
		///             
		/// </summary>
		[XmlAttribute("binData", Namespace="x-schema:FDTDataTypesSchema.xml")]
		public System.Byte[] binData
		{
			get
			{
				return m_binData;
			}
			set
			{
				// The array is stored by reference, so later changes to the caller's array show up
				// here.
				m_binData = value;
			}
		}

		#endregion





	}
}
