/*
 * Defines three XML-serializable shapes in the FDT data types namespace. A Variant carries one
 * value under any of seven typed child elements, along with attributes for its data type, byte
 * length and display format. A DtmVariableReference names another variable through a reference
 * string, and a CommunicationData holds raw bytes as a hexBinary attribute. Each class pairs
 * private backing fields with public properties, and optional attributes also carry a public
 * ...Specified flag that the setter raises and the serializer consults. Which child element is
 * filled and what dataType says are set independently by the caller.
 */
namespace Fdt.Xml.FDTDataTypesSchema
{
    using System.Xml.Serialization;
    using CommonServices.Xml;
    /// <summary>
    /// Each of the seven child element properties is a separate nullable reference. The serializer
    /// writes every non-null one, so setting more than one emits several children, and setting none
    /// emits the element with attributes only.
    /// </summary>
    public class Variant : XmlSettingsBase
    {
        [XmlElement("StringData", typeof(StringData), Namespace = "x-schema:FDTDataTypesSchema.xml")]
        public StringData StringData
        {
            get
            {
                return this.m_StringData;
            }
            set
            {
                this.m_StringData = value;
            }
        }
        private StringData m_StringData;

        [XmlElement("NumberData", typeof(NumberData), Namespace = "x-schema:FDTDataTypesSchema.xml")]
        public NumberData NumberData
        {
            get
            {
                return this.m_NumberData;
            }
            set
            {
                this.m_NumberData = value;
            }
        }
        private NumberData m_NumberData;

        [XmlElement("TimeData", typeof(TimeData), Namespace = "x-schema:FDTDataTypesSchema.xml")]
        public TimeData TimeData
        {
            get
            {
                return this.m_TimeData;
            }
            set
            {
                this.m_TimeData = value;
            }
        }
        private TimeData m_TimeData;

        [XmlElement("EnumeratorVariable", typeof(EnumeratorVariable), Namespace = "x-schema:FDTDataTypesSchema.xml")]
        public EnumeratorVariable EnumeratorVariable
        {
            get
            {
                return this.m_EnumeratorVariable;
            }
            set
            {
                this.m_EnumeratorVariable = value;
            }
        }
        private EnumeratorVariable m_EnumeratorVariable;

        [XmlElement("BitEnumeratorVariable", typeof(BitEnumeratorVariable), Namespace = "x-schema:FDTDataTypesSchema.xml")]
        public BitEnumeratorVariable BitEnumeratorVariable
        {
            get
            {
                return this.m_BitEnumeratorVariable;
            }
            set
            {
                this.m_BitEnumeratorVariable = value;
            }
        }
        private BitEnumeratorVariable m_BitEnumeratorVariable;

        [XmlElement("BinaryVariable", typeof(BinaryVariable), Namespace = "x-schema:FDTDataTypesSchema.xml")]
        public BinaryVariable BinaryVariable
        {
            get
            {
                return this.m_BinaryVariable;
            }
            set
            {
                this.m_BinaryVariable = value;
            }
        }
        private BinaryVariable m_BinaryVariable;

        [XmlElement("StructuredVariable", typeof(StructuredVariable), Namespace = "x-schema:FDTDataTypesSchema.xml")]
        public StructuredVariable StructuredVariable
        {
            get
            {
                return this.m_StructuredVariable;
            }
            set
            {
                this.m_StructuredVariable = value;
            }
        }
        private StructuredVariable m_StructuredVariable;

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

        /// <summary>
        /// dataType has no Specified flag and is an enum, so it is always written; an unassigned
        /// Variant emits dataType="byte", because byte is the first member and therefore the enum's
        /// zero value.
        /// </summary>
        [XmlAttribute("dataType", Namespace = "x-schema:FDTDataTypesSchema.xml")]
        public dataTypeEnum dataType
        {
            get
            {
                return this.m_dataType;
            }
            set
            {
                this.m_dataType = value;
            }
        }
        private dataTypeEnum m_dataType;

