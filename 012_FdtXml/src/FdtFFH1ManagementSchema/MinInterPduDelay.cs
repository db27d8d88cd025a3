/*
 * Maps a management element with a node id, read and write access flags, and a minimum inter-PDU
 * delay stored as an unsigned 16-bit number. The setters of the first three raise ...Specified
 * fields, and XmlSerializer writes an attribute only while its field is true. The delay value has
 * no flag, so it always appears in output.
 */
namespace Fdt.Xml.FdtFFH1ManagementSchema {
    using System.Xml.Serialization;
    using CommonServices.Xml;
    public class MinInterPduDelay : XmlSettingsBase {
        private string m_nodeId;
        /// <summary>
        /// Assigning nodeId, even to null, sets this to true; until then nodeId is not serialized.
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
        /// Defaults to true without marking the attribute as present, so a new object writes no
        /// readAccess.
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
        /// Defaults to false; it becomes part of the output only once the setter raises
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
        /// ushort without a Specified flag: written on every serialization, 0 when unset, limited
        /// to 0..65535 on input.
        /// </summary>
        private ushort m_minInterPduDelay;
        [System.Xml.Serialization.XmlAttribute("minInterPduDelay", Namespace="x-schema:FdtFFH1ManagementSchema.xml")]
        public ushort minInterPduDelay
        {
            get
            {
                return this.m_minInterPduDelay;
            }
            set
            {
                this.m_minInterPduDelay = value;
            }
        }
    }
}
