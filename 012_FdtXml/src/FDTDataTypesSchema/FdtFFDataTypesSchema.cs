namespace Fdt.Xml.FDTDataTypesSchema
{
    using System.Xml.Serialization;
    
    #pragma warning disable 1591
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute("StringData", Namespace="x-schema:FDTDataTypesSchema.xml", IsNullable=false)]
    public partial class StringData : CommonServices.Xml.XmlSettingsBase {
        
        private string m_nodeId;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool nodeIdSpecified;

        private string m_string;

        public StringData() {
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
        
        [System.Xml.Serialization.XmlAttributeAttribute("string", Namespace="x-schema:FDTDataTypesSchema.xml")]
        public string @string {
            get {
                return this.m_string;
            }
            set {
                this.m_string = value;
            }
        }
    }
    #pragma warning restore 1591
}
namespace Fdt.Xml.FDTDataTypesSchema
{
    using System.Xml.Serialization;
    
    #pragma warning disable 1591
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute("EnumeratorEntries", Namespace="x-schema:FDTDataTypesSchema.xml", IsNullable=false)]
    public partial class EnumeratorEntries : CommonServices.Xml.XmlSettingsBase {
        
        private string m_nodeId;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool nodeIdSpecified;
        
        private System.Collections.ArrayList m_EnumeratorEntry = new System.Collections.ArrayList();
        
        public EnumeratorEntries() {
        }
        
        [System.Xml.Serialization.XmlElementAttribute("EnumeratorEntry", typeof(EnumeratorEntry), Namespace="x-schema:FDTDataTypesSchema.xml")]
        public System.Collections.ArrayList EnumeratorEntry {
            get {
                return this.m_EnumeratorEntry;
            }
            set {
                this.m_EnumeratorEntry = value;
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
    }
    #pragma warning restore 1591
}
#pragma warning restore 1591
