/*
 * Holds eleven link-level settings as child elements of one XML element, each typed as its own
 * class from the same H1 management schema, plus a nodeId attribute. XmlSerializer fills the
 * private fields through the setters when reading and reads them back through the getters when
 * writing, and no property does anything beyond storing or returning its field. None of the
 * children is created up front, so each one is null until set, and callers must check before
 * dereferencing a child of an object built in code or read from a sparse document.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using CommonServices.Xml;

namespace Fdt.Xml.FdtFFH1ManagementSchema
{
	public class DlmeLinkSettings: XmlSettingsBase
	{

		#region Members
		
		private string m_nodeId;
		/// <summary>
		/// A boolean that indicates if attribute nodeId is specified
		/// </summary>
		[XmlIgnore]
		public Boolean nodeIdSpecified;


		/// <summary>
		/// The fields carry no defaults and no checks between them; for example, setting
		/// FirstUnpolledNodeId leaves NumConsecUnpolledNodeId untouched, so keeping related values
		/// consistent is left to the caller.
		/// </summary>
		private SlotTime m_SlotTime;
		private PerDlpduPhlOverhead m_PerDlpduPhlOverhead;
		private MaxResponseDelay m_MaxResponseDelay;
		private FirstUnpolledNodeId m_FirstUnpolledNodeId;
		private ThisLink m_ThisLink;
		private MinInterPduDelay m_MinInterPduDelay;
		private NumConsecUnpolledNodeId m_NumConsecUnpolledNodeId;
		private PreambleExtension m_PreambleExtension;
		private PostTransGapExtension m_PostTransGapExtension;
		private MaxInterChanSignalSkew m_MaxInterChanSignalSkew;
		private TimeSyncClass m_TimeSyncClass;



		
		#endregion

		#region Constructors

		public DlmeLinkSettings()
		{
		}
		#endregion

		#region Properties

		/// <summary>
		/// Each XmlElement attribute gives both the element name and its type, so renaming a
		/// property does not change the XML name, but changing the string does and stops existing
		/// documents from matching.
		/// </summary>
		[XmlElement("SlotTime", typeof(SlotTime), Namespace="x-schema:FdtFFH1ManagementSchema.xml")]
		public SlotTime SlotTime
		{
			get
			{
				return m_SlotTime;
			}
			set
			{
				m_SlotTime= value;
			}
		}

		[XmlElement("PerDlpduPhlOverhead", typeof(PerDlpduPhlOverhead), Namespace="x-schema:FdtFFH1ManagementSchema.xml")]
		public PerDlpduPhlOverhead PerDlpduPhlOverhead
		{
			get
			{
				return m_PerDlpduPhlOverhead;
			}
			set
			{
				m_PerDlpduPhlOverhead= value;
			}
		}

		[XmlElement("MaxResponseDelay", typeof(MaxResponseDelay), Namespace="x-schema:FdtFFH1ManagementSchema.xml")]
		public MaxResponseDelay MaxResponseDelay
		{
			get
			{
				return m_MaxResponseDelay;
			}
			set
			{
				m_MaxResponseDelay= value;
			}
		}

		[XmlElement("FirstUnpolledNodeId", typeof(FirstUnpolledNodeId), Namespace="x-schema:FdtFFH1ManagementSchema.xml")]
		public FirstUnpolledNodeId FirstUnpolledNodeId
		{
			get
			{
				return m_FirstUnpolledNodeId;
			}
			set
			{
				m_FirstUnpolledNodeId= value;
			}
		}

		[XmlElement("ThisLink", typeof(ThisLink), Namespace="x-schema:FdtFFH1ManagementSchema.xml")]
		public ThisLink ThisLink
		{
			get
			{
				return m_ThisLink;
			}
			set
			{
				m_ThisLink= value;
			}
		}

		[XmlElement("MinInterPduDelay", typeof(MinInterPduDelay), Namespace="x-schema:FdtFFH1ManagementSchema.xml")]
		public MinInterPduDelay MinInterPduDelay
		{
			get
			{
				return m_MinInterPduDelay;
			}
			set
			{
				m_MinInterPduDelay= value;
			}
		}

		[XmlElement("NumConsecUnpolledNodeId", typeof(NumConsecUnpolledNodeId), Namespace="x-schema:FdtFFH1ManagementSchema.xml")]
		public NumConsecUnpolledNodeId NumConsecUnpolledNodeId
		{
			get
			{
				return m_NumConsecUnpolledNodeId;
			}
			set
			{
				m_NumConsecUnpolledNodeId= value;
			}
		}

		[XmlElement("PreambleExtension", typeof(PreambleExtension), Namespace="x-schema:FdtFFH1ManagementSchema.xml")]
		public PreambleExtension PreambleExtension
		{
			get
			{
				return m_PreambleExtension;
			}
			set
			{
				m_PreambleExtension= value;
			}
		}

		[XmlElement("PostTransGapExtension", typeof(PostTransGapExtension), Namespace="x-schema:FdtFFH1ManagementSchema.xml")]
		public PostTransGapExtension PostTransGapExtension
		{
			get
			{
				return m_PostTransGapExtension;
			}
			set
			{
				m_PostTransGapExtension= value;
			}
		}

		[XmlElement("MaxInterChanSignalSkew", typeof(MaxInterChanSignalSkew), Namespace="x-schema:FdtFFH1ManagementSchema.xml")]
		public MaxInterChanSignalSkew MaxInterChanSignalSkew
		{
			get
			{
				return m_MaxInterChanSignalSkew;
			}
			set
			{
				m_MaxInterChanSignalSkew= value;
			}
		}

		[XmlElement("TimeSyncClass", typeof(TimeSyncClass), Namespace="x-schema:FdtFFH1ManagementSchema.xml")]
		public TimeSyncClass TimeSyncClass
		{
			get
			{
				return m_TimeSyncClass;
			}
			set
			{
				m_TimeSyncClass= value;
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
				// Any assignment, including one made while reading a document, sets
				// nodeIdSpecified, which XmlSerializer consults so the attribute is written only
				// once a value has been given.
				m_nodeId = value;
				nodeIdSpecified = true;
			}
		}

		#endregion





	}
}
