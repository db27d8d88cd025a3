/*
 * Groups ten child elements into one XML element, each element a separate class from this
 * namespace, together with a nodeId attribute. Each property only reads or replaces its private
 * field, with no checks. Nothing here creates the children, so a new instance holds ten nulls. On
 * writing, XmlSerializer skips a null child. On reading, a child missing from the document leaves
 * its property null, so callers must test each property before use.
 */
namespace Fdt.Xml.FdtFFH1ManagementSchema
{
    using System.Xml.Serialization;
    
    
    public class DlmeBasicInfo : CommonServices.Xml.XmlSettingsBase
    {
        /// <summary>
        /// Each backing field starts null and holds whatever object the setter received. Assigning
        /// one instance to two parents makes both serialize the same data.
        /// </summary>
        private SlotTime m_SlotTime;
        
        private PerDlpduPhlOverhead m_PerDlpduPhlOverhead;
        
        private MaxResponseDelay m_MaxResponseDelay;
        
        private ThisNode m_ThisNode;
        
        private ThisLink m_ThisLink;
        
        private MinInterPduDelay m_MinInterPduDelay;
        
        private TimeSyncClass m_TimeSyncClass;
        
        private PreambleExtension m_PreambleExtension;
        
        private PostTransGapExtension m_PostTransGapExtension;
        
        private MaxInterChanSignalSkew m_MaxInterChanSignalSkew;
        
        private string m_nodeId;
        
        /// <summary>
        /// Presence flag for nodeId; it is not written as XML itself, and it stays false until the
        /// setter runs or a document provides the attribute.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool nodeIdSpecified;
        
        public DlmeBasicInfo()
        {
        }
        
        /// <summary>
        /// All ten child elements use the FdtFFH1ManagementSchema namespace, so a new child must
        /// name that namespace too in order to be matched when read.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("SlotTime", typeof(SlotTime), Namespace="x-schema:FdtFFH1ManagementSchema.xml")]
        public SlotTime SlotTime
        {
            get
            {
                return this.m_SlotTime;
            }
            set
            {
                this.m_SlotTime = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("PerDlpduPhlOverhead", typeof(PerDlpduPhlOverhead), Namespace="x-schema:FdtFFH1ManagementSchema.xml")]
        public PerDlpduPhlOverhead PerDlpduPhlOverhead
        {
            get
            {
                return this.m_PerDlpduPhlOverhead;
            }
            set
            {
                this.m_PerDlpduPhlOverhead = value;
            }
        }
        
        /// <summary>
        /// The element name, type and namespace come from this attribute; renaming the C# property
        /// alone leaves the XML name MaxResponseDelay as it is.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("MaxResponseDelay", typeof(MaxResponseDelay), Namespace="x-schema:FdtFFH1ManagementSchema.xml")]
        public MaxResponseDelay MaxResponseDelay
        {
            get
            {
                return this.m_MaxResponseDelay;
            }
            set
            {
                this.m_MaxResponseDelay = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ThisNode", typeof(ThisNode), Namespace="x-schema:FdtFFH1ManagementSchema.xml")]
        public ThisNode ThisNode
        {
            get
            {
                return this.m_ThisNode;
            }
            set
            {
                this.m_ThisNode = value;
            }
        }
        
        /// <summary>
        /// ThisNode and ThisLink are separate classes; this property only stores the reference it
        /// is given.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("ThisLink", typeof(ThisLink), Namespace="x-schema:FdtFFH1ManagementSchema.xml")]
        public ThisLink ThisLink
        {
            get
            {
                return this.m_ThisLink;
            }
            set
            {
                this.m_ThisLink = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("MinInterPduDelay", typeof(MinInterPduDelay), Namespace="x-schema:FdtFFH1ManagementSchema.xml")]
        public MinInterPduDelay MinInterPduDelay
        {
            get
            {
                return this.m_MinInterPduDelay;
            }
            set
            {
                this.m_MinInterPduDelay = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("TimeSyncClass", typeof(TimeSyncClass), Namespace="x-schema:FdtFFH1ManagementSchema.xml")]
        public TimeSyncClass TimeSyncClass
        {
            get
            {
                return this.m_TimeSyncClass;
            }
            set
            {
                this.m_TimeSyncClass = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("PreambleExtension", typeof(PreambleExtension), Namespace="x-schema:FdtFFH1ManagementSchema.xml")]
        public PreambleExtension PreambleExtension
        {
            get
            {
                return this.m_PreambleExtension;
            }
            set
            {
                this.m_PreambleExtension = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("PostTransGapExtension", typeof(PostTransGapExtension), Namespace="x-schema:FdtFFH1ManagementSchema.xml")]
        public PostTransGapExtension PostTransGapExtension
        {
            get
            {
                return this.m_PostTransGapExtension;
            }
            set
            {
                this.m_PostTransGapExtension = value;
            }
        }
        
        /// <summary>
        /// The last of the ten elements. A new child is added as a private field plus a property
        /// with an XmlElement attribute like this one.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("MaxInterChanSignalSkew", typeof(MaxInterChanSignalSkew), Namespace="x-schema:FdtFFH1ManagementSchema.xml")]
        public MaxInterChanSignalSkew MaxInterChanSignalSkew
        {
            get
            {
                return this.m_MaxInterChanSignalSkew;
            }
            set
            {
                this.m_MaxInterChanSignalSkew = value;
            }
        }
        
        /// <summary>
        /// nodeId sits in FDTDataTypesSchema, a different namespace from the child elements, so the
        /// attribute is written qualified with that namespace.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("nodeId", Namespace="x-schema:FDTDataTypesSchema.xml")]
        public string nodeId
        {
            get
            {
                return this.m_nodeId;
            }
            set
            {
                this.m_nodeId = value;
                // Any assignment, null included, raises the flag, and nothing here lowers it.
                this.nodeIdSpecified = true;
            }
        }
    }
}
