namespace Fdt.Xml.FdtFFHseCommunicationSchema
{
    using CommonServices.Xml;
    using Fdt.Xml;
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Xml;
    using System.Xml.Serialization;

    /// <summary>
    /// Root element of a tag-lookup reply. Child elements come from both the HSE and H1
    /// communication schemas, so each property names its own namespace and a change to one must not
    /// be copied to another.
    /// </summary>
    [DesignerCategory("code"), GeneratedCode("xsd", "4.0.30319.33440"), DebuggerStepThrough, Serializable, XmlType(AnonymousType=true, Namespace="x-schema:FdtFFHseCommunicationSchema.xml"), XmlRoot(Namespace="x-schema:FdtFFHseCommunicationSchema.xml", IsNullable=false)]
    public class SmFindTagReply : XmlSettingsBase
    {
        private SourceIP m_SourceIP;
        private OperationalIP m_OperationalIP;
        private Fdt.Xml.FdtFFH1CommunicationSchema.SmReplyPhysicalDevice m_SmReplyPhysicalDevice;
        private Fdt.Xml.FdtFFH1CommunicationSchema.SmReplyVFD m_SmReplyVFD;
        private Fdt.Xml.FdtFFH1CommunicationSchema.SmReplyFB m_SmReplyFB;
        /// <summary>
        /// Held as a string and written as the "nodeId" attribute in the FDT data-types namespace.
        /// It is a different attribute from fftypes_nodeId, which has the same local name in
        /// another namespace.
        /// </summary>
        private string m_nodeId;
        /// <summary>
        /// XmlSerializer reads this flag to decide whether nodeId is written. The setter turns it
        /// on, so even assigning null marks it as specified.
        /// </summary>
        [XmlIgnore]
        public bool nodeIdSpecified;
        private string m_communicationReference;
        private queryTypeEnum m_queryType;
        private ushort m_duplicateDetectionState;
        private ushort m_linkId;
        private ushort m_fftypes_nodeId;
        /// <summary>
        /// Controls output of fftypes_nodeId. A ushort has no null, so without this flag a value of
        /// zero could not be told apart from an absent attribute.
        /// </summary>
        [XmlIgnore]
        public bool fftypes_nodeIdSpecified;
        private string m_tag;

        [XmlElement("SourceIP", typeof(SourceIP), Namespace="x-schema:FdtFFHseCommunicationSchema.xml"), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public SourceIP SourceIP
        {
            get
            {
                return this.m_SourceIP;
            }
            set
            {
                this.m_SourceIP = value;
            }
        }

        [XmlElement("OperationalIP", typeof(OperationalIP), Namespace="x-schema:FdtFFHseCommunicationSchema.xml"), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public OperationalIP OperationalIP
        {
            get
            {
                return this.m_OperationalIP;
            }
            set
            {
                this.m_OperationalIP = value;
            }
        }

        /// <summary>
        /// The three SmReply elements use the H1 communication schema namespace even though the
        /// reply is HSE. Changing it would stop the serializer from matching existing documents.
        /// </summary>
        [XmlElement("SmReplyPhysicalDevice", typeof(Fdt.Xml.FdtFFH1CommunicationSchema.SmReplyPhysicalDevice), Namespace="x-schema:FdtFFH1CommunicationSchema.xml"), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public Fdt.Xml.FdtFFH1CommunicationSchema.SmReplyPhysicalDevice SmReplyPhysicalDevice
        {
            get
            {
                return this.m_SmReplyPhysicalDevice;
            }
            set
            {
                this.m_SmReplyPhysicalDevice = value;
            }
        }

        [XmlElement("SmReplyVFD", typeof(Fdt.Xml.FdtFFH1CommunicationSchema.SmReplyVFD), Namespace="x-schema:FdtFFH1CommunicationSchema.xml"), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public Fdt.Xml.FdtFFH1CommunicationSchema.SmReplyVFD SmReplyVFD
        {
            get
            {
                return this.m_SmReplyVFD;
            }
            set
            {
                this.m_SmReplyVFD = value;
            }
        }

        [XmlElement("SmReplyFB", typeof(Fdt.Xml.FdtFFH1CommunicationSchema.SmReplyFB), Namespace="x-schema:FdtFFH1CommunicationSchema.xml"), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public Fdt.Xml.FdtFFH1CommunicationSchema.SmReplyFB SmReplyFB
        {
            get
            {
                return this.m_SmReplyFB;
            }
            set
            {
                this.m_SmReplyFB = value;
            }
        }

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

        [XmlAttribute("communicationReference", Namespace="x-schema:FdtFFDataTypesSchema.xml"), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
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

        /// <summary>
        /// This has no Specified flag, so the attribute is always written, and an unset reply
        /// serializes as queryPrimaryPD, the first enum member.
        /// </summary>
        [XmlAttribute("queryType", Namespace="x-schema:FdtFFHseCommunicationSchema.xml"), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public queryTypeEnum queryType
        {
            get
            {
                return this.m_queryType;
            }
            set
            {
                this.m_queryType = value;
            }
        }

        /// <summary>
        /// This has no Specified flag, so zero is always written when nothing is set. The same
        /// applies to linkId.
        /// </summary>
        [XmlAttribute("duplicateDetectionState", Namespace="x-schema:FdtFFHseCommunicationSchema.xml"), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public ushort duplicateDetectionState
        {
            get
            {
                return this.m_duplicateDetectionState;
            }
            set
            {
                this.m_duplicateDetectionState = value;
            }
        }

        [XmlAttribute("linkId", Namespace="x-schema:FdtFFDataTypesSchema.xml"), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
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

        /// <summary>
        /// Same local name "nodeId" as the string property, told apart only by namespace. Both can
        /// appear on one element without clashing.
        /// </summary>
        [XmlAttribute("nodeId", Namespace="x-schema:FdtFFDataTypesSchema.xml"), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public ushort fftypes_nodeId
        {
            get
            {
                return this.m_fftypes_nodeId;
            }
            set
            {
                this.m_fftypes_nodeId = value;
                // Any assignment, including zero, makes the attribute appear in the output.
                this.fftypes_nodeIdSpecified = true;
            }
        }

        [XmlAttribute("tag", Namespace="x-schema:FDTDataTypesSchema.xml"), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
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

        /// <summary>
        /// The XmlEnum names must match the schema text exactly. The declaration order sets the
        /// numeric values, so reordering changes what an unset queryType means.
        /// </summary>
        [GeneratedCode("xsd", "4.0.30319.33440"), Serializable, XmlType("SmFindTagReplyQueryTypeEnum", Namespace="x-schema:FdtFFHseCommunicationSchema.xml")]
        public enum queryTypeEnum
        {
            [XmlEnum("queryPrimaryPD")]
            queryPrimaryPD,
            [XmlEnum("queryVFD")]
            queryVFD,
            [XmlEnum("queryFB")]
            queryFB,
            [XmlEnum("queryElementId")]
            queryElementId,
            [XmlEnum("queryVFDRef")]
            queryVFDRef,
            [XmlEnum("queryDeviceIndex")]
            queryDeviceIndex,
            [XmlEnum("querySecondaryPD")]
            querySecondaryPD
        }
    }
}
