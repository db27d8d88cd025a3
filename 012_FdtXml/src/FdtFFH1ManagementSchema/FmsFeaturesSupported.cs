/*
 * Maps a management element with a node id, read and write access flags, and a byte array of
 * supported features. nodeId, readAccess and writeAccess are serialized only after their setters
 * raise the paired ...Specified fields, which XmlSerializer matches by name. The feature bytes are
 * written as a hexBinary attribute whenever the array is non-null.
 */
namespace Fdt.Xml.FdtFFH1ManagementSchema {
    using System.Xml.Serialization;
    using CommonServices.Xml;
    public class FmsFeaturesSupported : XmlSettingsBase {
        private string m_nodeId;
        /// <summary>
        /// Hidden from XML; false means nodeId is left out of the output.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public bool nodeIdSpecified;
        [System.Xml.Serialization.XmlAttribute("nodeId", Namespace="x-schema:FDTDataTypesSchema.xml")]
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

        [System.Xml.Serialization.XmlIgnore()]
        public bool readAccessSpecified;
        /// <summary>
        /// Reads as true by default, but no readAccess attribute is written until the setter sets
        /// readAccessSpecified.
        /// </summary>
        private bool m_readAccess = ((bool)(System.Convert.ChangeType("true", typeof(bool))));
        [System.Xml.Serialization.XmlAttribute("readAccess", Namespace="x-schema:FDTDataTypesSchema.xml")]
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

        [System.Xml.Serialization.XmlIgnore()]
        public bool writeAccessSpecified;
        /// <summary>
        /// False by default and omitted from output until an assignment sets writeAccessSpecified.
        /// </summary>
        private bool m_writeAccess = ((bool)(System.Convert.ChangeType("false", typeof(bool))));
        [System.Xml.Serialization.XmlAttribute("writeAccess", Namespace="x-schema:FDTDataTypesSchema.xml")]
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
        /// hexBinary turns each byte into two hex digits, so { 0x01, 0xAB } is written as "01AB". A
        /// null array writes no attribute.
        /// </summary>
        private byte[] m_fmsFeaturesSupported;
        [System.Xml.Serialization.XmlAttribute("fmsFeaturesSupported", DataType="hexBinary", Namespace="x-schema:FdtFFDataTypesSchema.xml")]
        public byte[] fmsFeaturesSupported
        {
            get
            {
                return this.m_fmsFeaturesSupported;
            }
            set
            {
                this.m_fmsFeaturesSupported = value;
            }
        }
    }
}
