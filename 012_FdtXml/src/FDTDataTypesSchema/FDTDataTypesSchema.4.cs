/* Schema for DataTypes. */
using System.Collections;
using System.Xml.Serialization;

namespace Fdt.Xml.FDTDataTypesSchema
{
    /// <summary>
    /// A list of Range elements plus access and nodeId attributes. readAccess defaults to true and
    /// writeAccess to false. While their Specified flags stay false, neither attribute is written.
    /// When reading a document that lacks them, the defaults stay in place, so the instance reads
    /// as readable but not writable.
    /// </summary>
    public class Ranges : CommonServices.Xml.XmlSettingsBase
    {
        /// <summary>
        /// Presence flags for readAccess and writeAccess. They are raised only by the matching
        /// setters.
        /// </summary>
        [XmlIgnore]
        public bool readAccessSpecified;
        [XmlIgnore]
        public bool writeAccessSpecified;
        private string m_nodeId;
        [XmlIgnore]
        public bool nodeIdSpecified;
        /// <summary>
        /// Starts as an empty list, not null. Callers can add ranges to a fresh instance, and the
        /// serializer can append each Range element it reads.
        /// </summary>
        private ArrayList m_Range = new ArrayList();
        private bool m_readAccess = true;
        private bool m_writeAccess = false;

        /// <summary>
        /// XmlElement with typeof(Range) tells the serializer what the untyped ArrayList holds.
        /// Each item is written as a flat Range element with no wrapping list element.
        /// </summary>
        [XmlElement("Range", typeof(Range), Namespace = "x-schema:FDTDataTypesSchema.xml")]
        public ArrayList Range
        {
            get { return m_Range; }
            set { m_Range = value; }
        }

        [XmlAttribute("readAccess", Namespace = "x-schema:FDTDataTypesSchema.xml")]
        public bool readAccess
        {
            get { return m_readAccess; }
            set
            {
                m_readAccess = value;
                readAccessSpecified = true;
            }
        }

        [XmlAttribute("writeAccess", Namespace = "x-schema:FDTDataTypesSchema.xml")]
        public bool writeAccess
        {
            get { return m_writeAccess; }
            set
            {
                m_writeAccess = value;
                // Even assigning false, the default, raises the flag, so writeAccess="false" then
                // appears in the output.
                writeAccessSpecified = true;
            }
        }

        [XmlAttribute("nodeId", Namespace = "x-schema:FDTDataTypesSchema.xml")]
        public string nodeId
        {
            get { return m_nodeId; }
            set
            {
                m_nodeId = value;
                nodeIdSpecified = true;
            }
        }
    }

    /// <summary>
    /// One entry of an enumeration: index and name, plus optional descriptor and nodeId. index and
    /// name have no Specified flags, so index is written on every serialization, as 0 if never
    /// assigned.
    /// </summary>
    public class EnumeratorEntry : CommonServices.Xml.XmlSettingsBase
    {
        private string m_nodeId;
        [XmlIgnore]
        public bool nodeIdSpecified;
        /// <summary>
        /// uint, so the index runs from 0 to 4294967295. A negative number in the XML fails to
        /// parse on reading.
        /// </summary>
        private uint m_index;
        private string m_name;
        private string m_descriptor;
        /// <summary>
        /// Presence flag for descriptor. It is raised only when descriptor is assigned.
        /// </summary>
        [XmlIgnore]
        public bool descriptorSpecified;

        [XmlAttribute("nodeId", Namespace = "x-schema:FDTDataTypesSchema.xml")]
        public string nodeId
        {
            get { return m_nodeId; }
            set
            {
                m_nodeId = value;
                nodeIdSpecified = true;
            }
        }

        [XmlAttribute("index", Namespace = "x-schema:FDTDataTypesSchema.xml")]
        public uint index
        {
            get { return m_index; }
            set { m_index = value; }
        }

        [XmlAttribute("name", Namespace = "x-schema:FDTDataTypesSchema.xml")]
        public string name
        {
            get { return m_name; }
            set { m_name = value; }
        }

        [XmlAttribute("descriptor", Namespace = "x-schema:FDTDataTypesSchema.xml")]
        public string descriptor
        {
            get { return m_descriptor; }
            set
            {
                m_descriptor = value;
                descriptorSpecified = true;
            }
        }
    }
}
