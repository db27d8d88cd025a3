namespace Fdt.Xml.FDTDataTypesSchema {
    using System.Xml.Serialization;
    
    #pragma warning disable 1591
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="x-schema:FDTDataTypesSchema.xml", IsNullable=false)]
    public partial class Unit : CommonServices.Xml.XmlSettingsBase {
        
        private EnumeratorVariable m_EnumeratorVariable;
        
        private ChannelReference m_ChannelReference;
        
        private string m_nodeId;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool nodeIdSpecified;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool readAccessSpecified;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool writeAccessSpecified;

        private bool m_readAccess = ((bool)(System.Convert.ChangeType("true", typeof(bool))));

        private bool m_writeAccess = ((bool)(System.Convert.ChangeType("false", typeof(bool))));

        public Unit() {
        }

        [System.Xml.Serialization.XmlElementAttribute("EnumeratorVariable", typeof(EnumeratorVariable), Namespace="x-schema:FDTDataTypesSchema.xml")]
        public EnumeratorVariable EnumeratorVariable {
            get {
                return this.m_EnumeratorVariable;
            }
            set {
                this.m_EnumeratorVariable = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ChannelReference", typeof(ChannelReference), Namespace="x-schema:FDTDataTypesSchema.xml")]
        public ChannelReference ChannelReference {
            get {
                return this.m_ChannelReference;
            }
            set {
                this.m_ChannelReference = value;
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
        
        [System.Xml.Serialization.XmlAttributeAttribute("readAccess", Namespace="x-schema:FDTDataTypesSchema.xml")]
        public bool readAccess {
            get {
                return this.m_readAccess;
            }
            set {
                this.m_readAccess = value;
                this.readAccessSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("writeAccess", Namespace="x-schema:FDTDataTypesSchema.xml")]
        public bool writeAccess {
            get {
                return this.m_writeAccess;
            }
            set {
                this.m_writeAccess = value;
                this.writeAccessSpecified = true;
            }
        }
    }
    #pragma warning restore 1591
}
#pragma warning disable 1591

namespace Fdt.Xml.DtmFFSchema {
    using System.Xml.Serialization;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="x-schema:DTMFFSchema.xml", IsNullable=false)]
    public partial class FoundationFieldbusH1Device : CommonServices.Xml.XmlSettingsBase {
        
        private Fdt.Xml.FdtFFDataTypesSchema.DataLinkAddress m_DataLinkAddress;
        
        private string m_nodeId;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool nodeIdSpecified;
        
        private deviceTypeEnum m_deviceType;
        
        private string m_tag;
        
        private string m_devID;
        
        private System.Collections.ArrayList m_VfdIdentification = new System.Collections.ArrayList();
        
        public FoundationFieldbusH1Device() {
        }
        
        [System.Xml.Serialization.XmlElementAttribute("VfdIdentification", typeof(Fdt.Xml.FdtFFDataTypesSchema.VfdIdentification), Namespace="x-schema:FdtFFDataTypesSchema.xml")]
        public System.Collections.ArrayList VfdIdentification {
            get {
                return this.m_VfdIdentification;
            }
            set {
                this.m_VfdIdentification = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("DataLinkAddress", typeof(Fdt.Xml.FdtFFDataTypesSchema.DataLinkAddress), Namespace="x-schema:FdtFFDataTypesSchema.xml")]
        public Fdt.Xml.FdtFFDataTypesSchema.DataLinkAddress DataLinkAddress {
            get {
                return this.m_DataLinkAddress;
            }
            set {
                this.m_DataLinkAddress = value;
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
        
        [System.Xml.Serialization.XmlAttributeAttribute("deviceType", Namespace="x-schema:FdtFFDataTypesSchema.xml")]
        public deviceTypeEnum deviceType {
            get {
                return this.m_deviceType;
            }
            set {
                this.m_deviceType = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("tag", Namespace="x-schema:FDTDataTypesSchema.xml")]
        public string tag {
            get {
                return this.m_tag;
            }
            set {
                this.m_tag = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("devID", Namespace="x-schema:FdtFFDataTypesSchema.xml")]
        public string devID {
            get {
                return this.m_devID;
            }
            set {
                this.m_devID = value;
            }
        }
    }
    #pragma warning restore 1591
}
#pragma warning restore 1591
