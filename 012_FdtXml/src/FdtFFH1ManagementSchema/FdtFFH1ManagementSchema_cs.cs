/*
 * Defines two H1 management elements that share a layout of nodeId, readAccess and writeAccess
 * attributes. ClearVcrStatistics adds a boolean clearVcrStatistics attribute, and
 * ActiveScheduleVersion adds a versionNumber byte array written as hexBinary. readAccess starts
 * true and writeAccess false, yet both are written only after their setters raise the Specified
 * flags, so a fresh instance omits them even though the fields hold those values. Reading a
 * document that lacks them leaves the initial values in place.
 */
namespace Fdt.Xml.FdtFFH1ManagementSchema
{
    using System.Xml.Serialization;
    using CommonServices.Xml;
    public class ClearVcrStatistics : XmlSettingsBase
    {
        [XmlAttribute("nodeId", Namespace = "x-schema:FDTDataTypesSchema.xml")]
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
        private string m_nodeId;

        [XmlIgnore()]
        public bool nodeIdSpecified;

        /// <summary>
        /// The initializer true is what a caller reads before any assignment, or when a read
        /// document lacks the attribute; it is not written back out unless readAccessSpecified
        /// becomes true.
        /// </summary>
        [XmlAttribute("readAccess", Namespace = "x-schema:FDTDataTypesSchema.xml")]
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
        private bool m_readAccess = true;

        [XmlIgnore()]
        public bool readAccessSpecified;

        /// <summary>
        /// writeAccess starts false and follows the same rule: it is written only once
        /// writeAccessSpecified is raised, even when the assigned value is false.
        /// </summary>
        [XmlAttribute("writeAccess", Namespace = "x-schema:FDTDataTypesSchema.xml")]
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
        private bool m_writeAccess = false;

        [XmlIgnore()]
        public bool writeAccessSpecified;

        /// <summary>
        /// clearVcrStatistics has no flag, so it is always written, and serializes as "true" unless
        /// set to false.
        /// </summary>
        [XmlAttribute("clearVcrStatistics", Namespace = "x-schema:FdtFFH1ManagementSchema.xml")]
        public bool clearVcrStatistics
        {
            get
            {
                return this.m_clearVcrStatistics;
            }
            set
            {
                this.m_clearVcrStatistics = value;
            }
        }
        private bool m_clearVcrStatistics = true;
    }

    public class ActiveScheduleVersion : XmlSettingsBase
    {
        [XmlAttribute("nodeId", Namespace = "x-schema:FDTDataTypesSchema.xml")]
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
        private string m_nodeId;

        [XmlIgnore()]
        public bool nodeIdSpecified;

        [XmlAttribute("readAccess", Namespace = "x-schema:FDTDataTypesSchema.xml")]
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
        private bool m_readAccess = true;

        [XmlIgnore()]
        public bool readAccessSpecified;

        [XmlAttribute("writeAccess", Namespace = "x-schema:FDTDataTypesSchema.xml")]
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
        private bool m_writeAccess = false;

        [XmlIgnore()]
        public bool writeAccessSpecified;

        /// <summary>
        /// hexBinary writes two hex digits per byte, so a version made of bytes 0x00 and 0x01
        /// appears as "0001"; a null array leaves the attribute out.
        /// </summary>
        [XmlAttribute("versionNumber", DataType = "hexBinary", Namespace = "x-schema:FdtFFDataTypesSchema.xml")]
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
        private byte[] m_versionNumber;
    }
}
