/*
 * Describes one FDT channel for XmlSerializer: child elements for enumerator entries, unit,
 * parameter address, alarms, ranges and substitute value, and attributes for identity, number,
 * data and signal type, logic and protection. Child elements and string attributes are omitted
 * while null. Value-type attributes without a Specified flag (number, dataType, signalType,
 * protectedByChannelAssignment) are always written, so their defaults land in the output. The
 * nested enums fix the exact XML text for each choice. Several attributes are qualified with
 * another schema's namespace.
 */
namespace Fdt.Xml.FdtFFChannelParameterSchema {
    
    
    /// <summary>
    /// Each property pairs with a private m_ field. Setters only store the value, except for
    /// nodeId, frameApplicationTag and logic, which also raise their Specified flag.
    /// </summary>
    public class FDTChannel : CommonServices.Xml.XmlSettingsBase {
        
        /// <summary>
        /// The seven object fields start null and appear as child elements only once assigned.
        /// </summary>
        private Fdt.Xml.FDTDataTypesSchema.BitEnumeratorEntries m_BitEnumeratorEntries;
        
        private Fdt.Xml.FDTDataTypesSchema.EnumeratorEntries m_EnumeratorEntries;
        
        private Fdt.Xml.FDTDataTypesSchema.Unit m_Unit;
        
        /// <summary>
        /// Unlike the other children, this one's type and element namespace belong to the
        /// channel-parameter schema itself rather than the shared data-types schema.
        /// </summary>
        private ParameterAddress m_ParameterAddress;
        
        private Fdt.Xml.FDTDataTypesSchema.Alarms m_Alarms;
        
        private Fdt.Xml.FDTDataTypesSchema.Ranges m_Ranges;
        
        private Fdt.Xml.FDTDataTypesSchema.SubstituteValue m_SubstituteValue;
        
        private string m_nodeId;
        
        private string m_tag;
        
        private string m_id;
        
        /// <summary>
        /// Convert.ChangeType parses "true", so a new channel starts protected. With no Specified
        /// flag, the attribute is written as true unless the caller sets false, and XML that omits
        /// it leaves the field true after reading.
        /// </summary>
        private bool m_protectedByChannelAssignment = ((bool)(System.Convert.ChangeType("true", typeof(bool))));
        
        private uint m_number;
        
        private dataTypeEnum m_dataType;
        
        private signalTypeEnum m_signalType;
        
        private string m_frameApplicationTag;
        
        private logicEnum m_logic;
        
        /// <summary>
        /// Three optional attributes have presence flags. Each is false on a new object and is set
        /// only by the matching setter or by the serializer when it reads the attribute; nothing
        /// here clears them.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool nodeIdSpecified;
        
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool frameApplicationTagSpecified;
        
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool logicSpecified;

        /// <summary>
        /// XmlSerializer needs this public parameterless constructor to create instances while
        /// reading.
        /// </summary>
        public FDTChannel() {
        }

        /// <summary>
        /// BitEnumeratorEntries and EnumeratorEntries are separate optional children. The code puts
        /// no rule on having both set, and each is written whenever it is non-null.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute("BitEnumeratorEntries", typeof(Fdt.Xml.FDTDataTypesSchema.BitEnumeratorEntries), Namespace="x-schema:FDTDataTypesSchema.xml")]
        public Fdt.Xml.FDTDataTypesSchema.BitEnumeratorEntries BitEnumeratorEntries {
            get {
                return this.m_BitEnumeratorEntries;
            }
            set {
                this.m_BitEnumeratorEntries = value;
            }
        }

        [global::System.Xml.Serialization.XmlElementAttribute("EnumeratorEntries", typeof(Fdt.Xml.FDTDataTypesSchema.EnumeratorEntries), Namespace="x-schema:FDTDataTypesSchema.xml")]
        public Fdt.Xml.FDTDataTypesSchema.EnumeratorEntries EnumeratorEntries {
            get {
                return this.m_EnumeratorEntries;
            }
            set {
                this.m_EnumeratorEntries = value;
            }
        }

