using System;
using System.Xml;
using System.Xml.Serialization;
using CommonServices.Xml;

namespace Fdt.Xml.FdtFFFmsSchema
{
	/// <summary>
	/// Positive response to a request. It is identified by communicationReference and names which
	/// request type it answers.
	/// </summary>
	public class FmsStandardResponse: XmlSettingsBase
	{

		#region Members
		
		private string m_nodeId;
		/// <summary>
		/// A boolean that indicates if attribute nodeId is specified
		/// </summary>
		[XmlIgnore]
		public Boolean nodeIdSpecified;


		private System.String m_communicationReference;
		private responseTypeEnum m_responseType;


		/// <summary>
		/// The XmlEnum names are the exact attribute texts. Reading any other text fails
		/// deserialization, and renaming a member breaks existing documents.
		/// </summary>
		public enum responseTypeEnum
		{
			[XmlEnum("FmsWrite")]
			FmsWrite,
			[XmlEnum("FmsDeleteVariableList")]
			FmsDeleteVariableList,
			[XmlEnum("FmsGenericInitiateDownloadSequence")]
			FmsGenericInitiateDownloadSequence,
			[XmlEnum("FmsGenericDownloadSegment")]
			FmsGenericDownloadSegment,
			[XmlEnum("FmsAbort")]
			FmsAbort
		}
		
		#endregion

		#region Constructors

		public FmsStandardResponse()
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
		/// A null value leaves the attribute out, because there is no Specified flag here.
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

		/// <summary nodeId="46484">
		/// 
		///               The positive response condition for the FMS request.
		///             
		/// </summary>
		[XmlAttribute("responseType", Namespace="x-schema:FdtFFFmsSchema.xml")]
		public responseTypeEnum responseType
		{
			// There is no Specified flag, so this attribute is always written. An unset instance
			// writes FmsWrite, the first enum member.
			get
			{
				return m_responseType;
			}
			set
			{
				m_responseType = value;
			}
		}

		#endregion





	}
}
