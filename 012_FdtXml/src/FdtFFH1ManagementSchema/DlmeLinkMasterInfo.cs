/*
 * Holds eight parameter child elements from the H1 management schema and an optional nodeId
 * attribute, for XmlSerializer. Every child starts null, is written only when assigned and stays
 * null after reading XML that lacks it. DefMinTokenDelegTime is one of these children. It carries
 * a ushort value attribute with its own nodeId, readAccess and writeAccess flags, so nesting here
 * adds one element level around each parameter. The nodeId setter raises nodeIdSpecified, which
 * the serializer checks before writing the attribute.
 */
namespace Fdt.Xml.FdtFFH1ManagementSchema {
    
    
    public class DlmeLinkMasterInfo : CommonServices.Xml.XmlSettingsBase
    {
        
        /// <summary>
        /// Each parameter is held as its own object rather than a raw number, so per-parameter
        /// attributes travel with its value.
        /// </summary>
        private MaxSchedulingOverhead m_MaxSchedulingOverhead;
        
        /// <summary>
        /// A DefMinTokenDelegTime child carries its value as a ushort that is always written, even
        /// as 0. It is this field being null, not that value being zero, that removes the element.
        /// </summary>
        private DefMinTokenDelegTime m_DefMinTokenDelegTime;
        
        private DefTokenHoldTime m_DefTokenHoldTime;
        
        private TargetTokenRotTime m_TargetTokenRotTime;
        
        private LinkMaintTokHoldTime m_LinkMaintTokHoldTime;
        
        private TimeDistributionPeriod m_TimeDistributionPeriod;
        
        private MaximumInactivityToClaimLasDelay m_MaximumInactivityToClaimLasDelay;
        
        private LasDatabaseStatusSpduDistributionPeriod m_LasDatabaseStatusSpduDistributionPeriod;
        
        private string m_nodeId;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool nodeIdSpecified;
        
        public DlmeLinkMasterInfo()
        {
          
        }
        
        /// <summary>
        /// The explicit element name and namespace keep the XML stable if the property is renamed.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("MaxSchedulingOverhead", typeof(MaxSchedulingOverhead), Namespace="x-schema:FdtFFH1ManagementSchema.xml")]
        public MaxSchedulingOverhead MaxSchedulingOverhead
        {
            get
            {
                return this.m_MaxSchedulingOverhead;
            }
            set
            {
                this.m_MaxSchedulingOverhead = value;
            }
        }
        
        /// <summary>
        /// The getter hands back the stored instance, so changes made through it show up on the
        /// next serialization of this object.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("DefMinTokenDelegTime", typeof(DefMinTokenDelegTime), Namespace="x-schema:FdtFFH1ManagementSchema.xml")]
        public DefMinTokenDelegTime DefMinTokenDelegTime
        {
            get
            {
                return this.m_DefMinTokenDelegTime;
            }
            set
            {
                this.m_DefMinTokenDelegTime = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("DefTokenHoldTime", typeof(DefTokenHoldTime), Namespace="x-schema:FdtFFH1ManagementSchema.xml")]
        public DefTokenHoldTime DefTokenHoldTime
        {
            get
            {
                return this.m_DefTokenHoldTime;
            }
            set
            {
                this.m_DefTokenHoldTime = value;
            }
        }
        
        /// <summary>
        /// Null until assigned, and left out of the output while null.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("TargetTokenRotTime", typeof(TargetTokenRotTime), Namespace="x-schema:FdtFFH1ManagementSchema.xml")]
        public TargetTokenRotTime TargetTokenRotTime
        {
            get
            {
                return this.m_TargetTokenRotTime;
            }
            set
            {
                this.m_TargetTokenRotTime = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("LinkMaintTokHoldTime", typeof(LinkMaintTokHoldTime), Namespace="x-schema:FdtFFH1ManagementSchema.xml")]
        public LinkMaintTokHoldTime LinkMaintTokHoldTime
        {
            get
            {
                return this.m_LinkMaintTokHoldTime;
            }
            set
            {
                this.m_LinkMaintTokHoldTime = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("TimeDistributionPeriod", typeof(TimeDistributionPeriod), Namespace="x-schema:FdtFFH1ManagementSchema.xml")]
        public TimeDistributionPeriod TimeDistributionPeriod
        {
            get
            {
                return this.m_TimeDistributionPeriod;
            }
            set
            {
                this.m_TimeDistributionPeriod = value;
            }
        }
        
        /// <summary>
        /// This is the longest element name in the group. It is stated once here, so the XML name
        /// and the C# name must be changed together if either changes.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("MaximumInactivityToClaimLasDelay", typeof(MaximumInactivityToClaimLasDelay), Namespace="x-schema:FdtFFH1ManagementSchema.xml")]
        public MaximumInactivityToClaimLasDelay MaximumInactivityToClaimLasDelay
        {
            get
            {
                return this.m_MaximumInactivityToClaimLasDelay;
            }
            set
            {
                this.m_MaximumInactivityToClaimLasDelay = value;
            }
        }
        
        /// <summary>
        /// The eighth child, handled like the others.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("LasDatabaseStatusSpduDistributionPeriod", typeof(LasDatabaseStatusSpduDistributionPeriod), Namespace="x-schema:FdtFFH1ManagementSchema.xml")]
        public LasDatabaseStatusSpduDistributionPeriod LasDatabaseStatusSpduDistributionPeriod
        {
            get
            {
                return this.m_LasDatabaseStatusSpduDistributionPeriod;
            }
            set
            {
                this.m_LasDatabaseStatusSpduDistributionPeriod = value;
            }
        }
        
        /// <summary>
        /// This attribute belongs to the FDT data types namespace, while the children are in the H1
        /// management namespace.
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
                // Raised on any assignment. A null assigned here still produces no attribute,
                // because null strings are not written.
                nodeIdSpecified = true;
            }
        }
    }
}
