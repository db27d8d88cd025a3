/*
 * Holds an abort request as XML attributes for XmlSerializer: nodeId, communicationReference,
 * abortIdentifier, abortReason and abortDetail. Each value sits in a private field behind a plain
 * property, and the property's XmlAttribute sets the attribute name and its schema namespace.
 * Renaming a property therefore leaves the XML unchanged, but editing a Namespace string changes
 * it. Only nodeId and abortDetail have a public Specified flag; their setters raise it, and
 * XmlSerializer checks it before writing them.
 */
namespace Fdt.Xml.FdtFFFmsSchema
{
    using System.Xml.Serialization;
    
    
    public class FmsAbortRequest : CommonServices.Xml.XmlSettingsBase
    {
        private string m_nodeId;
        
        /// <summary>
        /// XmlSerializer treats a public bool named after a member plus Specified as that member's
        /// presence flag. XmlIgnore keeps the flag itself out of the XML, and the flag starts
        /// false.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool nodeIdSpecified;
        
        private string m_communicationReference;
        
        private abortIdentifierEnum m_abortIdentifier;
        
        private ushort m_abortReason;
        
        private byte[] m_abortDetail;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool abortDetailSpecified;
        
        public FmsAbortRequest()
        {
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("nodeId", Namespace="x-schema:FDTDataTypesSchema.xml")]
        public string nodeId
        {
            get
            {
                return this.m_nodeId;
            }
            set
            {
                this.m_nodeId = value;
                // The flag is raised on any assignment, null included, and nothing here lowers it;
                // set nodeIdSpecified to false to stop writing the attribute.
                this.nodeIdSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("communicationReference", Namespace="x-schema:FdtFFDataTypesSchema.xml")]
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
        
        [System.Xml.Serialization.XmlAttributeAttribute("abortIdentifier", Namespace="x-schema:FdtFFFmsSchema.xml")]
        public abortIdentifierEnum abortIdentifier
        {
            get
            {
                return this.m_abortIdentifier;
            }
            set
            {
                this.m_abortIdentifier = value;
            }
        }
        
        /// <summary>
        /// A ushort with no Specified flag, so it is always written, 0 included.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("abortReason", Namespace="x-schema:FdtFFFmsSchema.xml")]
        public ushort abortReason
        {
            get
            {
                return this.m_abortReason;
            }
            set
            {
                this.m_abortReason = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("abortDetail", Namespace="x-schema:FdtFFFmsSchema.xml")]
        public byte[] abortDetail
        {
            get
            {
                return this.m_abortDetail;
            }
            set
            {
                // Keeps the caller's array, not a copy, so later changes to that array appear in
                // the output; XmlSerializer writes a byte[] attribute as base64 text.
                this.m_abortDetail = value;
                this.abortDetailSpecified = true;
            }
        }
    }
}
