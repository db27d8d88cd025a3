/*
 * Carries a get-OD response as XML. It has an optional CommunicationData child element plus
 * attributes for the node id, a communication reference, a more-follows flag and a description
 * count, spread over three schema namespaces.
 */
namespace Fdt.Xml.FdtFFFmsSchema
{
    using System;
    using System.CodeDom.Compiler;
    using System.Xml.Serialization;


    public class FmsGetOdResponse : CommonServices.Xml.XmlSettingsBase {
        
        private Fdt.Xml.FDTDataTypesSchema.CommunicationData m_CommunicationData;
        
        private string m_nodeId;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool nodeIdSpecified;
        
        private string m_communicationReference;
        
        /// <summary>
        /// Convert.ChangeType parses the string "true", so every new response starts with
        /// moreFollows true. With no Specified flag the attribute is always written, and reading a
        /// document that lacks it leaves true in place.
        /// </summary>
        private bool m_moreFollows = ((bool)(System.Convert.ChangeType("true", typeof(bool))));
        
        /// <summary>
        /// As a ushort, the count runs from 0 to 65535 and defaults to 0. A larger number in the
        /// XML fails to parse.
        /// </summary>
        private ushort m_numberOfObjectDescriptions;
        
        public FmsGetOdResponse() {
        }
        
        /// <summary>
        /// Written as a child element named CommunicationData; while the reference is null, the
        /// element is omitted.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="x-schema:FDTDataTypesSchema.xml")]
        public Fdt.Xml.FDTDataTypesSchema.CommunicationData CommunicationData {
            get {
                return this.m_CommunicationData;
            }
            set {
                this.m_CommunicationData = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Namespace="x-schema:FDTDataTypesSchema.xml")]
        public string nodeId {
            get {
                return this.m_nodeId;
            }
            set {
                this.m_nodeId = value;
                this.nodeIdSpecified = true;
            }
        }
        
        /// <summary>
        /// Its namespace is FdtFFDataTypesSchema, not the FDTDataTypesSchema of nodeId, so the same
        /// attribute under the other namespace binds nothing here.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute(Namespace="x-schema:FdtFFDataTypesSchema.xml")]
        public string communicationReference {
            get {
                return this.m_communicationReference;
            }
            set {
                this.m_communicationReference = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Namespace="x-schema:FdtFFFmsSchema.xml")]
        public bool moreFollows {
            get {
                return this.m_moreFollows;
            }
            set {
                this.m_moreFollows = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Namespace="x-schema:FdtFFFmsSchema.xml")]
        public ushort numberOfObjectDescriptions {
            get {
                return this.m_numberOfObjectDescriptions;
            }
            set {
                this.m_numberOfObjectDescriptions = value;
            }
        }
    }
}
