/*
 * Maps a management element with a node id, read and write access flags, and a maximum response
 * delay as an unsigned 16-bit number. nodeId, readAccess and writeAccess are emitted only after
 * their setters set the paired ...Specified fields that XmlSerializer checks by name. The delay
 * attribute is always emitted, as 0 if never assigned.
 */
namespace Fdt.Xml.FdtFFH1ManagementSchema {
    using System.Xml.Serialization;
    using CommonServices.Xml;
    public class MaxResponseDelay : XmlSettingsBase {
        private string m_nodeId;
        /// <summary>
        /// Kept out of XML; controls whether nodeId is written.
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
        /// Initial value true. Without a setter call, readAccessSpecified is false and no attribute
        /// is written, though the property still returns true.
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
        /// Initial value false and, like readAccess, written only after the setter has run.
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
        /// No Specified flag, so this is always written. A value outside 0..65535 in input makes
        /// deserialization fail.
        /// </summary>
        private ushort m_maxResponseDelay;
        [System.Xml.Serialization.XmlAttribute("maxResponseDelay", Namespace="x-schema:FdtFFH1ManagementSchema.xml")]
        public ushort maxResponseDelay
        {
            get
            {
                return this.m_maxResponseDelay;
            }
            set
            {
                this.m_maxResponseDelay = value;
            }
        }
    }
}
