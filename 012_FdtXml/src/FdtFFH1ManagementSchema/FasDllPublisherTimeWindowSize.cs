/*
 * Wraps one 16-bit publisher time window size for XML exchange in the FF H1 management namespace,
 * together with the node id and read/write access attributes that the other single-value wrappers
 * in this namespace carry. Each property maps to an attribute. The three setters other than the
 * window size raise a matching ...Specified field, so a value assigned in code is written out, and
 * the serializer raises the same field when it finds the attribute on read.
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

    [Serializable, XmlRoot(Namespace="x-schema:FdtFFH1ManagementSchema.xml", IsNullable=false), GeneratedCode("xsd", "4.0.30319.33440"), DebuggerStepThrough, DesignerCategory("code"), XmlType(AnonymousType=true, Namespace="x-schema:FdtFFH1ManagementSchema.xml")]
    public class FasDllPublisherTimeWindowSize : XmlSettingsBase
    {
        private string m_nodeId;
        [XmlIgnore]
        public bool nodeIdSpecified;
        [XmlIgnore]
        public bool readAccessSpecified;
        /// <summary>
        /// This starts false, so the default false write access is left out of the XML until the
        /// writeAccess setter runs or the attribute is read.
        /// </summary>
        [XmlIgnore]
        public bool writeAccessSpecified;
        private ushort m_fasDllPublisherTimeWindowSize;
        /// <summary>
        /// Convert.ToBoolean parses these literals into true and false. They are only what a reader
        /// sees when the attribute is absent.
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
        /// The window size is a value type with no Specified flag, so it is always written, as 0 if
        /// never set. A document value outside 0 to 65535 cannot be read into this ushort.
        /// </summary>
        [XmlAttribute("fasDllPublisherTimeWindowSize", Namespace="x-schema:FdtFFH1ManagementSchema.xml"), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public ushort fasDllPublisherTimeWindowSize
        {
            get
            {
                return this.m_fasDllPublisherTimeWindowSize;
            }
            set
            {
                this.m_fasDllPublisherTimeWindowSize = value;
            }
        }
    }
}
