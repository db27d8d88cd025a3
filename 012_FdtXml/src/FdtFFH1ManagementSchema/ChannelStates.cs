/*
 * Holds a channel-states byte array for XML exchange in the FF H1 management namespace, along with
 * a node id and read and write access flags, all written as attributes of one element.
 * XmlSerializer maps each property to its attribute. The nodeId, readAccess and writeAccess
 * setters also raise the matching public ...Specified field, and that field decides whether the
 * serializer writes the optional attribute.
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

    [Serializable, DebuggerStepThrough, GeneratedCode("xsd", "4.0.30319.33440"), XmlType(AnonymousType=true, Namespace="x-schema:FdtFFH1ManagementSchema.xml"), DesignerCategory("code"), XmlRoot(Namespace="x-schema:FdtFFH1ManagementSchema.xml", IsNullable=false)]
    public class ChannelStates : XmlSettingsBase
    {
        private string m_nodeId;
        /// <summary>
        /// XmlSerializer writes nodeId only while this is true, and sets it to true itself when it
        /// reads the attribute.
        /// </summary>
        [XmlIgnore]
        public bool nodeIdSpecified;
        [XmlIgnore]
        public bool readAccessSpecified;
        [XmlIgnore]
        public bool writeAccessSpecified;
        private byte[] m_channelStates;
        /// <summary>
        /// A new object reports read access true and write access false from these parsed literals.
        /// Neither value reaches the XML until its Specified flag is raised.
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
                // To drop the attribute after setting it, set nodeIdSpecified back to false
                // directly.
                this.nodeIdSpecified = true;
            }
        }

        [XmlAttribute("readAccess", Namespace="x-schema:FDTDataTypesSchema.xml"), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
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
        /// With hexBinary each byte is written as two hex digits, so {0x0A, 0xFF} becomes "0AFF".
        /// There is no Specified flag here, so only a null array leaves the attribute out.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), XmlAttribute("channelStates", DataType="hexBinary", Namespace="x-schema:FdtFFH1ManagementSchema.xml")]
        public byte[] channelStates
        {
            get
            {
                return this.m_channelStates;
            }
            set
            {
                this.m_channelStates = value;
            }
        }
    }
}
