/*
 * Gathers the time synchronisation and scheduling settings of an H1 node into one XML element:
 * seven child elements plus a nodeId attribute. XmlSerializer reads and writes the children in
 * declaration order. Each child is a separate object that stays null until assigned or read, and a
 * null child is not written. CurrentTime and MacrocycleDuration are qualified with the FF data
 * types namespace and the other five with the H1 management namespace, so a document must use
 * those namespaces for each child to be recognised.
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

    [DebuggerStepThrough, GeneratedCode("xsd", "4.0.30319.33440"), DesignerCategory("code"), Serializable, XmlType(AnonymousType=true, Namespace="x-schema:FdtFFH1ManagementSchema.xml"), XmlRoot(Namespace="x-schema:FdtFFH1ManagementSchema.xml", IsNullable=false)]
    public class SyncAndScheduling : XmlSettingsBase
    {
        /// <summary>
        /// Fully qualified so the type comes from the FF data types schema namespace. The
        /// XmlElement on the CurrentTime property matches that namespace.
        /// </summary>
        private Fdt.Xml.FdtFFDataTypesSchema.CurrentTime m_CurrentTime;
        private LocalTimeDiff m_LocalTimeDiff;
        private ApplicationClockSyncInterval m_ApplicationClockSyncInterval;
        private TimeLastReceived m_TimeLastReceived;
        private PrimaryApplicationTimePublisher m_PrimaryApplicationTimePublisher;
        private TimePublisherAddress m_TimePublisherAddress;
        /// <summary>
        /// ScheduleDescriptor holds a MacrocycleDuration of the same type in its own field. Nothing
        /// links the two, so keeping them in step is up to the caller.
        /// </summary>
        private Fdt.Xml.FdtFFDataTypesSchema.MacrocycleDuration m_MacrocycleDuration;
        private string m_nodeId;
        [XmlIgnore]
        public bool nodeIdSpecified;

        /// <summary>
        /// On output this element carries the FF data types namespace while its siblings, apart
        /// from MacrocycleDuration, carry the H1 management one. Swapping the namespace here would
        /// make existing documents read back with CurrentTime null.
        /// </summary>
        [XmlElement("CurrentTime", typeof(Fdt.Xml.FdtFFDataTypesSchema.CurrentTime), Namespace="x-schema:FdtFFDataTypesSchema.xml"), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public Fdt.Xml.FdtFFDataTypesSchema.CurrentTime CurrentTime
        {
            get
            {
                return this.m_CurrentTime;
            }
            set
            {
                this.m_CurrentTime = value;
            }
        }

        /// <summary>
        /// This and the next four children are declared in the H1 management namespace. Each is an
        /// object reference that XmlSerializer skips when null and creates when the element is
        /// found.
        /// </summary>
        [XmlElement("LocalTimeDiff", typeof(LocalTimeDiff), Namespace="x-schema:FdtFFH1ManagementSchema.xml"), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public LocalTimeDiff LocalTimeDiff
        {
            get
            {
                return this.m_LocalTimeDiff;
            }
            set
            {
                this.m_LocalTimeDiff = value;
            }
        }

        [XmlElement("ApplicationClockSyncInterval", typeof(ApplicationClockSyncInterval), Namespace="x-schema:FdtFFH1ManagementSchema.xml"), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public ApplicationClockSyncInterval ApplicationClockSyncInterval
        {
            get
            {
                return this.m_ApplicationClockSyncInterval;
            }
            set
            {
                this.m_ApplicationClockSyncInterval = value;
            }
        }

        /// <summary>
        /// The setter just replaces the reference and does not copy the object. Later changes to
        /// the assigned instance show up in this settings object.
        /// </summary>
        [XmlElement("TimeLastReceived", typeof(TimeLastReceived), Namespace="x-schema:FdtFFH1ManagementSchema.xml"), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public TimeLastReceived TimeLastReceived
        {
            get
            {
                return this.m_TimeLastReceived;
            }
            set
            {
                this.m_TimeLastReceived = value;
            }
        }

        [XmlElement("PrimaryApplicationTimePublisher", typeof(PrimaryApplicationTimePublisher), Namespace="x-schema:FdtFFH1ManagementSchema.xml"), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public PrimaryApplicationTimePublisher PrimaryApplicationTimePublisher
        {
            get
            {
                return this.m_PrimaryApplicationTimePublisher;
            }
            set
            {
                this.m_PrimaryApplicationTimePublisher = value;
            }
        }

        [XmlElement("TimePublisherAddress", typeof(TimePublisherAddress), Namespace="x-schema:FdtFFH1ManagementSchema.xml"), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public TimePublisherAddress TimePublisherAddress
        {
            get
            {
                return this.m_TimePublisherAddress;
            }
            set
            {
                this.m_TimePublisherAddress = value;
            }
        }

        /// <summary>
        /// The element name and namespace match ScheduleDescriptor's MacrocycleDuration, so both
        /// elements serialize in the same form.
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
                // The setter raises nodeIdSpecified so the attribute is written. XmlSerializer
                // also raises it when it reads nodeId.
                this.nodeIdSpecified = true;
            }
        }
    }
}
