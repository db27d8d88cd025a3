namespace Fdt.Xml.FdtFFH1ManagementSchema {
    using System.Xml.Serialization;
    using CommonServices.Xml;
    /// <summary>
    /// Maps a management element with a node id, read and write access flags, and a version number
    /// held as raw bytes. The three flagged attributes are written only after their setters set the
    /// paired ...Specified fields. The version bytes are written as a hexBinary attribute whenever
    /// the array is non-null.
    /// </summary>
    public class VersionOfNmSpecSupported : XmlSettingsBase {
        private string m_nodeId;
        /// <summary>
        /// Kept out of XML; only gates whether nodeId is written.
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
        /// Property reads true by default, but the attribute is omitted until the setter sets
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
        /// Property reads false by default and is likewise written only after an assignment.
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
        /// Each byte becomes two hex digits, so { 0x02, 0x10 } is written as "0210". A null array
        /// produces no attribute, and odd-length or non-hex input fails to deserialize.
        /// </summary>
        private byte[] m_versionNumber;
        [System.Xml.Serialization.XmlAttribute("versionNumber", DataType="hexBinary", Namespace="x-schema:FdtFFDataTypesSchema.xml")]
        public byte[] versionNumber
        {
            get
            {
                return this.m_versionNumber;
            }
            set
            {
                this.m_versionNumber = value;
            }
        }
    }
}
