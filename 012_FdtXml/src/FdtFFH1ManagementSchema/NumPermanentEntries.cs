/*
 * Carries one ushort value as an attribute in the H1 management namespace, plus nodeId, readAccess
 * and writeAccess attributes in the FDT data types namespace, for XmlSerializer. nodeId,
 * readAccess and writeAccess are each gated by a public Specified flag that their setters raise.
 * The value attribute has no such flag and is written every time, 0 included. The access defaults
 * of true and false hold in memory, and also when reading XML that omits them.
 */
namespace Fdt.Xml.FdtFFH1ManagementSchema {
    
    
    public class NumPermanentEntries : CommonServices.Xml.XmlSettingsBase
    {
        
        private string m_nodeId;
        
        /// <summary>
        /// XmlIgnore keeps this flag out of the XML. While it is false, the serializer skips the
        /// nodeId attribute.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool nodeIdSpecified;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool readAccessSpecified;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool writeAccessSpecified;
        
        /// <summary>
        /// This field is written on every serialization, even when never assigned, as 0. A ushort
        /// caps it at 65535.
        /// </summary>
        private ushort m_numPermanentEntries;
        
        /// <summary>
        /// Converting "true" gives true. A new instance therefore reports read access until told
        /// otherwise.
        /// </summary>
        private bool m_readAccess = ((bool)(System.Convert.ChangeType("true", typeof(bool), System.Globalization.CultureInfo.InvariantCulture)));
        
        /// <summary>
        /// Converting "false" gives false, so write access starts off.
        /// </summary>
        private bool m_writeAccess = ((bool)(System.Convert.ChangeType("false", typeof(bool), System.Globalization.CultureInfo.InvariantCulture)));
        
        public NumPermanentEntries()
        {
          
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
        
        [System.Xml.Serialization.XmlAttributeAttribute("readAccess", Namespace = "x-schema:FDTDataTypesSchema.xml")]
        public bool readAccess
        {
            get
            {
                return this.m_readAccess;
            }
            set
            {
                this.m_readAccess = value;
                // Assigning any value raises the flag, even one equal to the default.
                readAccessSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("writeAccess", Namespace = "x-schema:FDTDataTypesSchema.xml")]
        public bool writeAccess
        {
            get
            {
                return this.m_writeAccess;
            }
            set
            {
                this.m_writeAccess = value;
                // Assigning false here writes writeAccess="false". Leaving the property untouched
                // writes no attribute at all.
                writeAccessSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("numPermanentEntries", Namespace="x-schema:FdtFFH1ManagementSchema.xml")]
        public ushort numPermanentEntries
        {
            get
            {
                return this.m_numPermanentEntries;
            }
            set
            {
                this.m_numPermanentEntries = value;
            }
        }
    }
}
