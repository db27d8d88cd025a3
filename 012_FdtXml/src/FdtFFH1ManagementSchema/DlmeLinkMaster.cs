/*
 * Aggregates ten child elements from the H1 management schema and an optional nodeId attribute
 * into one object, so XmlSerializer can read or write the whole tree in a single call on this
 * root. Each child is a reference that starts null and is dropped from the output while null.
 * Nothing here creates the children, so callers assign whichever parts they have. Three of the
 * children are shown types that nest further. DlmeLinkMasterInfo holds eight parameter elements,
 * and the current and configured link settings each wrap a DlmeLinkSettings element.
 */
namespace Fdt.Xml.FdtFFH1ManagementSchema {
    
    
    public class DlmeLinkMaster : CommonServices.Xml.XmlSettingsBase
    {
        
        /// <summary>
        /// All child fields start null. A property read before assignment, or after reading XML
        /// that lacked that element, returns null, so callers must check before using it.
        /// </summary>
        private DlmeLinkMasterCapabilities m_DlmeLinkMasterCapabilities;
        
        private PrimaryLinkMasterFlag m_PrimaryLinkMasterFlag;
        
        private LiveListStatusArray m_LiveListStatusArray;
        
        private MaxTokenHoldTime m_MaxTokenHoldTime;
        
        private BootOperatFunctionalClass m_BootOperatFunctionalClass;
        
        private DlmeLinkMasterInfo m_DlmeLinkMasterInfo;
        
        private DlmeCurrentLinkSettings m_DlmeCurrentLinkSettings;
        
        private DlmeConfiguredLinkSettings m_DlmeConfiguredLinkSettings;
        
        private DlmeLinkMasterStatistics m_DlmeLinkMasterStatistics;
        
        private LastValues m_LastValues;
        
        private string m_nodeId;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool nodeIdSpecified;
        
        public DlmeLinkMaster()
        {
          
        }
        
        /// <summary>
        /// Naming the element, type and namespace explicitly pins the XML to
        /// DlmeLinkMasterCapabilities in the H1 management namespace, independent of the C#
        /// property name.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("DlmeLinkMasterCapabilities", typeof(DlmeLinkMasterCapabilities), Namespace="x-schema:FdtFFH1ManagementSchema.xml")]
        public DlmeLinkMasterCapabilities DlmeLinkMasterCapabilities
        {
            get
            {
                return this.m_DlmeLinkMasterCapabilities;
            }
            set
            {
                this.m_DlmeLinkMasterCapabilities = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("PrimaryLinkMasterFlag", typeof(PrimaryLinkMasterFlag), Namespace="x-schema:FdtFFH1ManagementSchema.xml")]
        public PrimaryLinkMasterFlag PrimaryLinkMasterFlag
        {
            get
            {
                return this.m_PrimaryLinkMasterFlag;
            }
            set
            {
                this.m_PrimaryLinkMasterFlag = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("LiveListStatusArray", typeof(LiveListStatusArray), Namespace="x-schema:FdtFFH1ManagementSchema.xml")]
        public LiveListStatusArray LiveListStatusArray
        {
            get
            {
                return this.m_LiveListStatusArray;
            }
            set
            {
                this.m_LiveListStatusArray = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("MaxTokenHoldTime", typeof(MaxTokenHoldTime), Namespace="x-schema:FdtFFH1ManagementSchema.xml")]
        public MaxTokenHoldTime MaxTokenHoldTime
        {
            get
            {
                return this.m_MaxTokenHoldTime;
            }
            set
            {
                this.m_MaxTokenHoldTime = value;
            }
        }
        
        /// <summary>
        /// Like its siblings, this child is only written when non-null. A missing element in input
        /// XML leaves the property null rather than throwing.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("BootOperatFunctionalClass", typeof(BootOperatFunctionalClass), Namespace="x-schema:FdtFFH1ManagementSchema.xml")]
        public BootOperatFunctionalClass BootOperatFunctionalClass
        {
            get
            {
                return this.m_BootOperatFunctionalClass;
            }
            set
            {
                this.m_BootOperatFunctionalClass = value;
            }
        }
        
        /// <summary>
        /// This child is the larger parameter group: it nests its own eight elements and its own
        /// nodeId attribute.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("DlmeLinkMasterInfo", typeof(DlmeLinkMasterInfo), Namespace="x-schema:FdtFFH1ManagementSchema.xml")]
        public DlmeLinkMasterInfo DlmeLinkMasterInfo
        {
            get
            {
                return this.m_DlmeLinkMasterInfo;
            }
            set
            {
                this.m_DlmeLinkMasterInfo = value;
            }
        }
        
        /// <summary>
        /// DlmeCurrentLinkSettings and DlmeConfiguredLinkSettings both wrap a DlmeLinkSettings
        /// element. The distinct element names here are what let a reader tell the two copies
        /// apart.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("DlmeCurrentLinkSettings", typeof(DlmeCurrentLinkSettings), Namespace="x-schema:FdtFFH1ManagementSchema.xml")]
        public DlmeCurrentLinkSettings DlmeCurrentLinkSettings
        {
            get
            {
                return this.m_DlmeCurrentLinkSettings;
            }
            set
            {
                this.m_DlmeCurrentLinkSettings = value;
            }
        }
        
        /// <summary>
        /// Assigning the same DlmeConfiguredLinkSettings instance to two parents would serialize it
        /// twice, because the setter keeps the reference as given.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("DlmeConfiguredLinkSettings", typeof(DlmeConfiguredLinkSettings), Namespace="x-schema:FdtFFH1ManagementSchema.xml")]
        public DlmeConfiguredLinkSettings DlmeConfiguredLinkSettings
        {
            get
            {
                return this.m_DlmeConfiguredLinkSettings;
            }
            set
            {
                this.m_DlmeConfiguredLinkSettings = value;
            }
        }
        
        /// <summary>
        /// Stored and written exactly as assigned, with nothing derived from the other children.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("DlmeLinkMasterStatistics", typeof(DlmeLinkMasterStatistics), Namespace="x-schema:FdtFFH1ManagementSchema.xml")]
        public DlmeLinkMasterStatistics DlmeLinkMasterStatistics
        {
            get
            {
                return this.m_DlmeLinkMasterStatistics;
            }
            set
            {
                this.m_DlmeLinkMasterStatistics = value;
            }
        }
        
        /// <summary>
        /// The last child element. It is handled the same way as the rest: it is omitted while null
        /// and restored from XML if present.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("LastValues", typeof(LastValues), Namespace="x-schema:FdtFFH1ManagementSchema.xml")]
        public LastValues LastValues
        {
            get
            {
                return this.m_LastValues;
            }
            set
            {
                this.m_LastValues = value;
            }
        }
        
        /// <summary>
        /// This nodeId is separate from the nodeId attributes on the children. Each object keeps
        /// its own value and flag.
        /// </summary>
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
                // Raising the flag here affects only this element's attribute, not any child's.
                nodeIdSpecified = true;
            }
        }
    }
}
