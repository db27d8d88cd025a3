/*
 * Defines two H1 management values as XML objects, a numOfDlpduTransmitted counter and a selected
 * media type, each with a node id and readAccess/writeAccess attributes. Both classes share one
 * pattern: the value attribute is always written, while nodeId, readAccess and writeAccess are
 * written only after their setters run and raise the matching Specified flags.
 */
namespace Fdt.Xml.FdtFFH1ManagementSchema
{
    
    
    public class NumOfDlpduTransmitted : CommonServices.Xml.XmlSettingsBase {
        
        private string m_nodeId;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool nodeIdSpecified;

        /// <summary>
        /// readAccessSpecified and writeAccessSpecified start false, so the access attributes stay
        /// out of the XML until they are set, even though their fields carry defaults.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool readAccessSpecified;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool writeAccessSpecified;
        
        private uint m_numOfDlpduTransmitted;
        
        /// <summary>
        /// Convert.ChangeType turns "true" and "false" into the defaults: readable, not writable. A
        /// document that omits either attribute leaves these defaults in place.
        /// </summary>
        private bool m_readAccess = ((bool)(System.Convert.ChangeType("true", typeof(bool))));
        
        private bool m_writeAccess = ((bool)(System.Convert.ChangeType("false", typeof(bool))));
        
        public NumOfDlpduTransmitted() {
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
        
        [System.Xml.Serialization.XmlAttributeAttribute(Namespace="x-schema:FDTDataTypesSchema.xml")]
        public bool readAccess {
            get {
                return this.m_readAccess;
            }
            set {
                this.m_readAccess = value;
                // Setting readAccess to true, the same as its default, still raises the flag, so
                // the attribute is then written explicitly as true.
                this.readAccessSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Namespace="x-schema:FDTDataTypesSchema.xml")]
        public bool writeAccess {
            get {
                return this.m_writeAccess;
            }
            set {
                this.m_writeAccess = value;
                this.writeAccessSpecified = true;
            }
        }
        
        /// <summary>
        /// No flag here, so the uint counter is always written. It ranges from 0 to 4294967295 and
        /// starts at 0.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute(Namespace="x-schema:FdtFFH1ManagementSchema.xml")]
        public uint numOfDlpduTransmitted {
            get {
                return this.m_numOfDlpduTransmitted;
            }
            set {
                this.m_numOfDlpduTransmitted = value;
            }
        }
    }
    
    /// <summary>
    /// MediaTypeSelected repeats the layout of NumOfDlpduTransmitted, differing only in the value
    /// attribute's name and its ushort type.
    /// </summary>
    public class MediaTypeSelected : CommonServices.Xml.XmlSettingsBase {
        
        private string m_nodeId;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool nodeIdSpecified;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool readAccessSpecified;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool writeAccessSpecified;
        
        /// <summary>
        /// As a ushort, the selected media type is limited to 0–65535. It starts at 0 and, with no
        /// Specified flag, is always written, even when never set.
        /// </summary>
        private ushort m_mediaTypeSelected;
        
        private bool m_readAccess = ((bool)(System.Convert.ChangeType("true", typeof(bool))));
        
        private bool m_writeAccess = ((bool)(System.Convert.ChangeType("false", typeof(bool))));
        
        public MediaTypeSelected() {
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
        
        [System.Xml.Serialization.XmlAttributeAttribute(Namespace="x-schema:FDTDataTypesSchema.xml")]
        public bool readAccess {
            get {
                return this.m_readAccess;
            }
            set {
                this.m_readAccess = value;
                this.readAccessSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Namespace="x-schema:FDTDataTypesSchema.xml")]
        public bool writeAccess {
            get {
                return this.m_writeAccess;
            }
            set {
                this.m_writeAccess = value;
                // Assigning writeAccess false, its default, still sets the flag, so
                // writeAccess="false" appears in the output.
                this.writeAccessSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Namespace="x-schema:FdtFFH1ManagementSchema.xml")]
        public ushort mediaTypeSelected {
            get {
                return this.m_mediaTypeSelected;
            }
            set {
                this.m_mediaTypeSelected = value;
            }
        }
    }
}
