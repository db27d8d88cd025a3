using System;
using System.Xml;
using System.Xml.Serialization;
using CommonServices.Xml;

namespace Fdt.Xml.FDTDataTypesSchema
{
	/// <summary>
	/// Lower range bound, given as number data and a channel reference. Either may be null when the
	/// document omits it.
	/// </summary>
	public class LowerRange: XmlSettingsBase
	{

		#region Members
		
		private string m_nodeId;
		/// <summary>
		/// A boolean that indicates if attribute nodeId is specified
		/// </summary>
		[XmlIgnore]
		public Boolean nodeIdSpecified;


		/// <summary>
		/// Both child fields start null. Nothing here requires exactly one of them to be present.
		/// </summary>
		private NumberData m_NumberData;
		private ChannelReference m_ChannelReference;



		
		#endregion

		#region Constructors

		public LowerRange()
		{
		}
		#endregion

		#region Properties

		[XmlElement("NumberData", typeof(NumberData), Namespace="x-schema:FDTDataTypesSchema.xml")]
		public NumberData NumberData
		{
			get
			{
				return m_NumberData;
			}
			set
			{
				m_NumberData= value;
			}
		}

		[XmlElement("ChannelReference", typeof(ChannelReference), Namespace="x-schema:FDTDataTypesSchema.xml")]
		public ChannelReference ChannelReference
		{
			get
			{
				return m_ChannelReference;
			}
			set
			{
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
				// Assignment sets nodeIdSpecified regardless of the value.
				nodeIdSpecified = true;
			}
		}

		#endregion





	}
}
