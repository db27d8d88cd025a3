/*
 * Wraps one 16-bit subscriber time window size as an XML element of the FF H1 management
 * namespace, with node id, readAccess and writeAccess attributes qualified by the FDT data types
 * namespace. XmlSerializer reads and writes the attributes through these properties. Each optional
 * attribute is emitted only while its public ...Specified field is true, and the setters raise
 * that field on every assignment.
 */
namespace Fdt.Xml.FdtFFH1ManagementSchema
{
    using CommonServices.Xml;
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Xml;
    using System.Xml.Serialization;

    [DesignerCategory("code"), GeneratedCode("xsd", "4.0.30319.33440"), DebuggerStepThrough, XmlType(AnonymousType=true, Namespace="x-schema:FdtFFH1ManagementSchema.xml"), XmlRoot(Namespace="x-schema:FdtFFH1ManagementSchema.xml", IsNullable=false), Serializable]
    public class FasDllSubscriberTimeWindowSize : XmlSettingsBase
    {
        private string m_nodeId;
        /// <summary>
        /// This field is ignored as an attribute of its own, but XmlSerializer uses it as the
        /// presence switch for nodeId.
        /// </summary>
        [XmlIgnore]
        public bool nodeIdSpecified;
        [XmlIgnore]
        public bool readAccessSpecified;
        [XmlIgnore]
        public bool writeAccessSpecified;
        private ushort m_fasDllSubscriberTimeWindowSize;
        /// <summary>
        /// These are the defaults when no attribute is read: readable, not writable. With
        /// readAccessSpecified and writeAccessSpecified false, neither is serialized.
        /// </summary>
        private bool m_readAccess = Convert.ToBoolean("true");
        private bool m_writeAccess = Convert.ToBoolean("false");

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

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), XmlAttribute("readAccess", Namespace="x-schema:FDTDataTypesSchema.xml")]
        public bool readAccess
        {
            get
            {
                return this.m_readAccess;
            }
            set
            {
                // Assigning true, which equals the default, still raises readAccessSpecified, so
                // the attribute appears in the output.
                this.m_readAccess = value;
                this.readAccessSpecified = true;
            }
        }

        [XmlAttribute("writeAccess", Namespace="x-schema:FDTDataTypesSchema.xml"), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public bool writeAccess
        {
            get
            {
                return this.m_writeAccess;
            }
            set
            {
                this.m_writeAccess = value;
                this.writeAccessSpecified = true;
            }
        }

        /// <summary>
        /// This attribute has no Specified switch, so it is always present in the output. An unset
        /// object writes fasDllSubscriberTimeWindowSize="0".
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), XmlAttribute("fasDllSubscriberTimeWindowSize", Namespace="x-schema:FdtFFH1ManagementSchema.xml")]
        public ushort fasDllSubscriberTimeWindowSize
        {
            get
            {
                return this.m_fasDllSubscriberTimeWindowSize;
            }
            set
            {
                this.m_fasDllSubscriberTimeWindowSize = value;
            }
        }
    }
}
