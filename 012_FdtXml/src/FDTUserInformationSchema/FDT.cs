/*
 * Maps an element for XmlSerializer with one optional FDTUserInformation child, bound to
 * FDTUserInformationSchema, and a nodeId attribute bound to FDTDataTypesSchema.
 */
namespace Fdt.Xml.FDTUserInformationSchema
{
    using System.Xml.Serialization;
    using CommonServices.Xml;
    

    public class FDT : XmlSettingsBase
    {
        private FDTUserInformation m_FDTUserInformation;
        private string m_nodeId;
        /// <summary>
        /// The nodeId setter or the reader raises this flag. Until then, nodeId stays out of the
        /// output.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public bool nodeIdSpecified;
        /// <summary>
        /// Null until assigned or read. A null child is not written.
        /// </summary>
        [System.Xml.Serialization.XmlElement("FDTUserInformation", typeof(FDTUserInformation),
            Namespace = "x-schema:FDTUserInformationSchema.xml")]
        public FDTUserInformation FDTUserInformation
        {
            get
            {
                return this.m_FDTUserInformation;
            }
            set
            {
                this.m_FDTUserInformation = value;
            }
        }

        [System.Xml.Serialization.XmlAttribute("nodeId", Namespace = "x-schema:FDTDataTypesSchema.xml")]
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
    }
}
