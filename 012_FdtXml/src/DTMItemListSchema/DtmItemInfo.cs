/*
 * Maps one item description to XML: repeated ItemKind children, optional unit, range and value
 * descriptions, and a set of attributes. Attributes that have a Specified companion are written
 * only once their setter has run or the reader has found them in input. The id, semanticId and
 * name strings and the two enum attributes have no flag, so they are written whenever they are
 * non-null or, for the enums, on every instance. readAccess and writeAccess start as true and
 * false but stay unwritten until they are assigned.
 */
#pragma warning disable 1591

namespace Fdt.Xml.DTMItemListSchema {

    public class DtmItemInfo : CommonServices.Xml.XmlSettingsBase {
        /// <summary>
        /// Holds ItemKind objects; every entry must be of that type for XmlSerializer to write it.
        /// </summary>
        private System.Collections.ArrayList m_ItemKind;
        private UnitDescription m_UnitDescription;
        private RangeDescriptions m_RangeDescriptions;
        private ValueDescription m_ValueDescription;

        private string m_nodeId;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool nodeIdSpecified;

        private string m_id;

        private string m_semanticId;

        private string m_address;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool addressSpecified;

        private string m_name;

        /// <summary>
        /// Has no Specified flag, so a new instance writes the first member, dataType="byte", until
        /// it is assigned.
        /// </summary>
        private dataTypeEnum m_dataType;

        private itemTypeEnum m_itemType;

        private string m_descriptor;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool descriptorSpecified;

        private string m_moduleName;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool moduleNameSpecified;

        /// <summary>
        /// Convert.ChangeType parses "true" into the bool true, so an item without a readAccess
        /// attribute in its input still reports read access as true.
        /// </summary>
        private bool m_readAccess = (bool)System.Convert.ChangeType("true", typeof(bool));
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool readAccessSpecified;

        /// <summary>
        /// Parses to false. For a new instance, writeAccess returns false but writeAccessSpecified
        /// is false, so no writeAccess attribute is written.
        /// </summary>
        private bool m_writeAccess = (bool)System.Convert.ChangeType("false", typeof(bool));
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool writeAccessSpecified;

        private string m_label;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool labelSpecified;
        /// <summary>
        /// The list is created here so callers and the reader can add ItemKind entries without a
        /// null check; an empty list writes no ItemKind elements.
        /// </summary>
        public DtmItemInfo() {
            m_ItemKind = new System.Collections.ArrayList();
        }

        /// <summary>
        /// Each entry becomes its own ItemKind element directly under this element, with no
        /// wrapping element around them.
        /// </summary>
        [System.Xml.Serialization.XmlElement("ItemKind", typeof(ItemKind),
            Namespace="x-schema:DTMItemListSchema.xml")]
        public System.Collections.ArrayList ItemKind {
            get { return m_ItemKind; }
            set { m_ItemKind = value; }
        }

        [System.Xml.Serialization.XmlElement("UnitDescription", typeof(UnitDescription),
            Namespace="x-schema:DTMItemListSchema.xml")]
        public UnitDescription UnitDescription {
            get { return m_UnitDescription; }
            set { m_UnitDescription = value; }
        }

        [System.Xml.Serialization.XmlElement("RangeDescriptions", typeof(RangeDescriptions),
            Namespace = "x-schema:DTMItemListSchema.xml")]
        public RangeDescriptions RangeDescriptions
        {
            get { return m_RangeDescriptions; }
            set { m_RangeDescriptions = value; }
        }