        [global::System.Xml.Serialization.XmlElementAttribute("Unit", typeof(Fdt.Xml.FDTDataTypesSchema.Unit), Namespace="x-schema:FDTDataTypesSchema.xml")]
        public Fdt.Xml.FDTDataTypesSchema.Unit Unit {
            get {
                return this.m_Unit;
            }
            set {
                this.m_Unit = value;
            }
        }

        [global::System.Xml.Serialization.XmlElementAttribute("ParameterAddress", typeof(ParameterAddress), Namespace="x-schema:FdtFFChannelParameterSchema.xml")]
        public ParameterAddress ParameterAddress {
            get {
                return this.m_ParameterAddress;
            }
            set {
                this.m_ParameterAddress = value;
            }
        }

        [global::System.Xml.Serialization.XmlElementAttribute("Alarms", typeof(Fdt.Xml.FDTDataTypesSchema.Alarms), Namespace="x-schema:FDTDataTypesSchema.xml")]
        public Fdt.Xml.FDTDataTypesSchema.Alarms Alarms {
            get {
                return this.m_Alarms;
            }
            set {
                this.m_Alarms = value;
            }
        }

        [global::System.Xml.Serialization.XmlElementAttribute("Ranges", typeof(Fdt.Xml.FDTDataTypesSchema.Ranges), Namespace="x-schema:FDTDataTypesSchema.xml")]
        public Fdt.Xml.FDTDataTypesSchema.Ranges Ranges {
            get {
                return this.m_Ranges;
            }
            set {
                this.m_Ranges = value;
            }
        }

        [global::System.Xml.Serialization.XmlElementAttribute("SubstituteValue", typeof(Fdt.Xml.FDTDataTypesSchema.SubstituteValue), Namespace="x-schema:FDTDataTypesSchema.xml")]
        public Fdt.Xml.FDTDataTypesSchema.SubstituteValue SubstituteValue {
            get {
                return this.m_SubstituteValue;
            }
            set {
                this.m_SubstituteValue = value;
            }
        }

        /// <summary>
        /// nodeId's attribute is qualified with the shared data-types namespace, not this schema's,
        /// as are tag, id and signalType below.
        /// </summary>
        [global::System.Xml.Serialization.XmlAttributeAttribute("nodeId", Namespace="x-schema:FDTDataTypesSchema.xml")]
        public string nodeId {
            get {
                return this.m_nodeId;
            }
            set {
                this.m_nodeId = value;
                this.nodeIdSpecified = true;
            }
        }

        /// <summary>
        /// tag and id carry no Specified flag: a non-null string is always written and null is left
        /// out.
        /// </summary>
        [global::System.Xml.Serialization.XmlAttributeAttribute("tag", Namespace="x-schema:FDTDataTypesSchema.xml")]
        public string tag {
            get {
                return this.m_tag;
            }
            set {
                this.m_tag = value;
            }
        }

        [global::System.Xml.Serialization.XmlAttributeAttribute("id", Namespace="x-schema:FDTDataTypesSchema.xml")]
        public string id {
            get {
                return this.m_id;
            }
            set {
                this.m_id = value;
            }
        }

        [global::System.Xml.Serialization.XmlAttributeAttribute("protectedByChannelAssignment", Namespace="x-schema:FdtFFChannelParameterSchema.xml")]
        public bool protectedByChannelAssignment {
            get {
                return this.m_protectedByChannelAssignment;
            }
            set {
                this.m_protectedByChannelAssignment = value;
            }
        }

        /// <summary>
        /// number is written on every serialization, so a channel never assigned one goes out as 0.
        /// The uint range admits 0 through 4294967295, and reading a negative or larger value
        /// fails.
        /// </summary>
        [global::System.Xml.Serialization.XmlAttributeAttribute("number", Namespace="x-schema:FdtFFChannelParameterSchema.xml")]
        public uint number {
            get {
                return this.m_number;
            }
            set {
                this.m_number = value;
            }
        }

