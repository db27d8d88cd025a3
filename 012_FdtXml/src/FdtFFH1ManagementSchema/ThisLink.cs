/*
 * Wraps one 16-bit link number as an XML element of the FF H1 management namespace, with nodeId,
 * readAccess and writeAccess attributes drawn from the FDT data types namespace. XmlSerializer
 * drives the element through these properties. The three optional attributes are controlled by
 * public ...Specified fields that their setters raise, while thisLink is always written.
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

    [Serializable, GeneratedCode("xsd", "4.0.30319.33440"), DebuggerStepThrough, DesignerCategory("code"), XmlType(AnonymousType=true, Namespace="x-schema:FdtFFH1ManagementSchema.xml"), XmlRoot(Namespace="x-schema:FdtFFH1ManagementSchema.xml", IsNullable=false)]
    public class ThisLink : XmlSettingsBase
    {
        private string m_nodeId;
        /// <summary>
        /// While false, nodeId is left out of the output even if m_nodeId holds a value assigned
        /// before the flag was cleared.
        /// </summary>
        [XmlIgnore]
        public bool nodeIdSpecified;
        [XmlIgnore]
        public bool readAccessSpecified;
        [XmlIgnore]
        public bool writeAccessSpecified;
        private ushort m_thisLink;
        /// <summary>
        /// These defaults apply only in memory. With the Specified flags false, a reader of the
        /// output sees no access attributes at all.
        /// </summary>
        private bool m_readAccess = Convert.ToBoolean("true");
        private bool m_writeAccess = Convert.ToBoolean("false");

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), XmlAttribute("nodeId", Namespace="x-schema:FDTDataTypesSchema.xml")]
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
                // Raising this on every assignment means writing false, the same as the default,
                // still emits writeAccess="false".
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
        /// There is no Specified flag, so thisLink is always serialized, as 0 if never set.
        /// Document values must fit 0 to 65535 to be read.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), XmlAttribute("thisLink", Namespace="x-schema:FdtFFH1ManagementSchema.xml")]
        public ushort thisLink
        {
            get
            {
                return this.m_thisLink;
            }
            set
            {
                this.m_thisLink = value;
            }
        }
    }
}
