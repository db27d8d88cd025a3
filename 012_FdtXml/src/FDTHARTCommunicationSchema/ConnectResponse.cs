/*
 * Maps a connect response for XmlSerializer: LongAddress and ShortAddress child elements, plus
 * nodeId, tag, preambleCount, primaryMaster and communicationReference attributes. nodeId and tag
 * are bound to FDTDataTypesSchema and the rest to FDTHARTCommunicationSchema. Only nodeId has a
 * Specified flag. The other members follow the serializer's defaults: the ushort and bool are
 * always written, and null strings or null children are left out.
 */
namespace Fdt.Xml.FDTHARTCommunicationSchema
{
    using System.Xml.Serialization;
    using System;
    using CommonServices.Xml;
    using System.ComponentModel;
    

    public class ConnectResponse : XmlSettingsBase
    {
        private LongAddress m_LongAddress;
        private ShortAddress m_ShortAddress;
        private string m_nodeId;
        /// <summary>
        /// Raised by the nodeId setter or by reading the attribute. While it is false, nodeId is
        /// not written even if it holds a value.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public bool nodeIdSpecified;
        private string m_tag;
        /// <summary>
        /// There is no Specified flag, so preambleCount is always written. A new instance writes
        /// preambleCount="0".
        /// </summary>
        private ushort m_preambleCount;
        /// <summary>
        /// The invariant string "true" is converted and then passed through Convert.ToBoolean, so
        /// the field starts as true. A response read from XML without primaryMaster therefore
        /// reports true. With no Specified flag, the attribute is always written.
        /// </summary>
        private bool m_primaryMaster = System.Convert.ToBoolean(((bool)(System.ComponentModel.TypeDescriptor.GetConverter(typeof(bool)).ConvertFromInvariantString("true"))), System.Globalization.CultureInfo.InvariantCulture);
        private string m_communicationReference;
        [System.Xml.Serialization.XmlElement("LongAddress", typeof(LongAddress),
            Namespace = "x-schema:FDTHARTCommunicationSchema.xml")]
        public LongAddress LongAddress
        {
            get
            {
                return this.m_LongAddress;
            }
            set
            {
                this.m_LongAddress = value;
            }
        }

        [System.Xml.Serialization.XmlElement("ShortAddress", typeof(ShortAddress),
            Namespace = "x-schema:FDTHARTCommunicationSchema.xml")]
        public ShortAddress ShortAddress
        {
            get
            {
                return this.m_ShortAddress;
            }
            set
            {
                this.m_ShortAddress = value;
            }
        }

        [System.Xml.Serialization.XmlAttribute("nodeId", Namespace = "x-schema:FDTDataTypesSchema.xml")]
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

        [System.Xml.Serialization.XmlAttribute("tag", Namespace = "x-schema:FDTDataTypesSchema.xml")]
        public string tag
        {
            get
            {
                return this.m_tag;
            }
            set
            {
                this.m_tag = value;
            }
        }

        [System.Xml.Serialization.XmlAttribute("preambleCount",
            Namespace = "x-schema:FDTHARTCommunicationSchema.xml")]
        public ushort preambleCount
        {
            get
            {
                return this.m_preambleCount;
            }
            set
            {
                this.m_preambleCount = value;
            }
        }

        [System.Xml.Serialization.XmlAttribute("primaryMaster", Namespace = "x-schema:FDTHARTCommunicationSchema.xml")]
        public bool primaryMaster
        {
            get
            {
                return this.m_primaryMaster;
            }
            set
            {
                this.m_primaryMaster = value;
            }
        }

        /// <summary>
        /// Bound to the HART schema namespace, with no Specified flag, so it is omitted only while
        /// null.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("communicationReference",
            Namespace = "x-schema:FDTHARTCommunicationSchema.xml")]
        public string communicationReference
        {
            get
            {
                return this.m_communicationReference;
            }
            set
            {
                this.m_communicationReference = value;
            }
        }
    }
}
