/*
 * Holds up to four optional child elements (an item reference and string, number or time data) and
 * an optional nodeId attribute, for XmlSerializer to read and write. A child whose field is null
 * is left out of the output, and a child missing from the input leaves its field null. The nodeId
 * attribute follows the Specified pattern: XmlSerializer writes it only while nodeIdSpecified is
 * true, and the property setter raises that flag.
 */
namespace Fdt.Xml.DTMItemListSchema
{
    using System.Xml.Serialization;
    using System.Xml.Schema;
    
    
    public class UpperRangeDescription : CommonServices.Xml.XmlSettingsBase
    {
        
        private ItemReference m_ItemReference;
        
        private Fdt.Xml.FDTDataTypesSchema.StringData m_StringData;
        
        private Fdt.Xml.FDTDataTypesSchema.NumberData m_NumberData;
        
        private Fdt.Xml.FDTDataTypesSchema.TimeData m_TimeData;
        
        private string m_nodeId;
        
        /// <summary>
        /// XmlSerializer pairs this public bool with nodeId by name: while false the attribute is
        /// suppressed on output, and it is set to true when the attribute is read; XmlIgnore keeps
        /// the flag itself out of the XML.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool nodeIdSpecified;
        
        public UpperRangeDescription()
        {
        }
        
        /// <summary>
        /// ItemReference is qualified with the DTMItemListSchema namespace while the three data
        /// elements use FDTDataTypesSchema; an element in a different namespace is not bound on
        /// read.
        /// </summary>
        [System.Xml.Serialization.XmlElement("ItemReference", typeof(ItemReference), Namespace="x-schema:DTMItemListSchema.xml")]
        public ItemReference ItemReference
        {
            get
            {
                return this.m_ItemReference;
            }
            set
            {
                this.m_ItemReference = value;
            }
        }
        
        [System.Xml.Serialization.XmlElement("StringData", typeof(Fdt.Xml.FDTDataTypesSchema.StringData), Namespace="x-schema:FDTDataTypesSchema.xml")]
        public Fdt.Xml.FDTDataTypesSchema.StringData StringData
        {
            get
            {
                return this.m_StringData;
            }
            set
            {
                this.m_StringData = value;
            }
        }
        
        [System.Xml.Serialization.XmlElement("NumberData", typeof(Fdt.Xml.FDTDataTypesSchema.NumberData), Namespace="x-schema:FDTDataTypesSchema.xml")]
        public Fdt.Xml.FDTDataTypesSchema.NumberData NumberData
        {
            get
            {
                return this.m_NumberData;
            }
            set
            {
                this.m_NumberData = value;
            }
        }
        
        [System.Xml.Serialization.XmlElement("TimeData", typeof(Fdt.Xml.FDTDataTypesSchema.TimeData), Namespace="x-schema:FDTDataTypesSchema.xml")]
        public Fdt.Xml.FDTDataTypesSchema.TimeData TimeData
        {
            get
            {
                return this.m_TimeData;
            }
            set
            {
                this.m_TimeData = value;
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
                // Any assignment, even null, marks the attribute as present; hiding it again needs
                // nodeIdSpecified set back to false directly.
                this.nodeIdSpecified = true;
            }
        }
    }
}
