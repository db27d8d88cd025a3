/*
 * Four XmlSerializer-mapped message types. SmStandardResponse carries IP and data link address
 * elements, a list of CommonErrorType elements, a service ID, a communication reference and a
 * noError flag; OpenSessionRequest carries an IP element, a tag and a configurationUseNMA flag;
 * H1LiveListVersion carries a link ID and version bytes; DisconnectRequest carries a communication
 * reference. nodeId, where present, is the only attribute using the Specified pattern, written
 * while nodeIdSpecified is true and raised by its setter. Every other reference-type attribute is
 * written whenever non-null, and value-type ones on every serialization.
 */
namespace Fdt.Xml.FdtFFHseCommunicationSchema
{
    using System.Xml.Serialization;
    using System.Collections;
    using System.Xml.Schema;
    using System;
    
    
    public class SmStandardResponse : CommonServices.Xml.XmlSettingsBase
    {
        
        private Fdt.Xml.FdtFFDataTypesSchema.IP m_IP;
        
        private Fdt.Xml.FdtFFDataTypesSchema.DataLinkAddress m_DataLinkAddress;
        
        private string m_nodeId;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool nodeIdSpecified;
        
        private string m_communicationReference;
        
        /// <summary>
        /// Without a Specified flag smServiceID is always written; left unset it holds the first
        /// member, SmSetPDTag.
        /// </summary>
        private smServiceIDEnum m_smServiceID;
        
        /// <summary>
        /// Starts empty; items must be FdtFFFmsSchema.CommonErrorType, each written as a sibling
        /// CommonErrorType element, and an empty list writes none. noError is a separate attribute
        /// and is not derived from whether this list has items.
        /// </summary>
        private System.Collections.ArrayList m_CommonErrorType = new System.Collections.ArrayList();
        
        /// <summary>
        /// Defaults to true and has no Specified flag, so noError="true" is written even when a
        /// caller never sets it; input without the attribute keeps true.
        /// </summary>
        private bool m_noError = ((bool)(System.Convert.ChangeType("true", typeof(bool))));
        
        public SmStandardResponse()
        {
        }
        
        [System.Xml.Serialization.XmlElement("IP", typeof(Fdt.Xml.FdtFFDataTypesSchema.IP), Namespace="x-schema:FdtFFDataTypesSchema.xml")]
        public Fdt.Xml.FdtFFDataTypesSchema.IP IP
        {
            get
            {
                return this.m_IP;
            }
            set
            {
                this.m_IP = value;
            }
        }
        
        [System.Xml.Serialization.XmlElement("DataLinkAddress", typeof(Fdt.Xml.FdtFFDataTypesSchema.DataLinkAddress), Namespace="x-schema:FdtFFDataTypesSchema.xml")]
        public Fdt.Xml.FdtFFDataTypesSchema.DataLinkAddress DataLinkAddress
        {
            get
            {
                return this.m_DataLinkAddress;
            }
            set
            {
                this.m_DataLinkAddress = value;
            }
        }
                
