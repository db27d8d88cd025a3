/*
 * Carries a default token hold time value for XML serialization, along with a node id and
 * read/write access flags. The node id and access flags are emitted only after their setters set
 * the matching Specified field; the hold time is always emitted.
 */
using System;
using System.Xml.Serialization;

namespace Fdt.Xml.FdtFFH1ManagementSchema
{
	/// <summary>
	/// Initiating Device: Retrieves the H1 default token hold time from specified H1 card.
	/// </summary>
	public class DefTokenHoldTime : CommonServices.Xml.XmlSettingsBase
	{
		string m_nodeId;
		/// <summary>
		/// Element ID: Node ID of the element.
		/// </summary>
		[XmlIgnore]
		public bool nodeIdSpecified;
		/// <summary>
		/// Converting the text yields true, so readAccess defaults to true; because
		/// readAccessSpecified stays false, that default is not written out.
		/// </summary>
		bool m_readAccess = (bool)System.Convert.ChangeType("true",typeof(bool));
		[XmlIgnore]
		public bool readAccessSpecified;
		bool m_writeAccess = (bool)System.Convert.ChangeType("false",typeof(bool));
		[XmlIgnore]
		public bool writeAccessSpecified;
		/// <summary>
		/// ushort limits the value to 0 through 65535; an unset instance serializes
		/// defTokenHoldTime="0".
		/// </summary>
		ushort m_defTokenHoldTime = default(ushort);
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
		[XmlAttribute("defTokenHoldTime", Namespace="x-schema:FdtFFH1ManagementSchema.xml")]
		public ushort defTokenHoldTime
		{
			get
			{
				return this.m_defTokenHoldTime;
			}
			set
			{
				this.m_defTokenHoldTime = value;
			}
		}
	}
}