        /// <summary>
        /// Always written. An unassigned dataType is the enum's zero value, Boolean, because
        /// Boolean is the first member.
        /// </summary>
        [global::System.Xml.Serialization.XmlAttributeAttribute("dataType", Namespace="x-schema:FdtFFChannelParameterSchema.xml")]
        public dataTypeEnum dataType {
            get {
                return this.m_dataType;
            }
            set {
                this.m_dataType = value;
            }
        }

        /// <summary>
        /// Also always written, and it defaults to input, the first signalTypeEnum member.
        /// </summary>
        [global::System.Xml.Serialization.XmlAttributeAttribute("signalType", Namespace="x-schema:FDTDataTypesSchema.xml")]
        public signalTypeEnum signalType {
            get {
                return this.m_signalType;
            }
            set {
                this.m_signalType = value;
            }
        }

        /// <summary>
        /// Setting frameApplicationTag, even to null, raises its flag. XmlSerializer still leaves a
        /// null string attribute out.
        /// </summary>
        [global::System.Xml.Serialization.XmlAttributeAttribute("frameApplicationTag", Namespace="x-schema:FdtFFChannelParameterSchema.xml")]
        public string frameApplicationTag {
            get {
                return this.m_frameApplicationTag;
            }
            set {
                this.m_frameApplicationTag = value;
                this.frameApplicationTagSpecified = true;
            }
        }

        /// <summary>
        /// logic is the only enum attribute here that can be absent. Until this setter runs,
        /// logicSpecified is false and the attribute is skipped, even though the field holds
        /// positive.
        /// </summary>
        [global::System.Xml.Serialization.XmlAttributeAttribute("logic", Namespace="x-schema:FdtFFChannelParameterSchema.xml")]
        public logicEnum logic {
            get {
                return this.m_logic;
            }
            set {
                this.m_logic = value;
                this.logicSpecified = true;
            }
        }
        
        /// <summary>
        /// Each member's XmlEnum text is what appears in the XML, so renaming a C# member leaves
        /// the XML unchanged, while changing the text breaks existing files. Reading text that
        /// matches no entry fails deserialization. Member order sets the numeric values, and the
        /// first member is the default for an unset field.
        /// </summary>
        public enum dataTypeEnum {
            
            [global::System.Xml.Serialization.XmlEnumAttribute("Boolean")]
            Boolean,
            
            [global::System.Xml.Serialization.XmlEnumAttribute("Integer8")]
            Integer8,
            
            [global::System.Xml.Serialization.XmlEnumAttribute("Integer16")]
            Integer16,
            
            [global::System.Xml.Serialization.XmlEnumAttribute("Integer32")]
            Integer32,
            
            [global::System.Xml.Serialization.XmlEnumAttribute("Unsigned8")]
            Unsigned8,
            
            [global::System.Xml.Serialization.XmlEnumAttribute("Unsigned16")]
            Unsigned16,
            
            [global::System.Xml.Serialization.XmlEnumAttribute("Unsigned32")]
            Unsigned32,
            
            [global::System.Xml.Serialization.XmlEnumAttribute("FloatingPoint")]
            FloatingPoint,
            
            [global::System.Xml.Serialization.XmlEnumAttribute("Visible")]
            Visible,
            
            [global::System.Xml.Serialization.XmlEnumAttribute("String")]
            String,
            
            [global::System.Xml.Serialization.XmlEnumAttribute("Octet")]
            Octet,
            
            [global::System.Xml.Serialization.XmlEnumAttribute("Date")]
            Date,
            
            [global::System.Xml.Serialization.XmlEnumAttribute("TimeofDay")]
            TimeofDay,
            
            [global::System.Xml.Serialization.XmlEnumAttribute("Time")]
            Time,
            
