/*
 * Maps an element that carries a node id and a communication reference as string attributes in two
 * different schema namespaces. Assigning nodeId sets nodeIdSpecified, which XmlSerializer reads to
 * decide whether to write nodeId.
 */
namespace Fdt.Xml.FdtFFH1CommunicationSchema {
    using System.Xml.Serialization;
    using CommonServices.Xml;
    public class DisconnectResponse : XmlSettingsBase {
        private string m_nodeId;
        [System.Xml.Serialization.XmlIgnore()]
        public bool nodeIdSpecified;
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
                this.nodeIdSpecified = true;
            }
        }

        /// <summary>
        /// Has no Specified flag, so the attribute is written whenever this string is non-null.
        /// </summary>
        private string m_communicationReference;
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
