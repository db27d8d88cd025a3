/* Schmema for FF Hse communication session establishment */
using System.Xml.Serialization;

namespace Fdt.Xml.FdtFFHseCommunicationSchema
{
    /// <summary>
    /// Wraps a single IP element whose type comes from the FF data-types schema. Unlike
    /// ConnectRequest, it has no nodeId attribute, so the IP child is all it writes.
    /// </summary>
    public class OperationalIP : CommonServices.Xml.XmlSettingsBase
    {
        private Fdt.Xml.FdtFFDataTypesSchema.IP m_IP;

        /// <summary>
        /// The IP element is qualified with the FF data-types namespace, not this schema's
        /// namespace. When reading, it binds only if the element carries that namespace.
        /// </summary>
        [XmlElement("IP", typeof(Fdt.Xml.FdtFFDataTypesSchema.IP), Namespace = "x-schema:FdtFFDataTypesSchema.xml")]
        public Fdt.Xml.FdtFFDataTypesSchema.IP IP
        {
            get { return m_IP; }
            set { m_IP = value; }
        }
    }

    /// <summary>
    /// A connect request that holds one OpenSessionRequest child, omitted when null, and the
    /// optional nodeId attribute.
    /// </summary>
    public class ConnectRequest : CommonServices.Xml.XmlSettingsBase
    {
        private OpenSessionRequest m_OpenSessionRequest;
        private string m_nodeId;
        [XmlIgnore]
        public bool nodeIdSpecified;

        [XmlElement("OpenSessionRequest", typeof(OpenSessionRequest), Namespace = "x-schema:FdtFFHseCommunicationSchema.xml")]
        public OpenSessionRequest OpenSessionRequest
        {
            get { return m_OpenSessionRequest; }
            set { m_OpenSessionRequest = value; }
        }

        [XmlAttribute("nodeId", Namespace = "x-schema:FDTDataTypesSchema.xml")]
        public string nodeId
        {
            get { return m_nodeId; }
            set
            {
                m_nodeId = value;
                // Marks nodeId as present, so the request is written with it.
                nodeIdSpecified = true;
            }
        }
    }
}
