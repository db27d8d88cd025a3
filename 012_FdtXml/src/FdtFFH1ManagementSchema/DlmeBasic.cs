/*
 * Groups three child elements, characteristics, info and statistics, under one
 * XmlSerializer-mapped element, along with a namespace-qualified nodeId attribute. Each child is a
 * separate object stored by reference and left null until it is assigned or read from a document,
 * and a null child is left out when serializing.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using CommonServices.Xml;

namespace Fdt.Xml.FdtFFH1ManagementSchema
{
	public class DlmeBasic: XmlSettingsBase
	{

		#region Members
		
		private string m_nodeId;
		/// <summary>
		/// A boolean that indicates if attribute nodeId is specified
		/// </summary>
		[XmlIgnore]
		public Boolean nodeIdSpecified;


		private DlmeBasicCharacteristics m_DlmeBasicCharacteristics;
		private DlmeBasicInfo m_DlmeBasicInfo;
		private DlmeBasicStatistics m_DlmeBasicStatistics;



		
		#endregion

		#region Constructors

		public DlmeBasic()
		{
		}
		#endregion

		#region Properties

		/// <summary>
		/// All three children are bound to the FdtFFH1ManagementSchema namespace, so an element
		/// with this name in any other namespace is not matched on read and the property stays
		/// null.
		/// </summary>
		[XmlElement("DlmeBasicCharacteristics", typeof(DlmeBasicCharacteristics), Namespace="x-schema:FdtFFH1ManagementSchema.xml")]
		public DlmeBasicCharacteristics DlmeBasicCharacteristics
		{
			get
			{
				return m_DlmeBasicCharacteristics;
			}
			set
			{
				m_DlmeBasicCharacteristics= value;
			}
		}

		[XmlElement("DlmeBasicInfo", typeof(DlmeBasicInfo), Namespace="x-schema:FdtFFH1ManagementSchema.xml")]
		public DlmeBasicInfo DlmeBasicInfo
		{
			get
			{
				return m_DlmeBasicInfo;
			}
			set
			{
				m_DlmeBasicInfo= value;
			}
		}

		[XmlElement("DlmeBasicStatistics", typeof(DlmeBasicStatistics), Namespace="x-schema:FdtFFH1ManagementSchema.xml")]
		public DlmeBasicStatistics DlmeBasicStatistics
		{
			get
			{
				return m_DlmeBasicStatistics;
			}
			set
			{
				m_DlmeBasicStatistics= value;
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
				// The flag is set on every assignment, including during deserialization, so a
				// document that carried nodeId writes it back out.
				m_nodeId = value;
				nodeIdSpecified = true;
			}
		}

		#endregion





	}
}
