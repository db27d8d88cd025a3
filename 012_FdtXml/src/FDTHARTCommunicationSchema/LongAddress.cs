/*
 * Holds a HART long address as XmlSerializer attributes: a manufacturer id, a device type id and
 * three address parts, plus an optional nodeId. The five numeric attributes have no Specified
 * flag, so they are always written, as 0 when never assigned.
 */
using System.Xml.Serialization;


namespace Fdt.Xml.FDTHARTCommunicationSchema 
{   
	public class LongAddress : CommonServices.Xml.XmlSettingsBase
	{
		private string m_nodeId;

		[XmlIgnore()]
		public bool nodeIdSpecified;
		/// <summary>
		/// ushort limits each part to 0 through 65535. A larger value in the XML makes
		/// deserialization fail instead of wrapping around.
		/// </summary>
		private ushort m_manufacturerId;
		private ushort m_deviceTypeId;
		private ushort m_address1;
		private ushort m_address2;
		private ushort m_address3;

		public LongAddress () 
		{
		}

		[XmlAttributeAttribute( "nodeId" , Namespace="x-schema:FDTDataTypesSchema.xml")]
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
		/// <summary>
		/// This attribute is in the HART communication schema namespace, while nodeId uses the
		/// data-types namespace, so the two are written with different prefixes.
		/// </summary>
		[XmlAttributeAttribute( "manufacturerId" , Namespace="x-schema:FDTHARTCommunicationSchema.xml")]
		public ushort manufacturerId
		{
			get
			{
				return m_manufacturerId;
			}
			set
			{
				m_manufacturerId = value;
			}
		}
		[XmlAttributeAttribute( "deviceTypeId" , Namespace="x-schema:FDTHARTCommunicationSchema.xml")]
		public ushort deviceTypeId
		{
			get
			{
				return m_deviceTypeId;
			}
			set
			{
				m_deviceTypeId = value;
			}
		}
		[XmlAttributeAttribute( "address1" , Namespace="x-schema:FDTHARTCommunicationSchema.xml")]
		public ushort address1
		{
			get
			{
				return m_address1;
			}
			set
			{
				m_address1 = value;
			}
		}
		[XmlAttributeAttribute( "address2" , Namespace="x-schema:FDTHARTCommunicationSchema.xml")]
		public ushort address2
		{
			get
			{
				return m_address2;
			}
			set
			{
				m_address2 = value;
			}
		}
		[XmlAttributeAttribute( "address3" , Namespace="x-schema:FDTHARTCommunicationSchema.xml")]
		public ushort address3
		{
			get
			{
				return m_address3;
			}
			set
			{
				m_address3 = value;
			}
		}
	}
}
