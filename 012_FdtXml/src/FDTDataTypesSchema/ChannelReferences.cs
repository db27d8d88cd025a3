using System;
using System.Xml;
using System.Xml.Serialization;
using CommonServices.Xml;
using System.Collections;

namespace Fdt.Xml.FDTDataTypesSchema
{
	/// <summary>
	/// List of ChannelReference elements, stored in an untyped ArrayList.
	/// </summary>
	public class ChannelReferences: XmlSettingsBase
	{

		#region Members
		
		private string m_nodeId;
		/// <summary>
		/// A boolean that indicates if attribute nodeId is specified
		/// </summary>
		[XmlIgnore]
		public Boolean nodeIdSpecified;


		/// <summary>
		/// Created empty, so an unset list writes no elements. Adding an item of any other type
		/// makes serialization fail.
		/// </summary>
		private ArrayList m_ChannelReference= new ArrayList();



		
		#endregion

		#region Constructors

		public ChannelReferences()
		{
		}
		#endregion

		#region Properties

		[XmlElement("ChannelReference", typeof(ChannelReference), Namespace="x-schema:FDTDataTypesSchema.xml")]
		public ArrayList ChannelReference
		{
			get
			{
				return m_ChannelReference;
			}
			set
			{
				// Assigning null replaces the list, and callers that read it afterwards must
				// handle null.
				m_ChannelReference= value;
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
