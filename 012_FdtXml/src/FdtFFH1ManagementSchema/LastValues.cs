/*
 * Bundles eight child elements into one XML element with a nodeId attribute: FrameControlOctet and
 * AddressSubfields pairs with the suffixes N, Nminus1, Nminus2 and Nminus3. Each property only
 * stores the reference it gets. Nothing here creates the children, so a new instance holds eight
 * nulls. XmlSerializer leaves null children out when writing and leaves a property null when its
 * element is missing on reading, so callers must check each one. The Nminus3 frame control child
 * carries its own nodeId and access flags, which serialize separately from this class's nodeId.
 */
namespace Fdt.Xml.FdtFFH1ManagementSchema
{
    using System.Xml.Serialization;
    
    
    public class LastValues : CommonServices.Xml.XmlSettingsBase
    {
        /// <summary>
        /// Backing fields start null. The two members of a pair are not tied together, so setting
        /// one does not require or create the other.
        /// </summary>
        private FrameControlOctetN m_FrameControlOctetN;
        
        private AddressSubfieldsN m_AddressSubfieldsN;
        
        private FrameControlOctetNminus1 m_FrameControlOctetNminus1;
        
        private AddressSubfieldsNminus1 m_AddressSubfieldsNminus1;
        
        private FrameControlOctetNminus2 m_FrameControlOctetNminus2;
        
        private AddressSubfieldsNminus2 m_AddressSubfieldsNminus2;
        
        private FrameControlOctetNminus3 m_FrameControlOctetNminus3;
        
        private AddressSubfieldsNminus3 m_AddressSubfieldsNminus3;
        
        private string m_nodeId;
        
        /// <summary>
        /// Presence flag for nodeId; XmlIgnore keeps it out of the XML, and it starts false.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool nodeIdSpecified;
        
        public LastValues()
        {
        }
        
        /// <summary>
        /// All eight element names and types are taken from the attribute, not the property name,
        /// and all are in the FdtFFH1ManagementSchema namespace.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("FrameControlOctetN", typeof(FrameControlOctetN), Namespace="x-schema:FdtFFH1ManagementSchema.xml")]
        public FrameControlOctetN FrameControlOctetN
        {
            get
            {
                return this.m_FrameControlOctetN;
            }
            set
            {
                this.m_FrameControlOctetN = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("AddressSubfieldsN", typeof(AddressSubfieldsN), Namespace="x-schema:FdtFFH1ManagementSchema.xml")]
        public AddressSubfieldsN AddressSubfieldsN
        {
            get
            {
                return this.m_AddressSubfieldsN;
            }
            set
            {
                this.m_AddressSubfieldsN = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("FrameControlOctetNminus1", typeof(FrameControlOctetNminus1), Namespace="x-schema:FdtFFH1ManagementSchema.xml")]
        public FrameControlOctetNminus1 FrameControlOctetNminus1
        {
            get
            {
                return this.m_FrameControlOctetNminus1;
            }
            set
            {
                this.m_FrameControlOctetNminus1 = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("AddressSubfieldsNminus1", typeof(AddressSubfieldsNminus1), Namespace="x-schema:FdtFFH1ManagementSchema.xml")]
        public AddressSubfieldsNminus1 AddressSubfieldsNminus1
        {
            get
            {
                return this.m_AddressSubfieldsNminus1;
            }
            set
            {
                this.m_AddressSubfieldsNminus1 = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("FrameControlOctetNminus2", typeof(FrameControlOctetNminus2), Namespace="x-schema:FdtFFH1ManagementSchema.xml")]
        public FrameControlOctetNminus2 FrameControlOctetNminus2
        {
            get
            {
                return this.m_FrameControlOctetNminus2;
            }
            set
            {
                this.m_FrameControlOctetNminus2 = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("AddressSubfieldsNminus2", typeof(AddressSubfieldsNminus2), Namespace="x-schema:FdtFFH1ManagementSchema.xml")]
        public AddressSubfieldsNminus2 AddressSubfieldsNminus2
        {
            get
            {
                return this.m_AddressSubfieldsNminus2;
            }
            set
            {
                this.m_AddressSubfieldsNminus2 = value;
            }
        }
        
        /// <summary>
        /// Holds a FrameControlOctetNminus3, whose ushort value and access flags are serialized as
        /// attributes on this child element.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("FrameControlOctetNminus3", typeof(FrameControlOctetNminus3), Namespace="x-schema:FdtFFH1ManagementSchema.xml")]
        public FrameControlOctetNminus3 FrameControlOctetNminus3
        {
            get
            {
                return this.m_FrameControlOctetNminus3;
            }
            set
            {
                this.m_FrameControlOctetNminus3 = value;
            }
        }
        
        /// <summary>
        /// The last of the pairs. A new pair needs two more fields and properties with XmlElement
        /// attributes in the same namespace.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("AddressSubfieldsNminus3", typeof(AddressSubfieldsNminus3), Namespace="x-schema:FdtFFH1ManagementSchema.xml")]
        public AddressSubfieldsNminus3 AddressSubfieldsNminus3
        {
            get
            {
                return this.m_AddressSubfieldsNminus3;
            }
            set
            {
                this.m_AddressSubfieldsNminus3 = value;
            }
        }
        
        /// <summary>
        /// nodeId is qualified with FDTDataTypesSchema, a different namespace from the child
        /// elements.
        /// </summary>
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
                // Raised on every assignment, null included, and never lowered here.
                this.nodeIdSpecified = true;
            }
        }
    }
    
}
