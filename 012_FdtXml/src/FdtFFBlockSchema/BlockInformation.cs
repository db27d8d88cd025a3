/*
 * Describes one block as an XML element: an optional BtmBlockType child from the BTM data types
 * namespace, and attributes for tag, index, profile, profile revision and descriptor. Only nodeId
 * and descriptor carry Specified flags raised by their setters. index, profile and profileRevision
 * are numeric with no flag, so they are written each time and default to 0, and blockTag is
 * written when non-null. Attributes come from two namespaces, so a document must qualify each one
 * with the namespace declared here for it to bind on read.
 */
namespace Fdt.Xml.FdtFFBlockSchema
{
    using System.Xml.Serialization;
    using CommonServices.Xml;
    public class BlockInformation : XmlSettingsBase
    {
        /// <summary>
        /// A null BtmBlockType omits the child element; the type is declared in this program's
        /// BtmDataTypesSchema namespace.
        /// </summary>
        [XmlElement("BtmBlockType", typeof(Fdt.Xml.BtmDataTypesSchema.BtmBlockType), Namespace = "x-schema:BtmDataTypesSchema.xml")]
        public Fdt.Xml.BtmDataTypesSchema.BtmBlockType BtmBlockType
        {
            get
            {
                return this.m_BtmBlockType;
            }
            set
            {
                this.m_BtmBlockType = value;
            }
        }
        private Fdt.Xml.BtmDataTypesSchema.BtmBlockType m_BtmBlockType;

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

        [XmlAttribute("blockTag", Namespace = "x-schema:BtmDataTypesSchema.xml")]
        public string blockTag
        {
            get
            {
                return this.m_blockTag;
            }
            set
            {
                this.m_blockTag = value;
            }
        }
        private string m_blockTag;

        /// <summary>
        /// index is a uint, so the attribute must parse as 0 to 4294967295; negative or larger text
        /// fails deserialization.
        /// </summary>
        [XmlAttribute("index", Namespace = "x-schema:FDTDataTypesSchema.xml")]
        public uint index
        {
            get
            {
                return this.m_index;
            }
            set
            {
                this.m_index = value;
            }
        }
        private uint m_index;

        [XmlAttribute("profile", Namespace = "x-schema:BtmDataTypesSchema.xml")]
        public ushort profile
        {
            get
            {
                return this.m_profile;
            }
            set
            {
                this.m_profile = value;
            }
        }
        private ushort m_profile;

        [XmlAttribute("profileRevision", Namespace = "x-schema:BtmDataTypesSchema.xml")]
        public ushort profileRevision
        {
            get
            {
                return this.m_profileRevision;
            }
            set
            {
                this.m_profileRevision = value;
            }
        }
        private ushort m_profileRevision;

        /// <summary>
        /// Apart from nodeId, descriptor is the only text attribute here that is dropped unless
        /// assigned, since its setter raises descriptorSpecified.
        /// </summary>
        [XmlAttribute("descriptor", Namespace = "x-schema:FDTDataTypesSchema.xml")]
        public string descriptor
        {
            get
            {
                return this.m_descriptor;
            }
            set
            {
                this.m_descriptor = value;
                this.descriptorSpecified = true;
            }
        }
        private string m_descriptor;

        [XmlIgnore()]
        public bool descriptorSpecified;
    }
}
