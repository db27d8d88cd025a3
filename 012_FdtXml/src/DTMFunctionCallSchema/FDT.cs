/*
 * Wraps a single FDTFunctionCall child element together with an optional nodeId attribute. nodeId
 * is written only after its setter has run, because the setter raises nodeIdSpecified.
 */
#pragma warning disable 1591

namespace Fdt.Xml.DTMFunctionCallSchema {

    public class FDT : CommonServices.Xml.XmlSettingsBase {
        private FDTFunctionCall m_FDTFunctionCall;

        private string m_nodeId;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool nodeIdSpecified;
        public FDT() {
        }

        /// <summary>
        /// A null FDTFunctionCall is left out of the output, so an FDT element with no child is
        /// written.
        /// </summary>
        [System.Xml.Serialization.XmlElement("FDTFunctionCall", typeof(FDTFunctionCall), Namespace="x-schema:DTMFunctionCallSchema.xml")]
        public FDTFunctionCall FDTFunctionCall {
            get {
                return m_FDTFunctionCall;
            }
            set {
                m_FDTFunctionCall = value;
            }
        }

        [System.Xml.Serialization.XmlAttribute("nodeId", Namespace="x-schema:FDTDataTypesSchema.xml")]
        public string nodeId {
            get {
                return m_nodeId;
            }
            set {
                m_nodeId = value;
                nodeIdSpecified = true;
            }
        }
    }
}

#pragma warning restore 1591
