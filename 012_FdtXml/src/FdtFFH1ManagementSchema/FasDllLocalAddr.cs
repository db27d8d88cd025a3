namespace Fdt.Xml.FdtFFH1ManagementSchema
{
    using CommonServices.Xml;
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Xml;
    using System.Xml.Serialization;

    [GeneratedCode("xsd", "4.0.30319.33440"), XmlType(AnonymousType=true, Namespace="x-schema:FdtFFH1ManagementSchema.xml"), XmlRoot(Namespace="x-schema:FdtFFH1ManagementSchema.xml", IsNullable=false), Serializable, DesignerCategory("code")]
    public class FasDllLocalAddr : XmlSettingsBase
    {
        private string m_nodeId;
        [XmlIgnore]
        public bool nodeIdSpecified;
        [XmlIgnore]
        public bool readAccessSpecified;
        [XmlIgnore]
        public bool writeAccessSpecified;
        private uint m_fasDllLocalAddr;
        private bool m_readAccess = Convert.ToBoolean("true");
        private bool m_writeAccess = Convert.ToBoolean("false");

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), XmlAttribute("nodeId", Namespace="x-schema:FDTDataTypesSchema.xml")]
        public string nodeId
        {
            get
            {
                return this.m_nodeId;
            }
            set
            {
                this.m_nodeId = value;
                this.nodeIdSpecified = true;
            }
        }

        [XmlAttribute("readAccess", Namespace="x-schema:FDTDataTypesSchema.xml"), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public bool readAccess
        {
            get
            {
                return this.m_readAccess;
            }
            set
            {
                this.m_readAccess = value;
                this.readAccessSpecified = true;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), XmlAttribute("writeAccess", Namespace="x-schema:FDTDataTypesSchema.xml")]
        public bool writeAccess
        {
            get
            {
                return this.m_writeAccess;
            }
            set
            {
                this.m_writeAccess = value;
                this.writeAccessSpecified = true;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), XmlAttribute("fasDllLocalAddr", Namespace="x-schema:FdtFFH1ManagementSchema.xml")]
        public uint fasDllLocalAddr
        {
            get
            {
                return this.m_fasDllLocalAddr;
            }
            set
            {
                this.m_fasDllLocalAddr = value;
            }
        }
    }
}
