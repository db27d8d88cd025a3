using System;
using System.Xml;
using System.Xml.Serialization;
using CommonServices.Xml;
using System.Collections;

namespace Fdt.Xml.FDTDataTypesSchema
{
	/// <summary>
	/// List of EnumeratorEntry elements, stored in an untyped ArrayList.
	/// </summary>
	public class BitEnumeratorEntries: XmlSettingsBase
	{

		#region Members
		
		private string m_nodeId;
		/// <summary>
		/// A boolean that indicates if attribute nodeId is specified
		/// </summary>
		[XmlIgnore]
		public Boolean nodeIdSpecified;


		/// <summary>
		/// Starts empty. Every item must be an EnumeratorEntry, or serialization fails.
		/// </summary>
		private ArrayList m_EnumeratorEntry= new ArrayList();



		
		#endregion

		#region Constructors

		public BitEnumeratorEntries()
		{
		}
		#endregion

		#region Properties

		[XmlElement("EnumeratorEntry", typeof(EnumeratorEntry), Namespace="x-schema:FDTDataTypesSchema.xml")]
		public ArrayList EnumeratorEntry
		{
			get
			{
				return m_EnumeratorEntry;
			}
			set
			{
				// Replacing the list with null removes the empty default, so readers must handle
				// null.
				m_EnumeratorEntry= value;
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

		#endregion





	}
}
