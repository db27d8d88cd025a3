/*
 * Maps a single communicationReference attribute in the FDTHARTCommunicationSchema namespace for
 * XmlSerializer; with no Specified flag it is written whenever the string is non-null.
 */
namespace Fdt.Xml.FDTHARTCommunicationSchema
{
    using System.Xml.Serialization;
    using System.Xml.Schema;
    
    
    public class SequenceStart : CommonServices.Xml.XmlSettingsBase
    {
        
        private string m_communicationReference;

        public SequenceStart()
        {
        }
        
        [System.Xml.Serialization.XmlAttribute("communicationReference", Namespace="x-schema:FDTHARTCommunicationSchema.xml")]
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
