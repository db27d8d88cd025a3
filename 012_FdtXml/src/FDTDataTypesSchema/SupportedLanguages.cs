/*
 * Maps an element for XmlSerializer that has a nodeId attribute and a repeated LanguageId child,
 * both bound to the FDTDataTypesSchema namespace.
 */
namespace Fdt.Xml.FDTDataTypesSchema
{
    using System.Xml.Serialization;
    using CommonServices.Xml;
    using System.Collections;
    

    public class SupportedLanguages : XmlSettingsBase
    {
        private string m_nodeId;
        /// <summary>
        /// XmlSerializer writes nodeId only while this flag is true and raises it when it reads the
        /// attribute. The nodeId setter also raises it.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public bool nodeIdSpecified;
        /// <summary>
        /// The serializer knows only LanguageId items for this list. Each item becomes a sibling
        /// LanguageId element with no wrapper. The list starts empty so that reading can append
        /// into it.
        /// </summary>
        private System.Collections.ArrayList m_LanguageId = new System.Collections.ArrayList();
        [System.Xml.Serialization.XmlElement("LanguageId", typeof(LanguageId),
            Namespace = "x-schema:FDTDataTypesSchema.xml")]
        public System.Collections.ArrayList LanguageId
        {
            get
            {
                return this.m_LanguageId;
            }
            set
            {
                this.m_LanguageId = value;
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
