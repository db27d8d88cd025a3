/*
 * Maps one HSE identify-response entry for XmlSerializer. It has five optional child elements: IP
 * and DataLinkAddress from FdtFFDataTypesSchema, and DeviceInformation, RedundancyInformation and
 * VersionInformation from this schema. It also has attributes spread across three schema
 * namespaces. nodeId, repeatTimeHSE, duplicateDetectionState and ip each carry a Specified flag
 * and are written only after assignment or reading. deviceType and stateSMK are always written,
 * and tag and devID are left out only while null. The nested deviceTypeEnum fixes the text allowed
 * for deviceType.
 */
namespace Fdt.Xml.FdtFFHseCommunicationSchema
{
    using System.Xml.Serialization;
    using CommonServices.Xml;
    

    public class SmIdentifyResponseEntry : XmlSettingsBase
    {
        private Fdt.Xml.FdtFFDataTypesSchema.IP m_IP;
        private Fdt.Xml.FdtFFDataTypesSchema.DataLinkAddress m_DataLinkAddress;
        private DeviceInformation m_DeviceInformation;
        private RedundancyInformation m_RedundancyInformation;
        private VersionInformation m_VersionInformation;
        private string m_nodeId;
        /// <summary>
        /// Raised by the nodeId setter or by reading. It gates whether nodeId is written.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public bool nodeIdSpecified;
        /// <summary>
        /// Defaults to the first enum member, so an entry whose deviceType was never set writes
        /// deviceType="linkingDevice".
        /// </summary>
        private SmIdentifyResponseEntry.deviceTypeEnum m_deviceType;
        private string m_tag;
        private string m_devID;
        /// <summary>
        /// Unflagged ushort, so stateSMK is always written, as 0 on a fresh entry.
        /// </summary>
        private ushort m_stateSMK;
        private uint m_repeatTimeHSE;
        /// <summary>
        /// Needed because repeatTimeHSE is a value type. Without the flag, an unset 0 would still
        /// be written.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public bool repeatTimeHSESpecified;
        private ushort m_duplicateDetectionState;
        /// <summary>
        /// Gates duplicateDetectionState the same way. A fresh entry omits it even though the
        /// getter returns 0.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public bool duplicateDetectionStateSpecified;
        private string m_ip;
        /// <summary>
        /// ip is a reference type, yet it still has a flag. It is written only after assignment or
        /// reading, whatever its value.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public bool ipSpecified;
        /// <summary>
        /// XML names are case-sensitive, so this IP element and the ip attribute below are separate
        /// items. Nothing here keeps them in agreement.
        /// </summary>
        [System.Xml.Serialization.XmlElement("IP", typeof(Fdt.Xml.FdtFFDataTypesSchema.IP), Namespace = "x-schema:FdtFFDataTypesSchema.xml")]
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

        [System.Xml.Serialization.XmlElement("DataLinkAddress", typeof(Fdt.Xml.FdtFFDataTypesSchema.DataLinkAddress),
            Namespace = "x-schema:FdtFFDataTypesSchema.xml")]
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

        [System.Xml.Serialization.XmlElement("DeviceInformation", typeof(DeviceInformation),
            Namespace = "x-schema:FdtFFHseCommunicationSchema.xml")]
        public DeviceInformation DeviceInformation
        {
            get
            {
                return this.m_DeviceInformation;
            }
            set
            {
                this.m_DeviceInformation = value;
            }
        }

        [System.Xml.Serialization.XmlElement("RedundancyInformation", typeof(RedundancyInformation),
            Namespace = "x-schema:FdtFFHseCommunicationSchema.xml")]
        public RedundancyInformation RedundancyInformation
        {
            get
            {
                return this.m_RedundancyInformation;
            }
            set
            {
                this.m_RedundancyInformation = value;
            }
        }

        [System.Xml.Serialization.XmlElement("VersionInformation", typeof(VersionInformation),
            Namespace = "x-schema:FdtFFHseCommunicationSchema.xml")]
        public VersionInformation VersionInformation
        {
            get
            {
                return this.m_VersionInformation;
            }
            set
            {
                this.m_VersionInformation = value;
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

        /// <summary>
        /// Written from the enum through its XmlEnum names. An attribute value outside those names
        /// makes deserialization fail.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("deviceType", Namespace = "x-schema:FdtFFDataTypesSchema.xml")]
        public SmIdentifyResponseEntry.deviceTypeEnum deviceType
        {
            get
            {
                return this.m_deviceType;
            }
            set
            {
                this.m_deviceType = value;
            }
        }

        [System.Xml.Serialization.XmlAttribute("tag", Namespace = "x-schema:FDTDataTypesSchema.xml")]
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

        [System.Xml.Serialization.XmlAttribute("devID", Namespace = "x-schema:FdtFFDataTypesSchema.xml")]
        public string devID
        {
            get
            {
                return this.m_devID;
            }
            set
            {
                this.m_devID = value;
            }
        }

        [System.Xml.Serialization.XmlAttribute("stateSMK",
            Namespace = "x-schema:FdtFFHseCommunicationSchema.xml")]
        public ushort stateSMK
        {
            get
            {
                return this.m_stateSMK;
            }
            set
            {
                this.m_stateSMK = value;
            }
        }

        [System.Xml.Serialization.XmlAttribute("repeatTimeHSE",
            Namespace = "x-schema:FdtFFHseCommunicationSchema.xml")]
        public uint repeatTimeHSE
        {
            get
            {
                return this.m_repeatTimeHSE;
            }
            set
            {
                this.m_repeatTimeHSE = value;
                // Raised on every set, so an explicit 0 is written while a never-set value is not.
                this.repeatTimeHSESpecified = true;
            }
        }

        [System.Xml.Serialization.XmlAttribute("duplicateDetectionState",
            Namespace = "x-schema:FdtFFHseCommunicationSchema.xml")]
        public ushort duplicateDetectionState
        {
            get
            {
                return this.m_duplicateDetectionState;
            }
            set
            {
                this.m_duplicateDetectionState = value;
                // Same pattern: assigning any value, including 0, makes the attribute appear.
                this.duplicateDetectionStateSpecified = true;
            }
        }

        [System.Xml.Serialization.XmlAttribute("ip", Namespace = "x-schema:FdtFFDataTypesSchema.xml")]
        public string ip
        {
            get
            {
                return this.m_ip;
            }
            set
            {
                this.m_ip = value;
                // Marks ip as present even when the assigned string is the same as before.
                this.ipSpecified = true;
            }
        }
        /// <summary>
        /// Each XmlEnum string matches its member name. Renaming a member leaves the XML text
        /// unchanged, while editing one of these strings changes what is read and written.
        /// </summary>
        public enum deviceTypeEnum
        {
            [System.Xml.Serialization.XmlEnum("linkingDevice")]
            linkingDevice,

            [System.Xml.Serialization.XmlEnum("ioGateway")]
            ioGateway,

            [System.Xml.Serialization.XmlEnum("hseFieldDevice")]
            hseFieldDevice,

            [System.Xml.Serialization.XmlEnum("h1Device")]
            h1Device,
        }
    }
}
