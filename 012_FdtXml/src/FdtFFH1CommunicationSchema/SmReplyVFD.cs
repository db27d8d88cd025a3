/*
 * Maps a reply element with a nested IndexList child and the attributes nodeId, vfdRef, moreVCRL
 * and versionOd, spread over three schema namespaces. nodeId and moreVCRL are written only after
 * their setters have run and set the paired Specified flag. vfdRef and versionOd are value types
 * without such a flag, so they are always written, as 0 when never set.
 */
namespace Fdt.Xml.FdtFFH1CommunicationSchema {
    using System.Xml.Serialization;
    using CommonServices.Xml;
    public class SmReplyVFD : XmlSettingsBase {
        /// <summary>
        /// Serialized as a child element rather than an attribute; when this is null, no IndexList
        /// element is written.
        /// </summary>
        private Fdt.Xml.FdtFFDataTypesSchema.IndexList m_IndexList;
        [System.Xml.Serialization.XmlElement("IndexList", typeof(Fdt.Xml.FdtFFDataTypesSchema.IndexList), Namespace="x-schema:FdtFFDataTypesSchema.xml")]
        public Fdt.Xml.FdtFFDataTypesSchema.IndexList IndexList {
            get {
                return this.m_IndexList;
            }
            set {
                this.m_IndexList = value;
            }
        }

        private string m_nodeId;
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

        private uint m_vfdRef;
        [System.Xml.Serialization.XmlAttribute("vfdRef", Namespace="x-schema:FdtFFDataTypesSchema.xml")]
        public uint vfdRef
        {
            get
            {
                return this.m_vfdRef;
            }
            set
            {
                this.m_vfdRef = value;
            }
        }

        /// <summary>
        /// Kept out of the XML. XmlSerializer matches it to moreVCRL by name and writes moreVCRL
        /// only while this flag is true.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public bool moreVCRLSpecified;
        /// <summary>
        /// Defaults to false, which is what a reader gets when the input has no moreVCRL attribute.
        /// </summary>
        private bool m_moreVCRL = ((bool)(System.Convert.ChangeType("false", typeof(bool))));
        [System.Xml.Serialization.XmlAttribute("moreVCRL", Namespace="x-schema:FdtFFH1CommunicationSchema.xml")]
        public bool moreVCRL
        {
            get
            {
                return this.m_moreVCRL;
            }
            set
            {
                this.m_moreVCRL = value;
                this.moreVCRLSpecified = true;
            }
        }

        /// <summary>
        /// Because this is a short, an input value outside -32768..32767 makes deserialization
        /// throw.
        /// </summary>
        private short m_versionOd;
        [System.Xml.Serialization.XmlAttribute("versionOd", Namespace="x-schema:FdtFFDataTypesSchema.xml")]
        public short versionOd
        {
            get
            {
                return this.m_versionOd;
            }
            set
            {
                this.m_versionOd = value;
            }
        }
    }
}
