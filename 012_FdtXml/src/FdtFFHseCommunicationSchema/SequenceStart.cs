/*
 * Maps an element for XmlSerializer whose only data is a communicationReference attribute bound to
 * FdtFFDataTypesSchema. It has no Specified flag, so a null value is simply left out.
 */
namespace Fdt.Xml.FdtFFHseCommunicationSchema
{
    using System.Xml.Serialization;
    using CommonServices.Xml;
    

    public class SequenceStart : XmlSettingsBase
    {
        private string m_communicationReference;
        [System.Xml.Serialization.XmlAttribute("communicationReference",
            Namespace = "x-schema:FdtFFDataTypesSchema.xml")]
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
