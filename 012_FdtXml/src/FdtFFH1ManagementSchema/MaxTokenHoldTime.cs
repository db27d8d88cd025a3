/*
 * Holds a maximum token hold time as a hex-encoded byte array in one XML element of the FF H1
 * management namespace, with node id and read/write access attributes. The value is written
 * unconditionally whenever the array is non-null. nodeId, readAccess and writeAccess are optional:
 * each setter raises its ...Specified field, and XmlSerializer writes the attribute only while
 * that field is true.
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

    [Serializable, DebuggerStepThrough, DesignerCategory("code"), GeneratedCode("xsd", "4.0.30319.33440"), XmlType(AnonymousType=true, Namespace="x-schema:FdtFFH1ManagementSchema.xml"), XmlRoot(Namespace="x-schema:FdtFFH1ManagementSchema.xml", IsNullable=false)]
    public class MaxTokenHoldTime : XmlSettingsBase
    {
        private string m_nodeId;
        [XmlIgnore]
        public bool nodeIdSpecified;
        /// <summary>
        /// Because this starts false, a freshly built object omits readAccess even though the
        /// property reads true.
        /// </summary>
        [XmlIgnore]
        public bool readAccessSpecified;
        [XmlIgnore]
        public bool writeAccessSpecified;
        private byte[] m_maxTokenHoldTime;
        /// <summary>
        /// These parsed literals give the values seen when the attribute is missing from the
        /// document: read allowed, write not allowed.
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
                // Any assignment marks nodeId for output. Resetting the flag is the only way to
                // omit the attribute again.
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
        /// Stored as hexBinary: {0x01, 0x2C} is written as "012C", and reading a value with non-hex
        /// characters fails. The array is stored as given.
        /// </summary>
        [XmlAttribute("maxTokenHoldTime", DataType="hexBinary", Namespace="x-schema:FdtFFH1ManagementSchema.xml"), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public byte[] maxTokenHoldTime
        {
            get
            {
                return this.m_maxTokenHoldTime;
            }
            set
            {
                this.m_maxTokenHoldTime = value;
            }
        }
    }
}