        /// <summary>
        /// byteLength is written only when byteLengthSpecified is true, so a length of 0 assigned
        /// through the setter still appears, while a never-assigned length does not.
        /// </summary>
        [XmlAttribute("byteLength", Namespace = "x-schema:FDTDataTypesSchema.xml")]
        public uint byteLength
        {
            get
            {
                return this.m_byteLength;
            }
            set
            {
                this.m_byteLength = value;
                this.byteLengthSpecified = true;
            }
        }
        private uint m_byteLength;

        [XmlIgnore()]
        public bool byteLengthSpecified;

        /// <summary>
        /// The flag is raised even when the assigned value is null, so clearing the text through
        /// the setter does not clear displayFormatSpecified.
        /// </summary>
        [XmlAttribute("displayFormat", Namespace = "x-schema:FDTDataTypesSchema.xml")]
        public string displayFormat
        {
            get
            {
                return this.m_displayFormat;
            }
            set
            {
                this.m_displayFormat = value;
                this.displayFormatSpecified = true;
            }
        }
        private string m_displayFormat;

        [XmlIgnore()]
        public bool displayFormatSpecified;

        /// <summary>
        /// Each member's XmlEnum name matches its identifier, so the XML text is the member name
        /// without the @ prefix that C# needs for keyword names such as byte, float, double and
        /// int; an attribute value outside this list throws during deserialization.
        /// </summary>
        public enum dataTypeEnum
        {

            [XmlEnumAttribute("byte")]
            @byte,

            [XmlEnumAttribute("float")]
            @float,

            [XmlEnumAttribute("double")]
            @double,

            [XmlEnumAttribute("int")]
            @int,

            [XmlEnumAttribute("unsigned")]
            unsigned,

            [XmlEnumAttribute("enumerator")]
            enumerator,

            [XmlEnumAttribute("bitEnumerator")]
            bitEnumerator,

            [XmlEnumAttribute("index")]
            index,

            [XmlEnumAttribute("ascii")]
            ascii,

            [XmlEnumAttribute("packedAscii")]
            packedAscii,

            [XmlEnumAttribute("password")]
            password,

            [XmlEnumAttribute("bitString")]
            bitString,

            [XmlEnumAttribute("hexString")]
            hexString,

            [XmlEnumAttribute("date")]
            date,

            [XmlEnumAttribute("time")]
            time,

            [XmlEnumAttribute("dateAndTime")]
            dateAndTime,

            [XmlEnumAttribute("duration")]
            duration,

            [XmlEnumAttribute("binary")]
            binary,

            [XmlEnumAttribute("structured")]
            structured,

            [XmlEnumAttribute("dtmSpecific")]
            dtmSpecific,
        }
    }

    /// <summary>
    /// Holds only attributes: reference has no Specified flag and is written whenever non-null,
    /// while nodeId depends on nodeIdSpecified.
    /// </summary>
    public class DtmVariableReference : XmlSettingsBase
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

        [XmlAttribute("reference", Namespace = "x-schema:FDTDataTypesSchema.xml")]
        public string reference
        {
            get
            {
                return this.m_reference;
            }
            set
            {
                this.m_reference = value;
            }
        }
        private string m_reference;
    }

    /// <summary>
    /// Carries an optional nodeId and a byte payload; the payload has no Specified flag, so its
    /// presence in the output is decided by whether the array is null.
    /// </summary>
    public class CommunicationData : XmlSettingsBase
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

        /// <summary>
        /// DataType hexBinary makes the serializer write two hex digits per byte, so bytes 0x0A and
        /// 0xFF become "0AFF"; a null array leaves the attribute out.
        /// </summary>
        [XmlAttribute("byteArray", DataType = "hexBinary", Namespace = "x-schema:FDTDataTypesSchema.xml")]
        public byte[] byteArray
        {
            get
            {
                return this.m_byteArray;
            }
            set
            {
                this.m_byteArray = value;
            }
        }
        private byte[] m_byteArray;
    }
}
