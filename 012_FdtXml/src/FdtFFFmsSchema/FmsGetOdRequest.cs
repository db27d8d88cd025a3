/*
 * Builds the XML form of an FmsGetOdRequest element: an optional AccessSpecificationOd child, plus
 * a communication reference and two boolean flags as attributes. allAttributes and startFlag start
 * out true and have neither a Specified flag nor a DefaultValue attribute, so a fresh request
 * serializes both as "true". A document that leaves them out deserializes with both still true,
 * because the field initializers run before reading.
 */
namespace Fdt.Xml.FdtFFFmsSchema
{
    using System.Xml.Serialization;
    using CommonServices.Xml;
    public class FmsGetOdRequest : XmlSettingsBase
    {
        /// <summary>
        /// The child element type lives in this same namespace; null omits it.
        /// </summary>
        [XmlElement("AccessSpecificationOd", typeof(AccessSpecificationOd), Namespace = "x-schema:FdtFFFmsSchema.xml")]
        public AccessSpecificationOd AccessSpecificationOd
        {
            get
            {
                return this.m_AccessSpecificationOd;
            }
            set
            {
                this.m_AccessSpecificationOd = value;
            }
        }
        private AccessSpecificationOd m_AccessSpecificationOd;

        [XmlAttribute("nodeId", Namespace = "x-schema:FDTDataTypesSchema.xml")]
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
        private string m_nodeId;

        [XmlIgnore()]
        public bool nodeIdSpecified;

        [XmlAttribute("communicationReference", Namespace = "x-schema:FdtFFDataTypesSchema.xml")]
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
        private string m_communicationReference;

        [XmlAttribute("allAttributes", Namespace = "x-schema:FdtFFFmsSchema.xml")]
        public bool allAttributes
        {
            get
            {
                return this.m_allAttributes;
            }
            set
            {
                this.m_allAttributes = value;
            }
        }
        /// <summary>
        /// Initialized to true rather than the bool default of false, so turning this off needs an
        /// explicit assignment of false; the same holds for m_startFlag below.
        /// </summary>
        private bool m_allAttributes = true;

        [XmlAttribute("startFlag", Namespace = "x-schema:FdtFFFmsSchema.xml")]
        public bool startFlag
        {
            get
            {
                return this.m_startFlag;
            }
            set
            {
                this.m_startFlag = value;
            }
        }
        private bool m_startFlag = true;
    }
}
