/*
 * Defines XML-serializable message records whose properties map to attributes or child elements in
 * several schema namespaces, so an XmlSerializer can read and write them. Optional attributes are
 * paired with a public, XmlIgnore'd bool ...Specified field. The property setter turns that field
 * on, and the serializer uses it to decide whether the attribute is emitted. Attributes without
 * such a flag are always written, even at their default value.
 */
using System;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using CommonServices.Xml;

namespace Fdt.Xml.FdtFFH1CommunicationSchema
{
	public class SmReplyFB : XmlSettingsBase
	{
		private Fdt.Xml.FdtFFDataTypesSchema.Index m_Index;
		private Fdt.Xml.FdtFFDataTypesSchema.IndexList m_IndexList;
		private string m_nodeId;
		/// <summary>
		/// XmlSerializer treats this field as the presence flag for nodeId: the attribute is
		/// written only while the flag is true, and reading a document sets it when the attribute
		/// appears. XmlIgnore keeps the flag itself out of the XML.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore()]
		public bool nodeIdSpecified = false;
		private uint m_vfdRef;
		[System.Xml.Serialization.XmlIgnore()]
		public bool moreVCRLSpecified = false;
		private short m_versionOd;
		/// <summary>
		/// ChangeType parses the text to false, so a new object reports moreVCRL as false but does
		/// not write it until moreVCRLSpecified is set.
		/// </summary>
		private bool m_moreVCRL = ((bool)(System.Convert.ChangeType("false", typeof(bool))));

		public SmReplyFB()
		{
		}

		/// <summary>
		/// Index and IndexList are independent child elements from the data types namespace; a null
		/// reference is left out of the output.
		/// </summary>
		[System.Xml.Serialization.XmlElement("Index", typeof(Fdt.Xml.FdtFFDataTypesSchema.Index), Namespace="x-schema:FdtFFDataTypesSchema.xml")]
		public Fdt.Xml.FdtFFDataTypesSchema.Index Index
		{
			get
			{
				return this.m_Index;
			}
			set
			{
				this.m_Index = value;
			}
		}

		[System.Xml.Serialization.XmlElement("IndexList", typeof(Fdt.Xml.FdtFFDataTypesSchema.IndexList), Namespace="x-schema:FdtFFDataTypesSchema.xml")]
		public Fdt.Xml.FdtFFDataTypesSchema.IndexList IndexList
		{
			get
			{
				return this.m_IndexList;
			}
			set
			{
				this.m_IndexList = value;
			}
		}

		[System.Xml.Serialization.XmlAttribute("nodeId", Namespace="x-schema:FDTDataTypesSchema.xml")]
		public string nodeId
		{
			get
			{
				return this.m_nodeId;
			}
			set
			{
				this.m_nodeId = value;
				// Any assignment, including one made by the deserializer or one to the current
				// value, marks nodeId as present.
				nodeIdSpecified = true;
			}
		}

		/// <summary>
		/// vfdRef has no Specified flag, so it is always written, as 0 when never assigned.
		/// </summary>
		[System.Xml.Serialization.XmlAttribute("vfdRef", Namespace="x-schema:FdtFFDataTypesSchema.xml")]
		public uint vfdRef
		{
			get
			{
				return this.m_vfdRef;
			}
			set
			{
				this.m_vfdRef = value;
			}
		}

		[System.Xml.Serialization.XmlAttribute("moreVCRL", Namespace="x-schema:FdtFFH1CommunicationSchema.xml")]
		public bool moreVCRL
		{
			get
			{
				return this.m_moreVCRL;
			}
			set
			{
				this.m_moreVCRL = value;
				moreVCRLSpecified = true;
			}
		}

		/// <summary>
		/// Like vfdRef, versionOd is always written and is 0 until assigned.
		/// </summary>
		[System.Xml.Serialization.XmlAttribute("versionOd", Namespace="x-schema:FdtFFDataTypesSchema.xml")]
		public short versionOd
		{
			get
			{
				return this.m_versionOd;
			}
			set
			{
				this.m_versionOd = value;
			}
		}

	}

	/// <summary>
	/// nodeId is optional through nodeIdSpecified, while tag has no flag and is written whenever it
	/// holds a value.
	/// </summary>
	public class SmQueryPhysicalDevice : XmlSettingsBase
	{
		private string m_nodeId;
		[System.Xml.Serialization.XmlIgnore()]
		public bool nodeIdSpecified = false;
		private string m_tag;

		public SmQueryPhysicalDevice()
		{
		}

		[System.Xml.Serialization.XmlAttribute("nodeId", Namespace="x-schema:FDTDataTypesSchema.xml")]
		public string nodeId
		{
			get
			{
				return this.m_nodeId;
			}
			set
			{
				this.m_nodeId = value;
				nodeIdSpecified = true;
			}
		}

		[System.Xml.Serialization.XmlAttribute("tag", Namespace="x-schema:FDTDataTypesSchema.xml")]
		public string tag
		{
			get
			{
				return this.m_tag;
			}
			set
			{
				this.m_tag = value;
			}
		}

	}

	public class SmIdentifyResponse : XmlSettingsBase
	{
		private string m_nodeId;
		[System.Xml.Serialization.XmlIgnore()]
		public bool nodeIdSpecified = false;
		private string m_communicationReference;
		/// <summary>
		/// Starts as an empty list rather than null, so a new object serializes with no entries
		/// instead of needing the list to be created first.
		/// </summary>
		private System.Collections.ArrayList m_SmIdentifyResponseEntry = new System.Collections.ArrayList();

		public SmIdentifyResponse()
		{
		}

		/// <summary>
		/// Each list item is written as its own SmIdentifyResponseEntry element with no wrapper
		/// element, and the declared item type is SmIdentifyResponseEntry.
		/// </summary>
		[System.Xml.Serialization.XmlElement("SmIdentifyResponseEntry", typeof(SmIdentifyResponseEntry), Namespace="x-schema:FdtFFH1CommunicationSchema.xml")]
		public System.Collections.ArrayList SmIdentifyResponseEntry
		{
			get
			{
				return this.m_SmIdentifyResponseEntry;
			}
			set
			{
				this.m_SmIdentifyResponseEntry = value;
			}
		}

		[System.Xml.Serialization.XmlAttribute("nodeId", Namespace="x-schema:FDTDataTypesSchema.xml")]
		public string nodeId
		{
			get
			{
				return this.m_nodeId;
			}
			set
			{
				this.m_nodeId = value;
				nodeIdSpecified = true;
			}
		}

		[System.Xml.Serialization.XmlAttribute("communicationReference", Namespace="x-schema:FdtFFDataTypesSchema.xml")]
		public string communicationReference
		{
			get
			{
				return this.m_communicationReference;
			}
			set
			{
				this.m_communicationReference = value;
			}
		}

	}


}
