/*
 * Maps an FMS read request for XmlSerializer. It has an AccessSpecificationVar child bound to
 * FdtFFFmsSchema and a SubIndex child typed and bound to FdtFFDataTypesSchema. It also has a
 * flagged nodeId attribute and a communicationReference attribute. Both children stay null until
 * they are assigned or read, and a null child is not written.
 */
namespace Fdt.Xml.FdtFFFmsSchema
{
    using System.Xml.Serialization;
    using CommonServices.Xml;
    

    public class FmsReadRequest : XmlSettingsBase
    {
        private AccessSpecificationVar m_AccessSpecificationVar;
        private Fdt.Xml.FdtFFDataTypesSchema.SubIndex m_SubIndex;
        private string m_nodeId;
        /// <summary>
        /// Controls whether nodeId is written. The setter below raises it, and so does reading the
        /// attribute.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public bool nodeIdSpecified;
        private string m_communicationReference;
        [System.Xml.Serialization.XmlElement("AccessSpecificationVar", typeof(AccessSpecificationVar),
            Namespace = "x-schema:FdtFFFmsSchema.xml")]
        public AccessSpecificationVar AccessSpecificationVar
        {
            get
            {
                return this.m_AccessSpecificationVar;
            }
            set
            {
                this.m_AccessSpecificationVar = value;
            }
        }

        /// <summary>
        /// SubIndex is a type from FdtFFDataTypesSchema, so its element is qualified with that
        /// namespace rather than with FdtFFFmsSchema.
        /// </summary>
        [System.Xml.Serialization.XmlElement("SubIndex", typeof(Fdt.Xml.FdtFFDataTypesSchema.SubIndex),
            Namespace = "x-schema:FdtFFDataTypesSchema.xml")]
        public Fdt.Xml.FdtFFDataTypesSchema.SubIndex SubIndex
        {
            get
            {
                return this.m_SubIndex;
            }
            set
            {
                this.m_SubIndex = value;
            }
        }

        [System.Xml.Serialization.XmlAttribute("nodeId", Namespace = "x-schema:FDTDataTypesSchema.xml")]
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
        /// Bound to FdtFFDataTypesSchema rather than this class's own schema. It has no flag, so it
        /// is omitted only while null.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("communicationReference",
            Namespace = "x-schema:FdtFFDataTypesSchema.xml")]
        public string communicationReference
        {
            get
            {
                return this.m_communicationReference;
            }
            set
            {
                this.m_communicationReference = value;
            }
        }
    }
}
