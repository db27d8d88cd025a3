/*
 * Declares two FF HSE types that XmlSerializer maps to attributes in the FF data types namespace.
 * SequenceEnd holds a communication reference, and H1NodeAddressVersion pairs a numeric node id
 * with a version number.
 */
namespace Fdt.Xml.FdtFFHseCommunicationSchema {
    public class SequenceEnd : CommonServices.Xml.XmlSettingsBase {
        private string m_communicationReference;

        [System.Xml.Serialization.XmlAttributeAttribute("communicationReference", Namespace = "x-schema:FdtFFDataTypesSchema.xml")]
        public string communicationReference {
            get {
                return this.m_communicationReference;
            }
            set {
                this.m_communicationReference = value;
            }
        }
    }
}

namespace Fdt.Xml.FdtFFHseCommunicationSchema {
    public class H1NodeAddressVersion : CommonServices.Xml.XmlSettingsBase {
        
        /// <summary>
        /// ushort limits nodeId to the range 0 to 65535. It has no Specified flag, so it is written
        /// even when unset, as "0".
        /// </summary>
        private ushort m_nodeId;

        private byte[] m_versionNumber;

        [System.Xml.Serialization.XmlAttributeAttribute("nodeId", Namespace="x-schema:FdtFFDataTypesSchema.xml")]
        public ushort nodeId {
            get {
                return this.m_nodeId;
            }
            set {
                this.m_nodeId = value;
            }
        }

        /// <summary>
        /// XmlSerializer writes a byte array attribute as base64 text and reads it back the same
        /// way; for example, the bytes {1, 2} become "AQI=". A null array leaves the attribute out.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("versionNumber", Namespace="x-schema:FdtFFDataTypesSchema.xml")]
        public byte[] versionNumber {
            get {
                return this.m_versionNumber;
            }
            set {
                this.m_versionNumber = value;
            }
        }
    }
}
