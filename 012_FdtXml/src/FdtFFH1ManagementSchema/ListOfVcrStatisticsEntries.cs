/*
 * Holds a list of VcrStatisticsEntry objects, a listCount string and an optional nodeId attribute,
 * for XmlSerializer. Each list item is written as its own VcrStatisticsEntry element directly
 * under this one, with no wrapping list element. listCount is a separate attribute that nothing
 * here derives from or checks against the list size.
 */
namespace Fdt.Xml.FdtFFH1ManagementSchema {
    
    
    public class ListOfVcrStatisticsEntries : CommonServices.Xml.XmlSettingsBase
    {
        
        private string m_nodeId;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool nodeIdSpecified;
        
        private string m_listCount;
        
        /// <summary>
        /// Starts as an empty ArrayList, so the getter returns a usable list on a fresh instance.
        /// It returns null only if null is assigned through the setter.
        /// </summary>
        private System.Collections.ArrayList m_VcrStatisticsEntry = new System.Collections.ArrayList();
        
        public ListOfVcrStatisticsEntries()
        {
          
        }
        
        /// <summary>
        /// The XmlElement type argument tells the serializer to expect VcrStatisticsEntry items. An
        /// item of another type added to this untyped ArrayList makes serialization fail.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("VcrStatisticsEntry", typeof(VcrStatisticsEntry), Namespace="x-schema:FdtFFH1ManagementSchema.xml")]
        public System.Collections.ArrayList VcrStatisticsEntry
        {
            get
            {
                return this.m_VcrStatisticsEntry;
            }
            set
            {
                this.m_VcrStatisticsEntry = value;
            }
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
                nodeIdSpecified = true;
            }
        }
        
        /// <summary>
        /// Stored as text, not an integer, and never updated from the list. With three entries
        /// added and listCount left null, no listCount attribute is written.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("listCount", Namespace="x-schema:FdtFFDataTypesSchema.xml")]
        public string listCount
        {
            get
            {
                return this.m_listCount;
            }
            set
            {
                this.m_listCount = value;
            }
        }
    }
}
