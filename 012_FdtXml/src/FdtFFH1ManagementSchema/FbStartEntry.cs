/*
 * Builds an entry from three child elements, StartTimeOffset, FbObjectIndex and VfdRef, plus a
 * nodeId attribute. Each property just stores the child reference. XmlSerializer skips a null
 * child when writing and leaves a missing one null when reading. FbObjectIndex carries its own
 * nodeId and access attributes, so a nodeId can appear at both levels.
 */
namespace Fdt.Xml.FdtFFH1ManagementSchema
{
    using System.Xml.Serialization;
    
    
    public class FbStartEntry : CommonServices.Xml.XmlSettingsBase
    {
        private StartTimeOffset m_StartTimeOffset;
        
        private FbObjectIndex m_FbObjectIndex;
        
        /// <summary>
        /// VfdRef comes from the FdtFFDataTypesSchema namespace, unlike the two children from this
        /// schema.
        /// </summary>
        private Fdt.Xml.FdtFFDataTypesSchema.VfdRef m_VfdRef;
        
        private string m_nodeId;
        
        /// <summary>
        /// Presence flag for nodeId; it stays false until the setter or a document sets it.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool nodeIdSpecified;
        
        public FbStartEntry()
        {
        }
        
        [System.Xml.Serialization.XmlElementAttribute("StartTimeOffset", typeof(StartTimeOffset), Namespace="x-schema:FdtFFH1ManagementSchema.xml")]
        public StartTimeOffset StartTimeOffset
        {
            get
            {
                return this.m_StartTimeOffset;
            }
            set
            {
                this.m_StartTimeOffset = value;
            }
        }
        
        /// <summary>
        /// Holds the given FbObjectIndex by reference, so later changes to that object appear when
        /// this entry is written.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("FbObjectIndex", typeof(FbObjectIndex), Namespace="x-schema:FdtFFH1ManagementSchema.xml")]
        public FbObjectIndex FbObjectIndex
        {
            get
            {
                return this.m_FbObjectIndex;
            }
            set
            {
                this.m_FbObjectIndex = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("VfdRef", typeof(Fdt.Xml.FdtFFDataTypesSchema.VfdRef), Namespace="x-schema:FdtFFDataTypesSchema.xml")]
        public Fdt.Xml.FdtFFDataTypesSchema.VfdRef VfdRef
        {
            get
            {
                return this.m_VfdRef;
            }
            set
            {
                this.m_VfdRef = value;
            }
        }
        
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
                this.nodeIdSpecified = true;
            }
        }
    }
}
