/*
 * Maps a management element with a node id, read and write access flags, and a primary application
 * time publisher value stored as an unsigned 16-bit number. nodeId, readAccess and writeAccess
 * appear in output only after their setters set the matching ...Specified fields, which
 * XmlSerializer pairs with the properties by name. The publisher value always appears, as 0 if
 * unset.
 */
namespace Fdt.Xml.FdtFFH1ManagementSchema {
    using System.Xml.Serialization;
    using CommonServices.Xml;
    public class PrimaryApplicationTimePublisher : XmlSettingsBase {
        private string m_nodeId;
        /// <summary>
        /// Hidden from XML; when true, XmlSerializer writes nodeId, including a non-null value set
        /// during deserialization.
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
        /// Holds true from construction, but readAccessSpecified remains false, so serializing an
        /// untouched object omits readAccess.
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
        /// Holds false from construction and is omitted in the same way until the setter is called.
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
        /// ushort with no Specified flag: written on every serialization and limited to 0..65535
        /// when read.
        /// </summary>
        private ushort m_primaryApplicationTimePublisher;
        [System.Xml.Serialization.XmlAttribute("primaryApplicationTimePublisher", Namespace="x-schema:FdtFFH1ManagementSchema.xml")]
        public ushort primaryApplicationTimePublisher
        {
            get
            {
                return this.m_primaryApplicationTimePublisher;
            }
            set
            {
                this.m_primaryApplicationTimePublisher = value;
            }
        }
    }
}
