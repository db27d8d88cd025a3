/*
 * Maps a management element with a node id, read and write access flags, and a maximum confirm
 * delay stored as an unsigned 16-bit number. The three optional attributes are tied to
 * ...Specified fields that their setters turn on, and XmlSerializer writes an attribute only while
 * its flag is true. The delay value is unconditional and is written as 0 when nothing has set it.
 */
namespace Fdt.Xml.FdtFFH1ManagementSchema {
    using System.Xml.Serialization;
    using CommonServices.Xml;
    public class FasDllMaxConfirmDelayOnConnect : XmlSettingsBase {
        private string m_nodeId;
        /// <summary>
        /// The serializer pairs this flag with nodeId; it stays false until nodeId is assigned,
        /// including by deserialization.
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
        /// Initial true comes from converting the string to bool; readAccessSpecified stays false,
        /// so the attribute is omitted until set.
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
        /// Starts false; emitting it requires an assignment, since only the setter raises
        /// writeAccessSpecified.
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
        /// ushort range 0..65535; there is no Specified flag, so this value is always present in
        /// output.
        /// </summary>
        private ushort m_fasDllMaxConfirmDelayOnConnect;
        [System.Xml.Serialization.XmlAttribute("fasDllMaxConfirmDelayOnConnect", Namespace="x-schema:FdtFFH1ManagementSchema.xml")]
        public ushort fasDllMaxConfirmDelayOnConnect
        {
            get
            {
                return this.m_fasDllMaxConfirmDelayOnConnect;
            }
            set
            {
                this.m_fasDllMaxConfirmDelayOnConnect = value;
            }
        }
    }
}
