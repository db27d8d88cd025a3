/*
 * Holds a device identifier attribute together with a node id and read/write access flags for XML
 * serialization. The access flags and node id are written only after their setters run, while
 * devID is written whenever it is non-null.
 */
using System;
using System.Xml.Serialization;

namespace Fdt.Xml.FdtFFDataTypesSchema
{
	public class DeviceId : CommonServices.Xml.XmlSettingsBase
	{
		string m_nodeId;
		/// <summary>
		/// Element ID: Node ID of the element.
		/// </summary>
		[XmlIgnore]
		public bool nodeIdSpecified;
		/// <summary>
		/// ChangeType parses the text into true, so readAccess reads true by default yet is left
		/// out of the output until set explicitly; writeAccess below defaults to false in the same
		/// way.
		/// </summary>
		bool m_readAccess = (bool)System.Convert.ChangeType("true",typeof(bool));
		[XmlIgnore]
		public bool readAccessSpecified;
		bool m_writeAccess = (bool)System.Convert.ChangeType("false",typeof(bool));
		[XmlIgnore]
		public bool writeAccessSpecified;
		string m_devID = default(string);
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
		[XmlAttribute("devID", Namespace="x-schema:FdtFFDataTypesSchema.xml")]
		public string devID
		{
			get
			{
				return this.m_devID;
			}
			set
			{
				this.m_devID = value;
			}
		}
	}
}
