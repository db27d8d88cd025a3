namespace Fdt.Xml.FdtFFHseCommunicationSchema
{
    using CommonServices.Xml;
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Xml;
    using System.Xml.Serialization;

    [GeneratedCode("xsd", "4.0.30319.33440"), DebuggerStepThrough, DesignerCategory("code"), Serializable, XmlType(AnonymousType=true, Namespace="x-schema:FdtFFHseCommunicationSchema.xml"), XmlRoot(Namespace="x-schema:FdtFFHseCommunicationSchema.xml", IsNullable=false)]
    public class DeviceInformation : XmlSettingsBase
    {
        private string m_nodeId;
        [XmlIgnore]
        public bool nodeIdSpecified;
        private redundantCapabilityEnum m_redundantCapability;
        private uint m_deviceIndex;
        [XmlIgnore]
        public bool deviceIndexSpecified;
        private ushort m_maxDeviceIndex;
        [XmlIgnore]
        public bool maxDeviceIndexSpecified;

        [XmlAttribute("nodeId", Namespace="x-schema:FDTDataTypesSchema.xml"), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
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

        [XmlAttribute("redundantCapability", Namespace="x-schema:FdtFFHseCommunicationSchema.xml"), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public redundantCapabilityEnum redundantCapability
        {
            get
            {
                return this.m_redundantCapability;
            }
            set
            {
                this.m_redundantCapability = value;
            }
        }

        [XmlAttribute("deviceIndex", Namespace="x-schema:FdtFFDataTypesSchema.xml"), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public uint deviceIndex
        {
            get
            {
                return this.m_deviceIndex;
            }
            set
            {
                this.m_deviceIndex = value;
                this.deviceIndexSpecified = true;
            }
        }

        [XmlAttribute("maxDeviceIndex", Namespace="x-schema:FdtFFHseCommunicationSchema.xml"), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public ushort maxDeviceIndex
        {
            get
            {
                return this.m_maxDeviceIndex;
            }
            set
            {
                this.m_maxDeviceIndex = value;
                this.maxDeviceIndexSpecified = true;
            }
        }

        [GeneratedCode("xsd", "4.0.30319.33440"), Serializable, XmlType(Namespace="x-schema:FdtFFHseCommunicationSchema.xml")]
        public enum redundantCapabilityEnum
        {
            [XmlEnum("D1")]
            D1,
            [XmlEnum("D2")]
            D2,
            [XmlEnum("D3")]
            D3
        }
    }
}
