/*
 * Maps a management element with a node id, read and write access flags, and a preamble-extension
 * value as an unsigned 16-bit number. The three flagged attributes are written only after their
 * setters raise the paired ...Specified fields that XmlSerializer consults. The preamble value is
 * written unconditionally, as 0 when never assigned.
 */
namespace Fdt.Xml.FdtFFH1ManagementSchema {
    using System.Xml.Serialization;
    using CommonServices.Xml;
    public class PreambleExtension : XmlSettingsBase {
        private string m_nodeId;
        /// <summary>
        /// False until nodeId is assigned; while false, XmlSerializer leaves nodeId out.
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
        /// The default of true is visible through the property, but it is not emitted until the
        /// setter sets readAccessSpecified.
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
        /// False by default; writing it to XML needs an explicit assignment.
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
        /// No Specified flag, so this is always present in output. Input values must fit 0..65535.
        /// </summary>
        private ushort m_preambleExtension;
        [System.Xml.Serialization.XmlAttribute("preambleExtension", Namespace="x-schema:FdtFFH1ManagementSchema.xml")]
        public ushort preambleExtension
        {
            get
            {
                return this.m_preambleExtension;
            }
            set
            {
                this.m_preambleExtension = value;
            }
        }
    }
}
