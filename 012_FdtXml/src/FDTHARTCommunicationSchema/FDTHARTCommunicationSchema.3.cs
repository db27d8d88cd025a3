/* Schema for HART communikation session establishment. 
*/
using System.Xml.Serialization;

namespace Fdt.Xml.FDTHARTCommunicationSchema
{
    /// <summary>
    /// Carries a single shortAddress number in the HART schema namespace, plus the optional nodeId
    /// attribute.
    /// </summary>
    public class ShortAddress : CommonServices.Xml.XmlSettingsBase
    {
        private string m_nodeId;
        [XmlIgnore]
        public bool nodeIdSpecified;
        /// <summary>
        /// ushort, so it holds 0 to 65535. It has no Specified flag and is written as 0 when never
        /// assigned.
        /// </summary>
        private ushort m_shortAddress;

        [XmlAttribute("nodeId", Namespace = "x-schema:FDTDataTypesSchema.xml")]
        public string nodeId
        {
            get { return m_nodeId; }
            set
            {
                m_nodeId = value;
                nodeIdSpecified = true;
            }
        }

        [XmlAttribute("shortAddress", Namespace = "x-schema:FDTHARTCommunicationSchema.xml")]
        public ushort shortAddress
        {
            get { return m_shortAddress; }
            set { m_shortAddress = value; }
        }
    }

    /// <summary>
    /// A disconnect request identified only by its communicationReference attribute. That attribute
    /// has no Specified flag, so the serializer writes it whenever it is non-null.
    /// </summary>
    public class DisconnectRequest : CommonServices.Xml.XmlSettingsBase
    {
        private string m_nodeId;
        [XmlIgnore]
        public bool nodeIdSpecified;
        private string m_communicationReference;

        [XmlAttribute("nodeId", Namespace = "x-schema:FDTDataTypesSchema.xml")]
        public string nodeId
        {
            get { return m_nodeId; }
            set
            {
                m_nodeId = value;
                // Marks nodeId as present so that it is serialized alongside
                // communicationReference.
                nodeIdSpecified = true;
            }
        }

        [XmlAttribute("communicationReference", Namespace = "x-schema:FDTHARTCommunicationSchema.xml")]
        public string communicationReference
        {
            get { return m_communicationReference; }
            set { m_communicationReference = value; }
        }
    }

    /// <summary>
    /// Carries a numeric status in a value attribute, plus the optional nodeId.
    /// </summary>
    public class CommunicationStatus : CommonServices.Xml.XmlSettingsBase
    {
        private string m_nodeId;
        [XmlIgnore]
        public bool nodeIdSpecified;
        /// <summary>
        /// ushort status, written even when it is still 0.
        /// </summary>
        private ushort m_value;

        [XmlAttribute("nodeId", Namespace = "x-schema:FDTDataTypesSchema.xml")]
        public string nodeId
        {
            get { return m_nodeId; }
            set
            {
                m_nodeId = value;
                nodeIdSpecified = true;
            }
        }

        [XmlAttribute("value", Namespace = "x-schema:FDTHARTCommunicationSchema.xml")]
        public ushort value
        {
            get { return m_value; }
            // Inside this setter, value is the incoming value, not the property of the same name,
            // so the assignment stores the new status.
            set { m_value = value; }
        }
    }
}