        /// <summary>
        /// On read, XmlSerializer adds each CommonErrorType element it meets to the list the getter
        /// returns.
        /// </summary>
        [System.Xml.Serialization.XmlElement("CommonErrorType", typeof(Fdt.Xml.FdtFFFmsSchema.CommonErrorType), Namespace="x-schema:FdtFFFmsSchema.xml")]
        public System.Collections.ArrayList CommonErrorType
        {
            get
            {
                return this.m_CommonErrorType;
            }
            set
            {
                this.m_CommonErrorType = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttribute("nodeId", Namespace="x-schema:FDTDataTypesSchema.xml")]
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
        /// communicationReference and smServiceID are qualified with the FdtFFDataTypesSchema
        /// namespace and noError with FdtFFHseCommunicationSchema, so each must be written that way
        /// to bind on read.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("communicationReference", Namespace="x-schema:FdtFFDataTypesSchema.xml")]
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
        
        [System.Xml.Serialization.XmlAttribute("smServiceID", Namespace="x-schema:FdtFFDataTypesSchema.xml")]
        public smServiceIDEnum smServiceID
        {
            get
            {
                return this.m_smServiceID;
            }
            set
            {
                this.m_smServiceID = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttribute("noError", Namespace="x-schema:FdtFFHseCommunicationSchema.xml")]
        public bool noError
        {
            get
            {
                return this.m_noError;
            }
            set
            {
                this.m_noError = value;
            }
        }
        
        /// <summary>
        /// XmlEnum names equal the member names, so the attribute text is the member name as
        /// written, e.g. SmIdentify; any other text makes deserialization throw.
        /// </summary>
        public enum smServiceIDEnum
        {
            
            [System.Xml.Serialization.XmlEnumAttribute("SmSetPDTag")]
            SmSetPDTag,
            
            [System.Xml.Serialization.XmlEnumAttribute("SmSetAddress")]
            SmSetAddress,
            
            [System.Xml.Serialization.XmlEnumAttribute("SmClearAddress")]
            SmClearAddress,
            
            [System.Xml.Serialization.XmlEnumAttribute("SmIdentify")]
            SmIdentify,
            
            [System.Xml.Serialization.XmlEnumAttribute("SmFindTagQuery")]
            SmFindTagQuery,
            
            [System.Xml.Serialization.XmlEnumAttribute("SmClearAssignmentInfo")]
            SmClearAssignmentInfo,
            
            [System.Xml.Serialization.XmlEnumAttribute("SmSetAssignmentInfo")]
            SmSetAssignmentInfo,
        }
    }
    
    public class OpenSessionRequest : CommonServices.Xml.XmlSettingsBase
    {
        
        private Fdt.Xml.FdtFFDataTypesSchema.IP m_IP;
        
        private string m_nodeId;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool nodeIdSpecified;
        
        private string m_tag;
        
        /// <summary>
        /// Defaults to true and, lacking a Specified flag, is written on every serialization; a
        /// request read without it keeps true.
        /// </summary>
        private bool m_configurationUseNMA = ((bool)(System.Convert.ChangeType("true", typeof(bool))));
        
        public OpenSessionRequest()
        {
        }
        
        [System.Xml.Serialization.XmlElement("IP", typeof(Fdt.Xml.FdtFFDataTypesSchema.IP), Namespace="x-schema:FdtFFDataTypesSchema.xml")]
        public Fdt.Xml.FdtFFDataTypesSchema.IP IP
        {
            get
            {
                return this.m_IP;
            }
            set
            {
                this.m_IP = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttribute("nodeId", Namespace="x-schema:FDTDataTypesSchema.xml")]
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
        /// tag is qualified with the FDTDataTypesSchema namespace, like nodeId, not with this
        /// schema's own namespace.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("tag", Namespace="x-schema:FDTDataTypesSchema.xml")]
        public string tag
        {
            get
            {
                return this.m_tag;
            }
            set
            {
                this.m_tag = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttribute("configurationUseNMA", Namespace="x-schema:FdtFFHseCommunicationSchema.xml")]
        public bool configurationUseNMA
        {
            get
            {
                return this.m_configurationUseNMA;
            }
            set
            {
                this.m_configurationUseNMA = value;
            }
        }
    }
    
    public class H1LiveListVersion : CommonServices.Xml.XmlSettingsBase
    {
        
        /// <summary>
        /// A ushort with no Specified flag, so linkId is written on every serialization, as 0 if
        /// unset, and input above 65535 fails to deserialize.
        /// </summary>
        private ushort m_linkId;
        
        /// <summary>
        /// Written as base64 text when non-null, e.g. bytes 0, 1 become "AAE="; null omits the
        /// attribute.
        /// </summary>
        private byte[] m_versionNumber;
        
        public H1LiveListVersion()
        {
        }
        
        [System.Xml.Serialization.XmlAttribute("linkId", Namespace="x-schema:FdtFFDataTypesSchema.xml")]
        public ushort linkId
        {
            get
            {
                return this.m_linkId;
            }
            set
            {
                this.m_linkId = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttribute("versionNumber", Namespace="x-schema:FdtFFDataTypesSchema.xml")]
        public byte[] versionNumber
        {
            get
            {
                return this.m_versionNumber;
            }
            set
            {
                this.m_versionNumber = value;
            }
        }
    }
    
    /// <summary>
    /// Has no child elements; a null communicationReference omits that attribute.
    /// </summary>
    public class DisconnectRequest : CommonServices.Xml.XmlSettingsBase
    {
        
        private string m_nodeId;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool nodeIdSpecified;
        
        private string m_communicationReference;
        
        public DisconnectRequest()
        {
        }
        
        [System.Xml.Serialization.XmlAttribute("nodeId", Namespace="x-schema:FDTDataTypesSchema.xml")]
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
        
        [System.Xml.Serialization.XmlAttribute("communicationReference", Namespace="x-schema:FdtFFDataTypesSchema.xml")]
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
