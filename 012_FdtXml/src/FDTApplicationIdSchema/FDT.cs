/* Schema for FDT Definition of application identifiers. */
using System.Xml.Serialization;

namespace Fdt.Xml.FDTApplicationIdSchema
{
    /// <summary>
    /// Root of an application-id document. It holds one FDTApplicationIds element in this schema's
    /// namespace, plus the nodeId attribute from the data-types namespace.
    /// </summary>
    public class FDT : CommonServices.Xml.XmlSettingsBase
    {
        private FDTApplicationIds m_FDTApplicationIds;
        private string m_nodeId;
        [XmlIgnore]
        public bool nodeIdSpecified;

        [XmlElement("FDTApplicationIds", typeof(FDTApplicationIds), Namespace = "x-schema:FDTApplicationIdSchema.xml")]
        public FDTApplicationIds FDTApplicationIds
        {
            get { return m_FDTApplicationIds; }
            set { m_FDTApplicationIds = value; }
        }

        [XmlAttribute("nodeId", Namespace = "x-schema:FDTDataTypesSchema.xml")]
        public string nodeId
        {
            get { return m_nodeId; }
            set
            {
                m_nodeId = value;
                // Any assignment, even one made during deserialization, causes nodeId to be
                // emitted later.
                nodeIdSpecified = true;
            }
        }
    }
}
