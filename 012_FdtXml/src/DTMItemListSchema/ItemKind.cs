/*
 * Describes one item kind for the DTM item list as a node id plus an itemKind value. The two are
 * written as attributes in two different schema namespaces, and the nested enum fixes the text
 * itemKind may carry.
 */
namespace Fdt.Xml.DTMItemListSchema
{
    public class ItemKind : CommonServices.Xml.XmlSettingsBase {
        
        private string m_nodeId;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool nodeIdSpecified;
        
        /// <summary>
        /// No Specified flag guards this field, so it is always written. Left unset, it holds the
        /// enum's first member, alarm (value 0), and an unset ItemKind serializes as alarm.
        /// </summary>
        private itemKindEnum m_itemKind;
        
        public ItemKind() {
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Namespace="x-schema:FDTDataTypesSchema.xml")]
        public string nodeId {
            get {
                return this.m_nodeId;
            }
            set {
                this.m_nodeId = value;
                this.nodeIdSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Namespace="x-schema:DTMItemListSchema.xml")]
        public itemKindEnum itemKind {
            get {
                return this.m_itemKind;
            }
            set {
                this.m_itemKind = value;
            }
        }
        
        /// <summary>
        /// XmlSerializer reads and writes each member under its identifier exactly as spelled here.
        /// Renaming a member changes the XML text it accepts, and attribute text matching no member
        /// makes deserialization throw.
        /// </summary>
        public enum itemKindEnum {
            
            alarm,
            
            analogInput,
            
            analogOutput,
            
            computation,
            
            contained,
            
            correction,
            
            device,
            
            diagnostic,
            
            digitalInput,
            
            digitalOutput,
            
            discretInput,
            
            discreteOutput,
            
            /// <summary>
            /// The @ lets the contextual keyword stand as an identifier, and XmlEnum pins its XML
            /// text to plain dynamic.
            /// </summary>
            [System.Xml.Serialization.XmlEnumAttribute("dynamic")]
            @dynamic,
            
            frequencyInput,
            
            frequencyOutput,
            
            input,
            
            local,
            
            localDisplay,
            
            operate,
            
            output,
            
            service,
            
            tune,
            
            others,
        }
    }
}
