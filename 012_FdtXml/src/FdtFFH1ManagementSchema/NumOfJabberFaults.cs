/*
 * Maps a management element with a node id, read and write access flags, and a jabber-fault count
 * held as an unsigned 16-bit number. nodeId, readAccess and writeAccess are written only after
 * their setters set the matching ...Specified field, which XmlSerializer matches by name. The
 * count has no such field and is written every time.
 */
namespace Fdt.Xml.FdtFFH1ManagementSchema {
    using System.Xml.Serialization;
    using CommonServices.Xml;
    public class NumOfJabberFaults : XmlSettingsBase {
        private string m_nodeId;
        /// <summary>
        /// XmlIgnore keeps this flag out of the document; it only gates the nodeId attribute.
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
        /// readAccess returns true on a fresh object, yet no attribute is written until an
        /// assignment sets readAccessSpecified.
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
        /// Starts false and stays out of the output until the setter runs.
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
        /// Always serialized; an unset count appears as 0, and input above 65535 or below 0 cannot
        /// be read into a ushort.
        /// </summary>
        private ushort m_numOfJabberFaults;
        [System.Xml.Serialization.XmlAttribute("numOfJabberFaults", Namespace="x-schema:FdtFFH1ManagementSchema.xml")]
        public ushort numOfJabberFaults
        {
            get
            {
                return this.m_numOfJabberFaults;
            }
            set
            {
                this.m_numOfJabberFaults = value;
            }
        }
    }
}
