/*
 * Groups H1NmaVfd entries under one XML element with nodeId and listCount attributes.
 * XmlSerializer writes each item of the ArrayList as its own H1NmaVfd child element with no
 * wrapper element, and reads such children back into the list.
 */
namespace Fdt.Xml.FdtFFH1ManagementSchema
{
    using CommonServices.Xml;
    using System;
    using System.Collections;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Xml;
    using System.Xml.Serialization;

    [DebuggerStepThrough, XmlType(AnonymousType=true, Namespace="x-schema:FdtFFH1ManagementSchema.xml"), Serializable, DesignerCategory("code"), GeneratedCode("xsd", "4.0.30319.33440"), XmlRoot(Namespace="x-schema:FdtFFH1ManagementSchema.xml", IsNullable=false)]
    public class ListOfH1NmaVfds : XmlSettingsBase
    {
        private string m_nodeId;
        [XmlIgnore]
        public bool nodeIdSpecified;
        private string m_listCount;
        /// <summary>
        /// Starting with an empty list lets callers Add entries at once. Each item must be an
        /// H1NmaVfd, the only type the XmlElement declaration lets the serializer write.
        /// </summary>
        private ArrayList m_H1NmaVfd = new ArrayList();

        [XmlElement("H1NmaVfd", typeof(H1NmaVfd), Namespace="x-schema:FdtFFH1ManagementSchema.xml"), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public ArrayList H1NmaVfd
        {
            get
            {
                return this.m_H1NmaVfd;
            }
            set
            {
                this.m_H1NmaVfd = value;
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

        /// <summary>
        /// listCount is free text held apart from the list. Nothing here sets it from the number of
        /// H1NmaVfd entries, so a caller that changes the list must update it if the two are to
        /// agree.
        /// </summary>
        [XmlAttribute("listCount", Namespace="x-schema:FdtFFDataTypesSchema.xml"), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public string listCount
        {
            get
            {
                return this.m_listCount;
            }
            set
            {
                this.m_listCount = value;
            }
        }
    }
}
