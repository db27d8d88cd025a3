/*
 * Maps an element for XmlSerializer that has a nodeId attribute and any number of
 * StructuredElement children, all bound to the FDTDataTypesSchema namespace. The children are kept
 * in an untyped ArrayList, and nodeIdSpecified records whether nodeId was given.
 */
namespace Fdt.Xml.FDTDataTypesSchema
{
    using System.Xml.Serialization;
    using CommonServices.Xml;
    using System.Collections;
    

    public class StructuredElements : XmlSettingsBase
    {
        private string m_nodeId;
        /// <summary>
        /// XmlSerializer pairs this flag with nodeId by name. It writes the attribute only while
        /// the flag is true, and it sets the flag when it reads the attribute. XmlIgnore keeps the
        /// flag itself out of the XML.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public bool nodeIdSpecified;
        /// <summary>
        /// Each item is written as its own StructuredElement element directly under this one, with
        /// no wrapper. The list starts empty, so an instance with no items writes no children.
        /// </summary>
        private System.Collections.ArrayList m_StructuredElement = new System.Collections.ArrayList();
        [System.Xml.Serialization.XmlElement("StructuredElement", typeof(StructuredElement),
            Namespace = "x-schema:FDTDataTypesSchema.xml")]
        public System.Collections.ArrayList StructuredElement
        {
            get
            {
                return this.m_StructuredElement;
            }
            set
            {
                this.m_StructuredElement = value;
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