            [global::System.Xml.Serialization.XmlEnumAttribute("DifferenceBit")]
            DifferenceBit,
            
            [global::System.Xml.Serialization.XmlEnumAttribute("TimeValue")]
            TimeValue,
            
            [global::System.Xml.Serialization.XmlEnumAttribute("ValueStatusFloat")]
            ValueStatusFloat,
            
            [global::System.Xml.Serialization.XmlEnumAttribute("ValueStatusDiscrete")]
            ValueStatusDiscrete,
            
            [global::System.Xml.Serialization.XmlEnumAttribute("ValueStatusBitstring")]
            ValueStatusBitstring,
            
            [global::System.Xml.Serialization.XmlEnumAttribute("Scaling")]
            Scaling,
            
            [global::System.Xml.Serialization.XmlEnumAttribute("Mode")]
            Mode,
            
            [global::System.Xml.Serialization.XmlEnumAttribute("AccessPermissions")]
            AccessPermissions,
            
            [global::System.Xml.Serialization.XmlEnumAttribute("AlarmFloat")]
            AlarmFloat,
            
            [global::System.Xml.Serialization.XmlEnumAttribute("AlarmDiscrete")]
            AlarmDiscrete,
            
            [global::System.Xml.Serialization.XmlEnumAttribute("EventUpdate")]
            EventUpdate,
            
            [global::System.Xml.Serialization.XmlEnumAttribute("AlarmSummary")]
            AlarmSummary,
            
            [global::System.Xml.Serialization.XmlEnumAttribute("AlertAnalog")]
            AlertAnalog,
            
            [global::System.Xml.Serialization.XmlEnumAttribute("AlertDiscrete")]
            AlertDiscrete,
            
            [global::System.Xml.Serialization.XmlEnumAttribute("AlertUpdate")]
            AlertUpdate,
            
            [global::System.Xml.Serialization.XmlEnumAttribute("TrendFloat")]
            TrendFloat,
            
            [global::System.Xml.Serialization.XmlEnumAttribute("TrendDiscrete")]
            TrendDiscrete,
            
            [global::System.Xml.Serialization.XmlEnumAttribute("TrendBitstring")]
            TrendBitstring,
            
            [global::System.Xml.Serialization.XmlEnumAttribute("FBLink")]
            FBLink,
            
            [global::System.Xml.Serialization.XmlEnumAttribute("SimulateFloat")]
            SimulateFloat,
            
            [global::System.Xml.Serialization.XmlEnumAttribute("SimulateDiscrete")]
            SimulateDiscrete,
            
            [global::System.Xml.Serialization.XmlEnumAttribute("SimulateBitstring")]
            SimulateBitstring,
            
            [global::System.Xml.Serialization.XmlEnumAttribute("Test")]
            Test,
            
            [global::System.Xml.Serialization.XmlEnumAttribute("Action")]
            Action,
            
            [global::System.Xml.Serialization.XmlEnumAttribute("Custom")]
            Custom,
            
            /// <summary>
            /// This is the only lowercase text in the list: the XML must say "other", and "Other"
            /// would not match.
            /// </summary>
            [global::System.Xml.Serialization.XmlEnumAttribute("other")]
            other,
        }
        
        /// <summary>
        /// Used only through the logic attribute, which is written solely when logicSpecified is
        /// true.
        /// </summary>
        public enum logicEnum {
            
            [global::System.Xml.Serialization.XmlEnumAttribute("positive")]
            positive,
            
            [global::System.Xml.Serialization.XmlEnumAttribute("negative")]
            negative,
        }
        
        /// <summary>
        /// Backs signalType, which has no presence flag, so one of these two texts always appears.
        /// </summary>
        public enum signalTypeEnum {
            
            [global::System.Xml.Serialization.XmlEnumAttribute("input")]
            input,
            
            [global::System.Xml.Serialization.XmlEnumAttribute("output")]
            output,
        }
    }
}
