/*
 * Models a topology scan for XML serialization. It has four device lists, each bound to its own
 * element name, item type and schema namespace, plus an optional blockList element from the
 * DtmFFSchema namespace and a nodeId attribute. The lists start empty rather than null, so a
 * caller can add devices straight away, and each item is written as one element named after its
 * list. nodeId is written only after its setter has run and raised nodeIdSpecified. Moving a
 * property can change the order of the output elements.
 */
namespace Fdt.Xml.DTMTopologyScanSchema {
    
    public class TopologyScan : CommonServices.Xml.XmlSettingsBase {
        
        private Fdt.Xml.DtmFFSchema.blockList m_blockList;
        
        private string m_nodeId;
        
        [System.Xml.Serialization.XmlIgnore()]
        public bool nodeIdSpecified;
        
        /// <summary>
        /// Starts as an empty list, so an empty scan writes no HARTDevice elements and adding needs
        /// no null check; the setter may still replace it with null.
        /// </summary>
        private System.Collections.ArrayList m_HARTDevice = new System.Collections.ArrayList();
        
        private System.Collections.ArrayList m_ProfibusDevice = new System.Collections.ArrayList();
        
        private System.Collections.ArrayList m_FoundationFieldbusH1Device = new System.Collections.ArrayList();
        
        private System.Collections.ArrayList m_FoundationFieldbusHSEDevice = new System.Collections.ArrayList();
        /// <summary>
        /// Each HARTDevice object in the list becomes one HARTDevice element; items of another type
        /// have no mapping here and make serialization fail.
        /// </summary>
        [System.Xml.Serialization.XmlElement("HARTDevice", typeof(Fdt.Xml.DTMHARTDeviceSchema.HARTDevice), Namespace="x-schema:DTMHARTDeviceSchema.xml")]
        public System.Collections.ArrayList HARTDevice {
            get {
                return this.m_HARTDevice;
            }
            set {
                this.m_HARTDevice = value;
            }
        }
        
        [System.Xml.Serialization.XmlElement("ProfibusDevice", typeof(Fdt.Xml.DTMProfibusDeviceSchema.ProfibusDevice), Namespace="x-schema:DTMProfibusDeviceSchema.xml")]
        public System.Collections.ArrayList ProfibusDevice {
            get {
                return this.m_ProfibusDevice;
            }
            set {
                this.m_ProfibusDevice = value;
            }
        }
        
        [System.Xml.Serialization.XmlElement("FoundationFieldbusH1Device", typeof(Fdt.Xml.DtmFFSchema.FoundationFieldbusH1Device), Namespace="x-schema:DtmFFSchema.xml")]
        public System.Collections.ArrayList FoundationFieldbusH1Device {
            get {
                return this.m_FoundationFieldbusH1Device;
            }
            set {
                this.m_FoundationFieldbusH1Device = value;
            }
        }
        
        [System.Xml.Serialization.XmlElement("FoundationFieldbusHSEDevice", typeof(Fdt.Xml.DtmFFSchema.FoundationFieldbusHSEDevice), Namespace="x-schema:DtmFFSchema.xml")]
        public System.Collections.ArrayList FoundationFieldbusHSEDevice {
            get {
                return this.m_FoundationFieldbusHSEDevice;
            }
            set {
                this.m_FoundationFieldbusHSEDevice = value;
            }
        }
        
        /// <summary>
        /// A single optional element; left null, it is not written.
        /// </summary>
        [System.Xml.Serialization.XmlElement("blockList", typeof(Fdt.Xml.DtmFFSchema.blockList), Namespace="x-schema:DtmFFSchema.xml")]
        public Fdt.Xml.DtmFFSchema.blockList blockList {
            get {
                return this.m_blockList;
            }
            set {
                this.m_blockList = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttribute("nodeId", Namespace="x-schema:FDTDataTypesSchema.xml")]
        public string nodeId {
            get {
                return this.m_nodeId;
            }
            set {
                this.m_nodeId = value;
                nodeIdSpecified = true;
            }
        }
    }
}
