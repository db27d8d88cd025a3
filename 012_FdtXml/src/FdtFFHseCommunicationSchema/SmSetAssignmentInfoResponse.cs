/*
 * Models a SmSetAssignmentInfoResponse element with two optional children, IP and DataLinkAddress,
 * both typed from the FdtFF data types namespace. Its attributes are the communication reference,
 * repeatTimeHSE and maxDeviceIndex. repeatTimeHSE and maxDeviceIndex, like nodeId, are written
 * only after their setters raise the Specified flags. communicationReference has no flag and is
 * written whenever it is non-null.
 */
namespace Fdt.Xml.FdtFFHseCommunicationSchema
{
    using System.Xml.Serialization;
    using CommonServices.Xml;
    public class SmSetAssignmentInfoResponse : XmlSettingsBase
    {
        /// <summary>
        /// Both children are independent references; the serializer writes each one that is
        /// non-null and reads each back into its own property.
        /// </summary>
        [XmlElement("IP", typeof(Fdt.Xml.FdtFFDataTypesSchema.IP), Namespace = "x-schema:FdtFFDataTypesSchema.xml")]
        public Fdt.Xml.FdtFFDataTypesSchema.IP IP
        {
            get
            {
                return this.m_IP;
            }
            set
            {
                this.m_IP = value;
            }
        }
        private Fdt.Xml.FdtFFDataTypesSchema.IP m_IP;

        [XmlElement("DataLinkAddress", typeof(Fdt.Xml.FdtFFDataTypesSchema.DataLinkAddress), Namespace = "x-schema:FdtFFDataTypesSchema.xml")]
        public Fdt.Xml.FdtFFDataTypesSchema.DataLinkAddress DataLinkAddress
        {
            get
            {
                return this.m_DataLinkAddress;
            }
            set
            {
                this.m_DataLinkAddress = value;
            }
        }
        private Fdt.Xml.FdtFFDataTypesSchema.DataLinkAddress m_DataLinkAddress;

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
                this.nodeIdSpecified = true;
            }
        }
        private string m_nodeId;

        [XmlIgnore()]
        public bool nodeIdSpecified;

        [XmlAttribute("communicationReference", Namespace = "x-schema:FdtFFDataTypesSchema.xml")]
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
        private string m_communicationReference;

        /// <summary>
        /// uint range is 0 to 4294967295; an assigned 0 is still written, because the flag, not the
        /// value, decides.
        /// </summary>
        [XmlAttribute("repeatTimeHSE", Namespace = "x-schema:FdtFFHseCommunicationSchema.xml")]
        public uint repeatTimeHSE
        {
            get
            {
                return this.m_repeatTimeHSE;
            }
            set
            {
                this.m_repeatTimeHSE = value;
                this.repeatTimeHSESpecified = true;
            }
        }
        private uint m_repeatTimeHSE;

        [XmlIgnore()]
        public bool repeatTimeHSESpecified;

        /// <summary>
        /// ushort caps the value at 65535; a larger number in a document fails deserialization
        /// rather than wrapping.
        /// </summary>
        [XmlAttribute("maxDeviceIndex", Namespace = "x-schema:FdtFFHseCommunicationSchema.xml")]
        public ushort maxDeviceIndex
        {
            get
            {
                return this.m_maxDeviceIndex;
            }
            set
            {
                this.m_maxDeviceIndex = value;
                this.maxDeviceIndexSpecified = true;
            }
        }
        private ushort m_maxDeviceIndex;

        [XmlIgnore()]
        public bool maxDeviceIndexSpecified;
    }
}
