/*
 * Maps one FoundationFieldbusHSEDevice element for XML serialization. It has child elements for
 * device information, a data link address and a list of VfdIdentification entries, and attributes
 * for nodeId, deviceType, tag and devID. The child elements come from two schema namespaces and
 * the attributes from two more. deviceTypeEnum supplies the allowed deviceType values.
 */
namespace Fdt.Xml.DtmFFSchema {
    public class FoundationFieldbusHSEDevice : CommonServices.Xml.XmlSettingsBase {
        
        private HSEDeviceInformation m_HSEDeviceInformation;
        
        private Fdt.Xml.FdtFFDataTypesSchema.DataLinkAddress m_DataLinkAddress;
        
        /// <summary>
        /// Starts empty so callers can add VfdIdentification items at once; an empty list produces
        /// no VfdIdentification elements.
        /// </summary>
        private System.Collections.ArrayList m_VfdIdentification = new System.Collections.ArrayList();
        
        private string m_nodeId;
        
        [System.Xml.Serialization.XmlIgnore()]
        public bool nodeIdSpecified;
        
        /// <summary>
        /// A value type with no Specified flag, so deviceType is always written; left unset, it
        /// defaults to linkingDevice, the first member.
        /// </summary>
        private deviceTypeEnum m_deviceType;
        
        private string m_tag;
        
        private string m_devID;
        [System.Xml.Serialization.XmlElement("VfdIdentification", typeof(Fdt.Xml.FdtFFDataTypesSchema.VfdIdentification), Namespace="x-schema:FdtFFDataTypesSchema.xml")]
        public System.Collections.ArrayList VfdIdentification {
            get {
                return this.m_VfdIdentification;
            }
            set {
                this.m_VfdIdentification = value;
            }
        }
        
        [System.Xml.Serialization.XmlElement("HSEDeviceInformation", typeof(HSEDeviceInformation), Namespace="x-schema:DtmFFSchema.xml")]
        public HSEDeviceInformation HSEDeviceInformation {
            get {
                return this.m_HSEDeviceInformation;
            }
            set {
                this.m_HSEDeviceInformation = value;
            }
        }
        
        [System.Xml.Serialization.XmlElement("DataLinkAddress", typeof(Fdt.Xml.FdtFFDataTypesSchema.DataLinkAddress), Namespace="x-schema:FdtFFDataTypesSchema.xml")]
        public Fdt.Xml.FdtFFDataTypesSchema.DataLinkAddress DataLinkAddress {
            get {
                return this.m_DataLinkAddress;
            }
            set {
                this.m_DataLinkAddress = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttribute("nodeId", Namespace="x-schema:FDTDataTypesSchema.xml")]
        public string nodeId {
            get {
                return this.m_nodeId;
            }
            set {
                this.m_nodeId = value;
                nodeIdSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlAttribute("deviceType", Namespace="x-schema:FdtFFDataTypesSchema.xml")]
        public deviceTypeEnum deviceType {
            get {
                return this.m_deviceType;
            }
            set {
                this.m_deviceType = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttribute("tag", Namespace="x-schema:FDTDataTypesSchema.xml")]
        public string tag {
            get {
                return this.m_tag;
            }
            set {
                this.m_tag = value;
            }
        }
        
        /// <summary>
        /// devID and tag are plain strings with no format check here; a null value leaves the
        /// attribute out.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("devID", Namespace="x-schema:FdtFFDataTypesSchema.xml")]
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
    /// Member names are the exact attribute text, for example hseFieldDevice; renaming a member
    /// changes what is written and what can be read back.
    /// </summary>
    public enum deviceTypeEnum {
        
        linkingDevice,
        
        ioGateway,
        
        hseFieldDevice,
        
        h1Device,
    }
}
