/*
 * Maps a HART device description onto XML through System.Xml.Serialization attributes: a
 * LongAddress child element from the HART communication schema namespace, plus attributes drawn
 * from two schema namespaces. Most optional attributes pair a private backing field with a public
 * bool ...Specified field. The property setter raises that flag, and the serializer writes the
 * attribute only while the flag is true, so a caller must assign through the property or set the
 * flag directly for the value to appear. Reading a document sets the flag for each attribute
 * present. The tag attribute has no flag and is written whenever it is non-null.
 */
namespace Fdt.Xml.DTMHARTDeviceSchema
{
    using System.Xml.Serialization;
    using CommonServices.Xml;
    public class HARTDevice : XmlSettingsBase
    {
        /// <summary>
        /// Child element qualified with the HART communication schema namespace; a null value
        /// leaves the element out of the output.
        /// </summary>
        [XmlElement("LongAddress", typeof(Fdt.Xml.FDTHARTCommunicationSchema.LongAddress), Namespace = "x-schema:FDTHARTCommunicationSchema.xml")]
        public Fdt.Xml.FDTHARTCommunicationSchema.LongAddress LongAddress
        {
            get
            {
                return this.m_LongAddress;
            }
            set
            {
                this.m_LongAddress = value;
            }
        }
        private Fdt.Xml.FDTHARTCommunicationSchema.LongAddress m_LongAddress;

        [XmlAttribute("nodeId", Namespace = "x-schema:FDTDataTypesSchema.xml")]
        public string nodeId
        {
            get
            {
                return this.m_nodeId;
            }
            set
            {
                this.m_nodeId = value;
                // Raising the flag here is what makes an assigned nodeId serialize; writing
                // m_nodeId alone would leave nodeIdSpecified false and drop the attribute.
                this.nodeIdSpecified = true;
            }
        }
        private string m_nodeId;

        [XmlIgnore()]
        public bool nodeIdSpecified;

        /// <summary>
        /// manufacturerId and deviceTypeId are ushort, so a default 0 can't be told from an unset
        /// value except by the Specified flags; attribute text outside 0 to 65535 fails
        /// deserialization.
        /// </summary>
        [XmlAttribute("manufacturerId", Namespace = "x-schema:FDTHARTCommunicationSchema.xml")]
        public ushort manufacturerId
        {
            get
            {
                return this.m_manufacturerId;
            }
            set
            {
                this.m_manufacturerId = value;
                this.manufacturerIdSpecified = true;
            }
        }
        private ushort m_manufacturerId;

        [XmlIgnore()]
        public bool manufacturerIdSpecified;

        [XmlAttribute("deviceTypeId", Namespace = "x-schema:FDTHARTCommunicationSchema.xml")]
        public ushort deviceTypeId
        {
            get
            {
                return this.m_deviceTypeId;
            }
            set
            {
                this.m_deviceTypeId = value;
                this.deviceTypeIdSpecified = true;
            }
        }
        private ushort m_deviceTypeId;

        [XmlIgnore()]
        public bool deviceTypeIdSpecified;

        [XmlAttribute("subDeviceType", Namespace = "x-schema:FDTDataTypesSchema.xml")]
        public string subDeviceType
        {
            get
            {
                return this.m_subDeviceType;
            }
            set
            {
                this.m_subDeviceType = value;
                this.subDeviceTypeSpecified = true;
            }
        }
        private string m_subDeviceType;

        [XmlIgnore()]
        public bool subDeviceTypeSpecified;

        /// <summary>
        /// No tag Specified flag exists, so the serializer writes tag whenever it is non-null and
        /// omits it when null.
        /// </summary>
        [XmlAttribute("tag", Namespace = "x-schema:FDTDataTypesSchema.xml")]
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
        private string m_tag;

        /// <summary>
        /// Setting shortAddressSpecified back to false after an assignment suppresses the attribute
        /// while keeping the stored number.
        /// </summary>
        [XmlAttribute("shortAddress", Namespace = "x-schema:FDTHARTCommunicationSchema.xml")]
        public ushort shortAddress
        {
            get
            {
                return this.m_shortAddress;
            }
            set
            {
                this.m_shortAddress = value;
                this.shortAddressSpecified = true;
            }
        }
        private ushort m_shortAddress;

        [XmlIgnore()]
        public bool shortAddressSpecified;
    }
}
