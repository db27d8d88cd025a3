namespace Fdt.Xml.FdtFFH1ManagementSchema
{
    using CommonServices.Xml;
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Xml;
    using System.Xml.Serialization;

    [GeneratedCode("xsd", "4.0.30319.33440"), XmlType(AnonymousType=true, Namespace="x-schema:FdtFFH1ManagementSchema.xml"), Serializable, DesignerCategory("code"), DebuggerStepThrough, XmlRoot(Namespace="x-schema:FdtFFH1ManagementSchema.xml", IsNullable=false)]
    public class VcrList : XmlSettingsBase
    {
        private ListControl m_ListControl;
        private ListCharacteristics m_ListCharacteristics;
        private ListOfVcrStaticEntries m_ListOfVcrStaticEntries;
        private ListOfVcrDynamicEntries m_ListOfVcrDynamicEntries;
        private ListOfVcrStatisticsEntries m_ListOfVcrStatisticsEntries;
        private string m_nodeId;
        [XmlIgnore]
        public bool nodeIdSpecified;

        [XmlElement("ListControl", typeof(ListControl), Namespace="x-schema:FdtFFH1ManagementSchema.xml"), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public ListControl ListControl
        {
            get
            {
                return this.m_ListControl;
            }
            set
            {
                this.m_ListControl = value;
            }
        }

        [XmlElement("ListCharacteristics", typeof(ListCharacteristics), Namespace="x-schema:FdtFFH1ManagementSchema.xml"), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public ListCharacteristics ListCharacteristics
        {
            get
            {
                return this.m_ListCharacteristics;
            }
            set
            {
                this.m_ListCharacteristics = value;
            }
        }

        [XmlElement("ListOfVcrStaticEntries", typeof(ListOfVcrStaticEntries), Namespace="x-schema:FdtFFH1ManagementSchema.xml"), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public ListOfVcrStaticEntries ListOfVcrStaticEntries
        {
            get
            {
                return this.m_ListOfVcrStaticEntries;
            }
            set
            {
                this.m_ListOfVcrStaticEntries = value;
            }
        }

        [XmlElement("ListOfVcrDynamicEntries", typeof(ListOfVcrDynamicEntries), Namespace="x-schema:FdtFFH1ManagementSchema.xml"), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public ListOfVcrDynamicEntries ListOfVcrDynamicEntries
        {
            get
            {
                return this.m_ListOfVcrDynamicEntries;
            }
            set
            {
                this.m_ListOfVcrDynamicEntries = value;
            }
        }

        [XmlElement("ListOfVcrStatisticsEntries", typeof(ListOfVcrStatisticsEntries), Namespace="x-schema:FdtFFH1ManagementSchema.xml"), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public ListOfVcrStatisticsEntries ListOfVcrStatisticsEntries
        {
            get
            {
                return this.m_ListOfVcrStatisticsEntries;
            }
            set
            {
                this.m_ListOfVcrStatisticsEntries = value;
            }
        }

        [XmlAttribute("nodeId", Namespace="x-schema:FDTDataTypesSchema.xml"), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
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
    }
}
