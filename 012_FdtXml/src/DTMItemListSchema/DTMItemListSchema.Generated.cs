/*
 * Maps a nodeId attribute and a repeated RangeDescription child element through XmlSerializer.
 * Assigning nodeId raises nodeIdSpecified, so the optional attribute is emitted.
 */
namespace Fdt.Xml.DTMItemListSchema {
    
    
    public class RangeDescriptions : CommonServices.Xml.XmlSettingsBase {
        
        /// <summary>
        /// Starts as an empty list, so items can be added at once. The element attribute maps only
        /// RangeDescription, so each item goes out as a RangeDescription element. The setter can
        /// replace the whole list.
        /// </summary>
        private System.Collections.ArrayList m_RangeDescription = new System.Collections.ArrayList();
        
        private string m_nodeId;
        
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool nodeIdSpecified;

        public RangeDescriptions() {
        }

        [global::System.Xml.Serialization.XmlElementAttribute("RangeDescription", typeof(RangeDescription), Namespace="x-schema:DTMItemListSchema.xml")]
        public System.Collections.ArrayList RangeDescription {
            get {
                return this.m_RangeDescription;
            }
            set {
                this.m_RangeDescription = value;
            }
        }

        [global::System.Xml.Serialization.XmlAttributeAttribute("nodeId", Namespace="x-schema:FDTDataTypesSchema.xml")]
        public string nodeId {
            get {
                return this.m_nodeId;
            }
            set {
                this.m_nodeId = value;
                this.nodeIdSpecified = true;
            }
        }
    }
}
