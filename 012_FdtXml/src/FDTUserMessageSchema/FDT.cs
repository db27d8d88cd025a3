/* XML Schema for FDT specific user message. */
using System.Xml.Serialization;

namespace Fdt.Xml.FDTUserMessageSchema
{
    /// <summary>
    /// Root of a user-message document. It holds one FDTUserMessage element, omitted when null, and
    /// the nodeId attribute from the data-types namespace.
    /// </summary>
    public class FDT : CommonServices.Xml.XmlSettingsBase
    {
        private FDTUserMessage m_FDTUserMessage;
        private string m_nodeId;
        [XmlIgnore]
        public bool nodeIdSpecified;

        [XmlElement("FDTUserMessage", typeof(FDTUserMessage), Namespace = "x-schema:FDTUserMessageSchema.xml")]
        public FDTUserMessage FDTUserMessage
        {
            get { return m_FDTUserMessage; }
            set { m_FDTUserMessage = value; }
        }

        [XmlAttribute("nodeId", Namespace = "x-schema:FDTDataTypesSchema.xml")]
        public string nodeId
        {
            get { return m_nodeId; }
            set
            {
                m_nodeId = value;
                // Any assignment marks nodeId for output, including one made while reading.
                nodeIdSpecified = true;
            }
        }
    }
}
