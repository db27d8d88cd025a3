/*
 * Models a HART command outcome as XML. A Status element may hold a CommunicationStatus child and
 * a CommandResponse child, plus a deviceStatus attribute, and CommandResponse itself carries a
 * numeric value attribute. nodeId is optional through a Specified flag raised by its setter.
 * deviceStatus and value have no flag and are written on every serialization, as 0 when never
 * assigned.
 */
namespace Fdt.Xml.FDTHARTCommunicationSchema
{
    using System.Xml.Serialization;
    using CommonServices.Xml;
    public class Status : XmlSettingsBase
    {
        [XmlElement("CommunicationStatus", typeof(CommunicationStatus), Namespace = "x-schema:FDTHARTCommunicationSchema.xml")]
        public CommunicationStatus CommunicationStatus
        {
            get
            {
                return this.m_CommunicationStatus;
            }
            set
            {
                this.m_CommunicationStatus = value;
            }
        }
        private CommunicationStatus m_CommunicationStatus;

        /// <summary>
        /// Refers to the CommandResponse class below in the same namespace; a null reference leaves
        /// the child out.
        /// </summary>
        [XmlElement("CommandResponse", typeof(CommandResponse), Namespace = "x-schema:FDTHARTCommunicationSchema.xml")]
        public CommandResponse CommandResponse
        {
            get
            {
                return this.m_CommandResponse;
            }
            set
            {
                this.m_CommandResponse = value;
            }
        }
        private CommandResponse m_CommandResponse;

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

        /// <summary>
        /// ushort holds 0 to 65535; this attribute is qualified by the HART communication namespace
        /// while nodeId uses the FDT data types namespace, so a document must qualify each
        /// accordingly.
        /// </summary>
        [XmlAttribute("deviceStatus", Namespace = "x-schema:FDTHARTCommunicationSchema.xml")]
        public ushort deviceStatus
        {
            get
            {
                return this.m_deviceStatus;
            }
            set
            {
                this.m_deviceStatus = value;
            }
        }
        private ushort m_deviceStatus;
    }

    public class CommandResponse : XmlSettingsBase
    {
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

        /// <summary>
        /// Inside this setter, value is the implicit parameter rather than the property of the same
        /// name, so m_value receives the assigned number.
        /// </summary>
        [XmlAttribute("value", Namespace = "x-schema:FDTHARTCommunicationSchema.xml")]
        public ushort value
        {
            get
            {
                return this.m_value;
            }
            set
            {
                this.m_value = value;
            }
        }
        private ushort m_value;
    }
}
