/*
 * Describes a schedule as one XML element with a Version, a MacrocycleDuration and a
 * TimeResolution child plus a nodeId attribute. Version resolves to this namespace's own Version
 * class, not System.Version, because types of the enclosing namespace are found before those
 * brought in by using directives. MacrocycleDuration is spelled out in full so it comes from the
 * FF data types namespace.
 */
namespace Fdt.Xml.FdtFFH1ManagementSchema
{
    using CommonServices.Xml;
    using Fdt.Xml.FdtFFDataTypesSchema;
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Xml;
    using System.Xml.Serialization;

    [DebuggerStepThrough, Serializable, GeneratedCode("xsd", "4.0.30319.33440"), XmlType(AnonymousType=true, Namespace="x-schema:FdtFFH1ManagementSchema.xml"), DesignerCategory("code"), XmlRoot(Namespace="x-schema:FdtFFH1ManagementSchema.xml", IsNullable=false)]
    public class ScheduleDescriptor : XmlSettingsBase
    {
        /// <summary>
        /// No child is created here. Each of the three stays null until assigned or read, and
        /// XmlSerializer leaves out a null child.
        /// </summary>
        private Version m_Version;
        private Fdt.Xml.FdtFFDataTypesSchema.MacrocycleDuration m_MacrocycleDuration;
        private TimeResolution m_TimeResolution;
        private string m_nodeId;
        [XmlIgnore]
        public bool nodeIdSpecified;

        /// <summary>
        /// XmlSerializer writes the children in the order these properties are declared: Version,
        /// then MacrocycleDuration, then TimeResolution.
        /// </summary>
        [XmlElement("Version", typeof(Version), Namespace="x-schema:FdtFFH1ManagementSchema.xml"), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public Version Version
        {
            get
            {
                return this.m_Version;
            }
            set
            {
                this.m_Version = value;
            }
        }

        /// <summary>
        /// Unlike its siblings, this child is qualified with the FF data types namespace. An
        /// element in any other namespace is not matched, and the property stays null.
        /// </summary>
        [XmlElement("MacrocycleDuration", typeof(Fdt.Xml.FdtFFDataTypesSchema.MacrocycleDuration), Namespace="x-schema:FdtFFDataTypesSchema.xml"), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public Fdt.Xml.FdtFFDataTypesSchema.MacrocycleDuration MacrocycleDuration
        {
            get
            {
                return this.m_MacrocycleDuration;
            }
            set
            {
                this.m_MacrocycleDuration = value;
            }
        }

        [XmlElement("TimeResolution", typeof(TimeResolution), Namespace="x-schema:FdtFFH1ManagementSchema.xml"), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public TimeResolution TimeResolution
        {
            get
            {
                return this.m_TimeResolution;
            }
            set
            {
                this.m_TimeResolution = value;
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
                // Setting nodeId raises nodeIdSpecified so the attribute is written. The child
                // elements carry no such flag and depend only on being non-null.
                this.nodeIdSpecified = true;
            }
        }
    }
}
