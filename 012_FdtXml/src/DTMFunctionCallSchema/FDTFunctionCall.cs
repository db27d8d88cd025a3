namespace Fdt.Xml.DTMFunctionCallSchema {
    using System.Xml.Serialization;
    
    #pragma warning disable 1591
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="x-schema:DTMFunctionCallSchema.xml", IsNullable=false)]
    public partial class FDTFunctionCall : CommonServices.Xml.XmlSettingsBase {
        
        private Fdt.Xml.FDTApplicationIdSchema.ApplicationId m_ApplicationId;
        
        private string m_nodeId;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool nodeIdSpecified;
        
        private int m_functionId;
        
        private FDTFunctionCall.operationPhaseEnum m_operationPhase;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool operationPhaseSpecified;
        
        public FDTFunctionCall() {
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ApplicationId", typeof(Fdt.Xml.FDTApplicationIdSchema.ApplicationId), Namespace="x-schema:FDTApplicationIdSchema.xml")]
        public Fdt.Xml.FDTApplicationIdSchema.ApplicationId ApplicationId {
            get {
                return this.m_ApplicationId;
            }
            set {
                this.m_ApplicationId = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("nodeId", Namespace="x-schema:FDTDataTypesSchema.xml")]
        public string nodeId {
            get {
                return this.m_nodeId;
            }
            set {
                this.m_nodeId = value;
                this.nodeIdSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("functionId", Namespace="x-schema:DTMFunctionsSchema.xml")]
        public int functionId {
            get {
                return this.m_functionId;
            }
            set {
                this.m_functionId = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("operationPhase", Namespace="x-schema:FDTOperationPhaseSchema.xml")]
        public FDTFunctionCall.operationPhaseEnum operationPhase {
            get {
                return this.m_operationPhase;
            }
            set {
                this.m_operationPhase = value;
                this.operationPhaseSpecified = true;
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
        [System.SerializableAttribute()]
        [System.Xml.Serialization.XmlTypeAttribute(Namespace="x-schema:DTMFunctionCallSchema.xml")]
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
    #pragma warning restore 1591
}
#pragma warning restore 1591
