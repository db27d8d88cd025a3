/*
 * Addresses one parameter for XML exchange by a communication reference, an index and an optional
 * subIndex, each property backed by a private field. index is always written. subIndex, like
 * nodeId, is written only after its setter raises the matching Specified flag, so an address
 * without a sub-index is expressed by never assigning subIndex.
 */
namespace Fdt.Xml.FdtFFChannelParameterSchema
{
    using System.Xml.Serialization;
    using CommonServices.Xml;
    public class ParameterAddress : XmlSettingsBase
    {
        [XmlAttribute("nodeId", Namespace = "x-schema:FDTDataTypesSchema.xml")]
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
        private string m_nodeId;

        [XmlIgnore()]
        public bool nodeIdSpecified;

        [XmlAttribute("communicationReference", Namespace = "x-schema:FdtFFDataTypesSchema.xml")]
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
        private string m_communicationReference;

        [XmlAttribute("index", Namespace = "x-schema:FdtFFChannelParameterSchema.xml")]
        public uint index
        {
            get
            {
                return this.m_index;
            }
            set
            {
                this.m_index = value;
            }
        }
        private uint m_index;

        /// <summary>
        /// Assigning 0 still raises subIndexSpecified, so subIndex="0" is written; clear the flag
        /// to drop the attribute.
        /// </summary>
        [XmlAttribute("subIndex", Namespace = "x-schema:FdtFFChannelParameterSchema.xml")]
        public uint subIndex
        {
            get
            {
                return this.m_subIndex;
            }
            set
            {
                this.m_subIndex = value;
                this.subIndexSpecified = true;
            }
        }
        private uint m_subIndex;

        [XmlIgnore()]
        public bool subIndexSpecified;
    }
}
