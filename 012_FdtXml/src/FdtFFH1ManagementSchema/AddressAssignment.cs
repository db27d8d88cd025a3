/*
 * Groups three child elements from the FF data types schema, a device id, a PD tag and an
 * operational powerup value, together with an optional nodeId attribute, into one object for
 * XmlSerializer. Each child is a plain reference that starts null and is left out of the XML while
 * null. The nodeId setter raises nodeIdSpecified, which the serializer checks before writing that
 * attribute.
 */
namespace Fdt.Xml.FdtFFH1ManagementSchema {
    
    
    public class AddressAssignment : CommonServices.Xml.XmlSettingsBase
    {
        
        /// <summary>
        /// The setters store the caller's instance itself, so later changes to that object show up
        /// when this one is serialized.
        /// </summary>
        private Fdt.Xml.FdtFFDataTypesSchema.DeviceId m_DeviceId;
        
        private Fdt.Xml.FdtFFDataTypesSchema.PdTag m_PdTag;
        
        private Fdt.Xml.FdtFFDataTypesSchema.OperationalPowerup m_OperationalPowerup;
        
        private string m_nodeId;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool nodeIdSpecified;
        
        public AddressAssignment()
        {
          
        }
        
        /// <summary>
        /// The element name, type and namespace are given explicitly, so the XML stays DeviceId in
        /// the FF data types namespace even if the C# property is renamed.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("DeviceId", typeof(Fdt.Xml.FdtFFDataTypesSchema.DeviceId), Namespace="x-schema:FdtFFDataTypesSchema.xml")]
        public Fdt.Xml.FdtFFDataTypesSchema.DeviceId DeviceId
        {
            get
            {
                return this.m_DeviceId;
            }
            set
            {
                this.m_DeviceId = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("PdTag", typeof(Fdt.Xml.FdtFFDataTypesSchema.PdTag), Namespace="x-schema:FdtFFDataTypesSchema.xml")]
        public Fdt.Xml.FdtFFDataTypesSchema.PdTag PdTag
        {
            get
            {
                return this.m_PdTag;
            }
            set
            {
                this.m_PdTag = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("OperationalPowerup", typeof(Fdt.Xml.FdtFFDataTypesSchema.OperationalPowerup), Namespace="x-schema:FdtFFDataTypesSchema.xml")]
        public Fdt.Xml.FdtFFDataTypesSchema.OperationalPowerup OperationalPowerup
        {
            get
            {
                return this.m_OperationalPowerup;
            }
            set
            {
                this.m_OperationalPowerup = value;
            }
        }
        
        /// <summary>
        /// nodeId lives in the FDT data types namespace, not the FF one used by the child elements,
        /// so the attribute is qualified differently from its siblings.
        /// </summary>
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
                // This is the only place the flag becomes true. Reading XML also sets the
                // property, so a round trip keeps the attribute.
                nodeIdSpecified = true;
            }
        }
    }
}
