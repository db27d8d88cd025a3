/*
 * Maps the BtmInformationSchema FDT element to an object with one optional BtmInfo child and an
 * optional nodeId attribute. XmlSerializer reads and writes both through the property attributes
 * below, qualifying the child with the BtmInformationSchema namespace and nodeId with
 * FDTDataTypesSchema.
 */
namespace Fdt.Xml.BtmInformationSchema {
    using System.Xml.Serialization;
    
    public class FDT : CommonServices.Xml.XmlSettingsBase  {
        
        private BtmInfo m_BtmInfo;
        
        private string m_nodeId;
        
        /// <summary>
        /// XmlSerializer writes nodeId only while this flag is true, and sets the flag itself when
        /// it reads the attribute. The nodeId setter also raises it, so any assignment in code
        /// makes the attribute appear.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public	 bool nodeIdSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute("BtmInfo", typeof(BtmInfo), Namespace="x-schema:BtmInformationSchema.xml")]
        public BtmInfo BtmInfo {
            get {
                return this.m_BtmInfo;
            }
            set {
				this.m_BtmInfo = value;
            }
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
    }
}
