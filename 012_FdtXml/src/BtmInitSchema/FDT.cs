/*
 * Binds a list of BtmBlockType elements, written one after another with no wrapper element, to an
 * object that XmlSerializer reads and writes.
 */
namespace Fdt.Xml.BtmInitSchema
{
    using System.Xml.Serialization;
    using System.Collections;
    using System.Xml.Schema;
    
    
    public class FDT : CommonServices.Xml.XmlSettingsBase
    {
        
        /// <summary>
        /// Starts empty rather than null, so items can be added at once; serializing an item of any
        /// type other than BtmBlockType throws.
        /// </summary>
        private System.Collections.ArrayList m_BtmBlockType = new System.Collections.ArrayList();
        
        public FDT()
        {
        }
        
        [System.Xml.Serialization.XmlElement("BtmBlockType", typeof(Fdt.Xml.BtmDataTypesSchema.BtmBlockType), Namespace="x-schema:BtmDataTypesSchema.xml")]
        public System.Collections.ArrayList BtmBlockType
        {
            get
            {
                return this.m_BtmBlockType;
            }
            set
            {
                this.m_BtmBlockType = value;
            }
        }
    }
}
