/*
 * Maps a list element with a node id, a list-count attribute and any number of ScheduleDomain
 * child elements held in an ArrayList. nodeId is written only after its setter sets
 * nodeIdSpecified. listCount and the collection are stored separately, so setting one does not
 * change the other.
 */
namespace Fdt.Xml.FdtFFH1ManagementSchema {
    using System.Xml.Serialization;
    using CommonServices.Xml;
    public class ListOfScheduleDomains : XmlSettingsBase {
        private string m_nodeId;
        /// <summary>
        /// Pairs with nodeId by name; XmlSerializer writes nodeId only while this is true.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public bool nodeIdSpecified;
        [System.Xml.Serialization.XmlAttribute("nodeId", Namespace = "x-schema:FDTDataTypesSchema.xml")]
        public string nodeId {
            get {
                return this.m_nodeId;
            }
            set {
                this.m_nodeId = value;
                this.nodeIdSpecified = true;
            }
        }
        /// <summary>
        /// Created up front so items can be added without a null check. XmlElement without a
        /// wrapper writes each item as its own ScheduleDomain element, and the type argument
        /// declares ScheduleDomain as the item type.
        /// </summary>
        private System.Collections.ArrayList m_ScheduleDomain = new System.Collections.ArrayList();
        [System.Xml.Serialization.XmlElement("ScheduleDomain", typeof(ScheduleDomain), Namespace = "x-schema:FdtFFH1ManagementSchema.xml")]
        public System.Collections.ArrayList ScheduleDomain {
            get {
                return this.m_ScheduleDomain;
            }
            set {
                this.m_ScheduleDomain = value;
            }
        }
        /// <summary>
        /// Held as text, so XmlSerializer writes it as given without checking it against the number
        /// of ScheduleDomain items.
        /// </summary>
        private string m_listCount;
        [System.Xml.Serialization.XmlAttribute("listCount", Namespace = "x-schema:FdtFFDataTypesSchema.xml")]
        public string listCount {
            get {
                return this.m_listCount;
            }
            set {
                this.m_listCount = value;
            }
        }
    }
}
