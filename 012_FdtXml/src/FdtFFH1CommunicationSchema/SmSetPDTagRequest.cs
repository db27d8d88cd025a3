/*
 * Holds the values of one request message for XmlSerializer: a tag string, a clearPDTag flag, a
 * communication reference, a device id and two node ids, each written as an XML attribute. Two of
 * the attributes share the local name nodeId and differ only by namespace. The string nodeId is in
 * the FDT data types schema and the ushort fftypes_nodeId is in the FF data types schema. The
 * public Specified fields are read by the serializer to decide whether nodeId and clearPDTag are
 * written, and the matching setters raise those flags.
 */
namespace Fdt.Xml.FdtFFH1CommunicationSchema {
    
    
    public class SmSetPDTagRequest : CommonServices.Xml.XmlSettingsBase
    {
        
        private string m_nodeId;
        
        /// <summary>
        /// XmlSerializer finds this field by its name pattern. While it is false, the nodeId
        /// attribute is left out even if m_nodeId holds text. XmlIgnore keeps the flag itself out
        /// of the XML.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool nodeIdSpecified;
        
        private string m_communicationReference;
        
        private string m_tag;
        
        /// <summary>
        /// This is a value type with no Specified flag, so it is always serialized. It is written
        /// as 0 when never assigned and can only hold 0 to 65535.
        /// </summary>
        private ushort m_fftypes_nodeId;
        
        private string m_devID;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool clearPDTagSpecified;
        
        /// <summary>
        /// Convert.ChangeType on the string "false" yields false, so the field starts false.
        /// Because clearPDTagSpecified also starts false, this default stays out of the XML until
        /// the property is assigned.
        /// </summary>
        private bool m_clearPDTag = ((bool)(System.Convert.ChangeType("false", typeof(bool), System.Globalization.CultureInfo.InvariantCulture)));
        
        public SmSetPDTagRequest()
        {
          
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("nodeId", Namespace = "x-schema:FDTDataTypesSchema.xml")]
        public string nodeId
        {
            get
            {
                return this.m_nodeId;
            }
            set
            {
                this.m_nodeId = value;
                // The flag rises on any assignment, null included. A null string still produces no
                // attribute, so the flag matters only once text is present.
                nodeIdSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("communicationReference", Namespace="x-schema:FdtFFDataTypesSchema.xml")]
        public string communicationReference
        {
            get
            {
                return this.m_communicationReference;
            }
            set
            {
                // There is no Specified flag here, so the serializer writes this attribute
                // whenever the string is non-null and omits it when null.
                this.m_communicationReference = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("tag", Namespace = "x-schema:FDTDataTypesSchema.xml")]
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
        
        /// <summary>
        /// The attribute name "nodeId" is repeated on purpose. The distinct namespace is what lets
        /// it sit beside the string nodeId on the same element without a clash.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("nodeId", Namespace="x-schema:FdtFFDataTypesSchema.xml")]
        public ushort fftypes_nodeId
        {
            get
            {
                return this.m_fftypes_nodeId;
            }
            set
            {
                this.m_fftypes_nodeId = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("devID", Namespace="x-schema:FdtFFDataTypesSchema.xml")]
        public string devID
        {
            get
            {
                return this.m_devID;
            }
            set
            {
                this.m_devID = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("clearPDTag", Namespace="x-schema:FdtFFH1CommunicationSchema.xml")]
        public bool clearPDTag
        {
            get
            {
                return this.m_clearPDTag;
            }
            set
            {
                this.m_clearPDTag = value;
                // Assigning false also raises the flag. An explicit false is written, while the
                // untouched default false is not.
                clearPDTagSpecified = true;
            }
        }
    }
}
