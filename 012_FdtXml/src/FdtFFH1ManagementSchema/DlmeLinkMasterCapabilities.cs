/*
 * Maps a network-management element with a node id, read and write access flags, and a link-master
 * capabilities value held as an unsigned 16-bit number. nodeId, readAccess and writeAccess are
 * emitted only after their setters have set the matching ...Specified field, which XmlSerializer
 * consults by naming convention. The capabilities attribute has no such field and always appears.
 */
namespace Fdt.Xml.FdtFFH1ManagementSchema {
    using System.Xml.Serialization;
    using CommonServices.Xml;
    public class DlmeLinkMasterCapabilities : XmlSettingsBase {
        private string m_nodeId;
        /// <summary>
        /// XmlIgnore hides this field from the XML; XmlSerializer reads it only to decide whether
        /// nodeId is written.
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
        /// readAccess reads as true on a new object even though no readAccess attribute is emitted
        /// for it.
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
        /// writeAccess starts false; it is emitted only after the setter has run, whatever the
        /// value assigned.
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
        /// Always serialized, because it has no Specified flag. An unset object writes 0, and
        /// values above 65535 in input cannot be read.
        /// </summary>
        private ushort m_dlmeLinkMasterCapabilities;
        [System.Xml.Serialization.XmlAttribute("dlmeLinkMasterCapabilities", Namespace="x-schema:FdtFFH1ManagementSchema.xml")]
        public ushort dlmeLinkMasterCapabilities
        {
            get
            {
                return this.m_dlmeLinkMasterCapabilities;
            }
            set
            {
                this.m_dlmeLinkMasterCapabilities = value;
            }
        }
    }
}
