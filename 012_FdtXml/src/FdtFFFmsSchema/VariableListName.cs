/*
 * Maps an attribute-only element for XmlSerializer with a flagged nodeId and an unflagged name,
 * both bound to FDTDataTypesSchema.
 */
namespace Fdt.Xml.FdtFFFmsSchema
{
    using System.Xml.Serialization;
    using CommonServices.Xml;
    

    public class VariableListName : XmlSettingsBase
    {
        private string m_nodeId;
        /// <summary>
        /// nodeId is written only once this is true, which happens when it is assigned or read from
        /// XML.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public bool nodeIdSpecified;
        private string m_name;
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

        /// <summary>
        /// name has no Specified flag, so a null name is simply not written.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("name", Namespace = "x-schema:FDTDataTypesSchema.xml")]
        public string name
        {
            get
            {
                return this.m_name;
            }
            set
            {
                this.m_name = value;
            }
        }
    }
}