        [System.Xml.Serialization.XmlElement("ValueDescription", typeof(ValueDescription),
            Namespace="x-schema:DTMItemListSchema.xml")]
        public ValueDescription ValueDescription
        {
            get { return m_ValueDescription; }
            set { m_ValueDescription = value; }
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
        /// There is no flag, so id is written whenever it is not null, in the FDTDataTypesSchema
        /// namespace.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("id", Namespace="x-schema:FDTDataTypesSchema.xml")]
        public string id {
            get {
                return m_id;
            }
            set {
                m_id = value;
            }
        }

        /// <summary>
        /// Like id, this has no flag, but it is bound to the DTMItemListSchema namespace.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("semanticId", Namespace="x-schema:DTMItemListSchema.xml")]
        public string semanticId {
            get {
                return m_semanticId;
            }
            set {
                m_semanticId = value;
            }
        }

        [System.Xml.Serialization.XmlAttribute("address", Namespace="x-schema:DTMItemListSchema.xml")]
        public string address {
            get {
                return m_address;
            }
            set {
                m_address = value;
                addressSpecified = true;
            }
        }

        [System.Xml.Serialization.XmlAttribute("name", Namespace="x-schema:FDTDataTypesSchema.xml")]
        public string name {
            get {
                return m_name;
            }
            set {
                m_name = value;
            }
        }

        /// <summary>
        /// Always written. The value text comes from the XmlEnum names below, not from the C#
        /// member names.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("dataType", Namespace="x-schema:FDTDataTypesSchema.xml")]
        public dataTypeEnum dataType {
            get {
                return m_dataType;
            }
            set {
                m_dataType = value;
            }
        }

        /// <summary>
        /// Always written; it defaults to "standard" because that is the first member.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("itemType", Namespace="x-schema:DTMItemListSchema.xml")]
        public itemTypeEnum itemType {
            get {
                return m_itemType;
            }
            set {
                m_itemType = value;
            }
        }

        [System.Xml.Serialization.XmlAttribute("descriptor", Namespace="x-schema:FDTDataTypesSchema.xml")]
        public string descriptor {
            get {
                return m_descriptor;
            }
            set {
                m_descriptor = value;
                descriptorSpecified = true;
            }
        }

        [System.Xml.Serialization.XmlAttribute("moduleName", Namespace="x-schema:DTMItemListSchema.xml")]
        public string moduleName {
            get {
                return m_moduleName;
            }
            set {
                m_moduleName = value;
                moduleNameSpecified = true;
            }
        }

        /// <summary>
        /// The setter raises the flag even when the value equals the default, so assigning true
        /// still produces readAccess="true" in the output.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("readAccess", Namespace="x-schema:FDTDataTypesSchema.xml")]
        public bool readAccess {
            get {
                return m_readAccess;
            }
            set {
                m_readAccess = value;
                readAccessSpecified = true;
            }
        }

        [System.Xml.Serialization.XmlAttribute("writeAccess", Namespace="x-schema:FDTDataTypesSchema.xml")]
        public bool writeAccess {
            get {
                return m_writeAccess;
            }
            set {
                m_writeAccess = value;
                writeAccessSpecified = true;
            }
        }

        [System.Xml.Serialization.XmlAttribute("label", Namespace="x-schema:DTMItemListSchema.xml")]
        public string label {
            get {
                return m_label;
            }
            set {
                m_label = value;
                labelSpecified = true;
            }
        }

        /// <summary>
        /// The @ prefixes let C# keywords be used as member names. XmlEnum fixes the XML text of
        /// each member, so renaming a member does not change the file format.
        /// </summary>
        public enum dataTypeEnum
        {
            [System.Xml.Serialization.XmlEnum("byte")]
            @byte,
            [System.Xml.Serialization.XmlEnum("float")]
            @float,
            [System.Xml.Serialization.XmlEnum("double")]
            @double,
            [System.Xml.Serialization.XmlEnum("int")]
            @int,
            [System.Xml.Serialization.XmlEnum("unsigned")]
            unsigned,
            [System.Xml.Serialization.XmlEnum("enumerator")]
            enumerator,
            [System.Xml.Serialization.XmlEnum("bitEnumerator")]
            bitEnumerator,
            [System.Xml.Serialization.XmlEnum("index")]
            index,
            [System.Xml.Serialization.XmlEnum("ascii")]
            ascii,
            [System.Xml.Serialization.XmlEnum("packedAscii")]
            packedAscii,
            [System.Xml.Serialization.XmlEnum("password")]
            password,
            [System.Xml.Serialization.XmlEnum("bitString")]
            bitString,
            [System.Xml.Serialization.XmlEnum("hexString")]
            hexString,
            [System.Xml.Serialization.XmlEnum("date")]
            date,
            [System.Xml.Serialization.XmlEnum("time")]
            time,
            [System.Xml.Serialization.XmlEnum("dateAndTime")]
            dateAndTime,
            [System.Xml.Serialization.XmlEnum("duration")]
            duration,
            [System.Xml.Serialization.XmlEnum("binary")]
            binary,
            [System.Xml.Serialization.XmlEnum("structured")]
            structured,
            [System.Xml.Serialization.XmlEnum("dtmSpecific")]
            dtmSpecific,
        }

        /// <summary>
        /// Only these two strings are accepted for itemType; any other text in the input makes
        /// reading fail.
        /// </summary>
        public enum itemTypeEnum
        {
            [System.Xml.Serialization.XmlEnum("standard")]
            standard,
            [System.Xml.Serialization.XmlEnum("specific")]
            specific,
        }
    }
}

#pragma warning restore 1591
