/*
 * Maps a network-management element carrying a node id, read and write access flags, and an
 * unsigned 16-bit value. Each of the first three setters raises a paired ...Specified field, so
 * XmlSerializer writes those attributes only after they have been assigned. The numeric value has
 * no flag and is always written.
 */
namespace Fdt.Xml.FdtFFH1ManagementSchema {
    using System.Xml.Serialization;
    using CommonServices.Xml;
    public class BootOperatFunctionalClass : XmlSettingsBase {
        private string m_nodeId;
        /// <summary>
        /// A new object has this flag false and writes no nodeId. Assigning any value, even null,
        /// turns it on.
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
        /// Defaults to true, but this default is never written out unless the setter is called,
        /// because readAccessSpecified starts false.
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
        /// Defaults to false and, like readAccess, is serialized only after an assignment sets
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
        /// ushort without a Specified flag: always written, as 0 when unset. Input outside 0..65535
        /// fails to deserialize.
        /// </summary>
        private ushort m_bootOperatFunctionalClass;
        [System.Xml.Serialization.XmlAttribute("bootOperatFunctionalClass", Namespace="x-schema:FdtFFH1ManagementSchema.xml")]
        public ushort bootOperatFunctionalClass
        {
            get
            {
                return this.m_bootOperatFunctionalClass;
            }
            set
            {
                this.m_bootOperatFunctionalClass = value;
            }
        }
    }
}
