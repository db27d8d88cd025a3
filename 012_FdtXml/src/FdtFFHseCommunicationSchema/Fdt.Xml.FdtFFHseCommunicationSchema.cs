/*
 * Defines two FF HSE communication message elements. SmClearAssignmentInfoRequest holds IP and
 * DataLinkAddress children plus nodeId, communicationReference, tag and devID attributes.
 * ConnectResponse holds an optional CommonErrorType child and a communicationReference. Only
 * nodeId has a Specified flag; the other string attributes and all child elements are written
 * whenever they are non-null.
 */
namespace Fdt.Xml.FdtFFHseCommunicationSchema {
    using System.Xml.Serialization;
    
    public class SmClearAssignmentInfoRequest : CommonServices.Xml.XmlSettingsBase {
        
        /// <summary>
        /// IP and DataLinkAddress are FdtFFDataTypesSchema types and serialize in that namespace.
        /// Each is left out when null and stays null when the XML lacks it.
        /// </summary>
        private Fdt.Xml.FdtFFDataTypesSchema.IP m_IP;
        
        private Fdt.Xml.FdtFFDataTypesSchema.DataLinkAddress m_DataLinkAddress;
        
        private string m_nodeId;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public	 bool nodeIdSpecified;
        
        /// <summary>
        /// communicationReference, tag and devID have no Specified flags, so each is written only
        /// when non-null. tag is qualified with FDTDataTypesSchema, while the other two use
        /// FdtFFDataTypesSchema.
        /// </summary>
        private string m_communicationReference;
        
        private string m_tag;
        
        private string m_devID;
        
        [System.Xml.Serialization.XmlElementAttribute("IP", typeof(Fdt.Xml.FdtFFDataTypesSchema.IP), Namespace="x-schema:FdtFFDataTypesSchema.xml")]
        public Fdt.Xml.FdtFFDataTypesSchema.IP IP {
            get {
                return this.m_IP;
            }
            set {
				this.m_IP = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("DataLinkAddress", typeof(Fdt.Xml.FdtFFDataTypesSchema.DataLinkAddress), Namespace="x-schema:FdtFFDataTypesSchema.xml")]
        public Fdt.Xml.FdtFFDataTypesSchema.DataLinkAddress DataLinkAddress {
            get {
                return this.m_DataLinkAddress;
            }
            set {
				this.m_DataLinkAddress = value;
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
        
        [System.Xml.Serialization.XmlAttributeAttribute(Namespace="x-schema:FdtFFDataTypesSchema.xml")]
        public string communicationReference {
            get {
                return this.m_communicationReference;
            }
            set {
				this.m_communicationReference = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Namespace="x-schema:FDTDataTypesSchema.xml")]
        public string tag {
            get {
                return this.m_tag;
            }
            set {
				this.m_tag = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Namespace="x-schema:FdtFFDataTypesSchema.xml")]
        public string devID {
            get {
                return this.m_devID;
            }
            set {
				this.m_devID = value;
            }
        }
    }


    /// <summary>
    /// The CommonErrorType child comes from FdtFFFmsSchema and is omitted when null. No other
    /// member here records success or failure.
    /// </summary>
    public class ConnectResponse : CommonServices.Xml.XmlSettingsBase {
        
        private Fdt.Xml.FdtFFFmsSchema.CommonErrorType m_CommonErrorType;
        
        private string m_nodeId;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public	 bool nodeIdSpecified;
        
        /// <summary>
        /// communicationReference lacks a Specified flag, so it is written whenever non-null and
        /// remains null when the input has no such attribute.
        /// </summary>
        private string m_communicationReference;
        
        [System.Xml.Serialization.XmlElementAttribute("CommonErrorType", typeof(Fdt.Xml.FdtFFFmsSchema.CommonErrorType), Namespace="x-schema:FdtFFFmsSchema.xml")]
        public Fdt.Xml.FdtFFFmsSchema.CommonErrorType CommonErrorType {
            get {
                return this.m_CommonErrorType;
            }
            set {
				this.m_CommonErrorType = value;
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
        
        [System.Xml.Serialization.XmlAttributeAttribute(Namespace="x-schema:FdtFFDataTypesSchema.xml")]
        public string communicationReference {
            get {
                return this.m_communicationReference;
            }
            set {
				this.m_communicationReference = value;
            }
        }
    }
}
