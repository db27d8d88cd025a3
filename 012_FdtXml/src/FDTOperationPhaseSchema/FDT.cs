/*
 * Maps a single XML attribute, operationPhase, to a typed enum, so the serializer can read and
 * write it as one of four fixed words. The value sits in one private field with no checks.
 */
namespace Fdt.Xml.FDTOperationPhaseSchema {
    using System.Xml.Serialization;
    
    
    public class FDT : CommonServices.Xml.XmlSettingsBase {
        
        private operationPhaseEnum m_operationPhase;
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="operationPhase", Namespace="x-schema:FDTOperationPhaseSchema.xml")]
        public operationPhaseEnum operationPhase {
            get {
                return this.m_operationPhase;
            }
            set {
                this.m_operationPhase = value;
            }
        }
        
        /// <summary>
        /// Each member is written as the text in its XmlEnum attribute. The attribute has no
        /// Specified flag, so it is always written: an unset object writes notSupported, the zero
        /// member. Reading any other text fails.
        /// </summary>
        public enum operationPhaseEnum {
            
            [System.Xml.Serialization.XmlEnumAttribute("notSupported")]
            notSupported,
            
            [System.Xml.Serialization.XmlEnumAttribute("engineering")]
            engineering,
            
            [System.Xml.Serialization.XmlEnumAttribute("commissioning")]
            commissioning,
            
            [System.Xml.Serialization.XmlEnumAttribute("runtime")]
            runtime,
        }
    }
}
