/*
 * Two XmlSerializer-mapped types: DtmSystemTagList holds repeated DtmSystemTag elements, and
 * DtmParentList holds one optional DtmPrimaryParentSystemTag element and one nested
 * DtmSystemTagList. Both carry a nodeId attribute from the FDTDataTypesSchema namespace, written
 * only while nodeIdSpecified is true, which the nodeId setter sets.
 */
namespace Fdt.Xml.DTMSystemTagListSchema
{
    using System.Xml.Serialization;
    using System.Collections;
    using System.Xml.Schema;
    
    
    public class DtmSystemTagList : CommonServices.Xml.XmlSettingsBase
    {
        
        private string m_nodeId;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool nodeIdSpecified;
        
        /// <summary>
        /// Starts as an empty list so callers can add at once; each item must be a DtmSystemTag,
        /// the only type the element mapping allows, and an empty list writes no DtmSystemTag
        /// elements.
        /// </summary>
        private System.Collections.ArrayList m_DtmSystemTag = new System.Collections.ArrayList();
        
        public DtmSystemTagList()
        {
        }
        
        [System.Xml.Serialization.XmlElement("DtmSystemTag", typeof(DtmSystemTag), Namespace="x-schema:DTMSystemTagListSchema.xml")]
        public System.Collections.ArrayList DtmSystemTag
        {
            get
            {
                return this.m_DtmSystemTag;
            }
            set
            {
                this.m_DtmSystemTag = value;
            }
        }
        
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
                // Any assignment, null included, raises the flag, and nothing in these classes
                // lowers it again.
                this.nodeIdSpecified = true;
            }
        }
    }
    
    public class DtmParentList : CommonServices.Xml.XmlSettingsBase
    {
        
        private DtmPrimaryParentSystemTag m_DtmPrimaryParentSystemTag;
        
        /// <summary>
        /// Holds the same DtmSystemTagList type, so a parent list nests a complete tag list
        /// element; a null value omits that element on output.
        /// </summary>
        private DtmSystemTagList m_DtmSystemTagList;
        
        private string m_nodeId;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool nodeIdSpecified;
        
        public DtmParentList()
        {
        }
        
        [System.Xml.Serialization.XmlElement("DtmPrimaryParentSystemTag", typeof(DtmPrimaryParentSystemTag), Namespace="x-schema:DTMSystemTagListSchema.xml")]
        public DtmPrimaryParentSystemTag DtmPrimaryParentSystemTag
        {
            get
            {
                return this.m_DtmPrimaryParentSystemTag;
            }
            set
            {
                this.m_DtmPrimaryParentSystemTag = value;
            }
        }
        
        [System.Xml.Serialization.XmlElement("DtmSystemTagList", typeof(DtmSystemTagList), Namespace="x-schema:DTMSystemTagListSchema.xml")]
        public DtmSystemTagList DtmSystemTagList
        {
            get
            {
                return this.m_DtmSystemTagList;
            }
            set
            {
                this.m_DtmSystemTagList = value;
            }
        }
        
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
    }
}
