/*
 * Holds an unsigned address value as an XML attribute, alongside a node id and read/write access
 * flags that each have their own Specified field. The address itself has no such flag and appears
 * in every serialized instance.
 */
using System;
using System.Xml.Serialization;

namespace Fdt.Xml.FdtFFH1ManagementSchema
{
	/// <summary>
	/// Initiating Device: Register current FAS DLL local (NMA) loop address with specified H1 device.  NOTE: only applies to CIUS.
	/// </summary>
	public class FasDllActualRemoteAddress : CommonServices.Xml.XmlSettingsBase
	{
		string m_nodeId;
		/// <summary>
		/// Element ID: Node ID of the element.
		/// </summary>
		[XmlIgnore]
		public bool nodeIdSpecified;
		bool m_readAccess = (bool)System.Convert.ChangeType("true",typeof(bool));
		[XmlIgnore]
		public bool readAccessSpecified;
		/// <summary>
		/// writeAccess defaults to false and readAccess above to true; a document read without
		/// either attribute keeps these defaults and leaves the matching Specified flag false.
		/// </summary>
		bool m_writeAccess = (bool)System.Convert.ChangeType("false",typeof(bool));
		[XmlIgnore]
		public bool writeAccessSpecified;
		uint m_fasDllActualRemoteAddress = default(uint);
		[XmlAttribute("nodeId", Namespace="x-schema:FDTDataTypesSchema.xml")]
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
		[XmlAttribute("readAccess", Namespace="x-schema:FDTDataTypesSchema.xml")]
		public bool readAccess
		{
			get
			{
				return this.m_readAccess;
			}
			set
			{
				this.m_readAccess = value;
				readAccessSpecified= true;
			}
		}
		[XmlAttribute("writeAccess", Namespace="x-schema:FDTDataTypesSchema.xml")]
		public bool writeAccess
		{
			get
			{
				return this.m_writeAccess;
			}
			set
			{
				this.m_writeAccess = value;
				writeAccessSpecified= true;
			}
		}
		/// <summary>
		/// Lives in the H1 management schema namespace, unlike the node id and access attributes.
		/// </summary>
		[XmlAttribute("fasDllActualRemoteAddress", Namespace="x-schema:FdtFFH1ManagementSchema.xml")]
		public uint fasDllActualRemoteAddress
		{
			get
			{
				return this.m_fasDllActualRemoteAddress;
			}
			set
			{
				this.m_fasDllActualRemoteAddress = value;
			}
		}
	}
}
