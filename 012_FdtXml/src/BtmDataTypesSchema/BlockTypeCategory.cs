/*
 * Maps a block type category element to an object that XmlSerializer reads and writes, holding
 * three string attributes. The setters for nodeId and blockCategoryName also raise their Specified
 * flags, so the serializer writes those attributes only after they have been assigned or read from
 * input. blockCategory has no flag and is written whenever it is non-null.
 */
#pragma warning disable 1591

namespace Fdt.Xml.BtmDataTypesSchema {

    public class BlockTypeCategory : CommonServices.Xml.XmlSettingsBase {
        private string m_nodeId;

        /// <summary>
        /// Marked XmlIgnore so the flag is not written as XML itself; XmlSerializer only uses it to
        /// decide whether nodeId is emitted.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool nodeIdSpecified;

        private string m_blockCategory;

        private string m_blockCategoryName;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool blockCategoryNameSpecified;
        public BlockTypeCategory() {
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

        /// <summary>
        /// Uses the type's own schema namespace, not the one nodeId uses; an incoming attribute
        /// binds here only if both its name and its namespace match.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("blockCategory", Namespace="x-schema:BtmDataTypesSchema.xml")]
        public string blockCategory {
            get {
                return m_blockCategory;
            }
            set {
                m_blockCategory = value;
            }
        }

        [System.Xml.Serialization.XmlAttribute("blockCategoryName", Namespace="x-schema:BtmDataTypesSchema.xml")]
        public string blockCategoryName {
            get {
                return m_blockCategoryName;
            }
            set {
                m_blockCategoryName = value;
                blockCategoryNameSpecified = true;
            }
        }
    }
}

#pragma warning restore 1591
