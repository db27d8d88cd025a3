/*
 * Maps an FMS define-variable-list response: an optional Index child element from the FF data
 * types schema, a flagged nodeId attribute and a communicationReference attribute.
 */
using System;
using System.Xml.Serialization;

namespace Fdt.Xml.FdtFFFmsSchema {
	public class FmsDefineVariableListResponse : CommonServices.Xml.XmlSettingsBase {
		
		private Fdt.Xml.FdtFFDataTypesSchema.Index m_Index;
		
		private string m_nodeId;
		
		[XmlIgnore]
		public bool nodeIdSpecified;
		
		private string m_communicationReference;

		public FmsDefineVariableListResponse()
		{
		}

		[XmlElement("Index", typeof(Fdt.Xml.FdtFFDataTypesSchema.Index), Namespace="x-schema:FdtFFDataTypesSchema.xml")]
		public Fdt.Xml.FdtFFDataTypesSchema.Index Index {
			get {
				return m_Index;
			}
			set {
				m_Index = value;
			}
		}

		[XmlAttribute("nodeId", Namespace="x-schema:FDTDataTypesSchema.xml")]
		public string nodeId {
			get {
				return m_nodeId;
			}
			set {
				m_nodeId = value;
				nodeIdSpecified = true;
			}
		}

		/// <summary>
		/// Held as a string with no Specified flag, so it is written whenever it is non-null and
		/// reads back as null when absent.
		/// </summary>
		[XmlAttribute("communicationReference", Namespace="x-schema:FdtFFDataTypesSchema.xml")]
		public string communicationReference {
			get {
				return m_communicationReference;
			}
			set {
				m_communicationReference = value;
			}
		}

	}
}
