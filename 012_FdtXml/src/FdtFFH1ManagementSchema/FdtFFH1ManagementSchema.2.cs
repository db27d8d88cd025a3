/*
 * Defines data classes that XmlSerializer maps to and from XML for a set of management objects.
 * Leaf classes each carry one numeric or binary value attribute plus nodeId, readAccess and
 * writeAccess attributes. Container classes such as SMIB, PlmeBasicCharacteristics and
 * LinkScheduleList hold only child element objects and a nodeId. Each optional attribute is paired
 * with an XmlIgnore'd Specified flag that its property setter raises, so the attribute is written
 * only after code or the deserializer assigns it. Defaults set in field initializers never raise a
 * flag.
 */
namespace Fdt.Xml.FdtFFH1ManagementSchema {
    using Fdt.Xml.FdtFFDataTypesSchema;
    using System.Collections;
    using System.Xml;
    using System.Xml.Serialization;
    
    /// <summary>
    /// The uint value attribute has no Specified flag, so it is always written, as 0 when never
    /// set. nodeId, readAccess and writeAccess are written only once their setters have run or the
    /// flags are set by hand.
    /// </summary>
    public class TotalGoodMsgsSent : CommonServices.Xml.XmlSettingsBase {
        
        /// <summary>
        /// Null until assigned; it is written under the shared data-types namespace, not this
        /// schema's namespace.
        /// </summary>
        private string m_nodeId;
        
        /// <summary>
        /// XmlSerializer checks a public bool named after a member plus Specified to decide whether
        /// to emit that member, and sets it when it reads the member back. XmlIgnore keeps the flag
        /// itself out of the XML. Setting it to false by hand suppresses nodeId again, even if the
        /// field still holds text.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool nodeIdSpecified;
        
        /// <summary>
        /// Convert.ChangeType parses the text "true" at construction, so the field starts as true.
        /// This assigns the field, not the property, so readAccessSpecified stays false: a new
        /// object reports true from the getter but writes no readAccess attribute.
        /// </summary>
        private bool m_readAccess = ((bool)(System.Convert.ChangeType("true", typeof(bool))));
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool readAccessSpecified;
        
        /// <summary>
        /// Starts as false in the same way. Because the flag stays false, writing false explicitly
        /// needs the property setter, e.g. writeAccess = false, which then emits
        /// writeAccess="false".
        /// </summary>
        private bool m_writeAccess = ((bool)(System.Convert.ChangeType("false", typeof(bool))));
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool writeAccessSpecified;
        
        private uint m_totalGoodMsgsSent;
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="nodeId", Namespace="x-schema:FDTDataTypesSchema.xml")]
        public string nodeId {
            get {
                return this.m_nodeId;
            }
            // Any assignment, null included, raises nodeIdSpecified. The flag is never lowered
            // here, so a later null does not clear it.
            set {
                this.m_nodeId = value;
                this.nodeIdSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="readAccess", Namespace="x-schema:FDTDataTypesSchema.xml")]
        public bool readAccess {
            get {
                return this.m_readAccess;
            }
            set {
                this.m_readAccess = value;
                // Deserializing readAccess="false" goes through this setter, which both stores
                // false and marks the attribute present, so a round trip writes it back.
                this.readAccessSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="writeAccess", Namespace="x-schema:FDTDataTypesSchema.xml")]
        public bool writeAccess {
            get {
                return this.m_writeAccess;
            }
            set {
                this.m_writeAccess = value;
                this.writeAccessSpecified = true;
            }
        }
        
        /// <summary>
        /// Lives in the management schema namespace while the three shared attributes use the
        /// data-types namespace, so the two groups get different prefixes in the XML. The uint
        /// range is 0 to 4294967295; larger text fails on read.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="totalGoodMsgsSent", Namespace="x-schema:FdtFFH1ManagementSchema.xml")]
        public uint totalGoodMsgsSent {
            get {
                return this.m_totalGoodMsgsSent;
            }
            set {
                this.m_totalGoodMsgsSent = value;
            }
        }
    }
    
    /// <summary>
    /// Groups five child elements and a nodeId. Each child property is written as a nested element
    /// only when it is non-null, so nothing appears for a child until an object is assigned.
    /// Replacing a child swaps the whole subtree, since the setter keeps the reference it is given.
    /// </summary>
    public class SMIB : CommonServices.Xml.XmlSettingsBase {
        
        private SmAgent m_SmAgent;
        
        private SyncAndScheduling m_SyncAndScheduling;
        
        private AddressAssignment m_AddressAssignment;
        
        private VfdList m_VfdList;
        
        private FbSchedule m_FbSchedule;
        
        private string m_nodeId;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool nodeIdSpecified;
        
        /// <summary>
        /// The explicit type tells the serializer to expect exactly SmAgent here. Unlike the
        /// attributes, no Specified flag is needed, because a null reference already means the
        /// element is absent.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("SmAgent", typeof(SmAgent), Namespace="x-schema:FdtFFH1ManagementSchema.xml")]
        public SmAgent SmAgent {
            get {
                return this.m_SmAgent;
            }
            set {
                this.m_SmAgent = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("SyncAndScheduling", typeof(SyncAndScheduling), Namespace="x-schema:FdtFFH1ManagementSchema.xml")]
        public SyncAndScheduling SyncAndScheduling {
            get {
                return this.m_SyncAndScheduling;
            }
            set {
                this.m_SyncAndScheduling = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("AddressAssignment", typeof(AddressAssignment), Namespace="x-schema:FdtFFH1ManagementSchema.xml")]
        public AddressAssignment AddressAssignment {
            get {
                return this.m_AddressAssignment;
            }
            set {
                this.m_AddressAssignment = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("VfdList", typeof(VfdList), Namespace="x-schema:FdtFFH1ManagementSchema.xml")]
        public VfdList VfdList {
            get {
                return this.m_VfdList;
            }
            set {
                this.m_VfdList = value;
            }
        }
        
        /// <summary>
        /// FbSchedule is last of the five XmlElement members; the serializer writes them in
        /// declaration order, SmAgent first.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("FbSchedule", typeof(FbSchedule), Namespace="x-schema:FdtFFH1ManagementSchema.xml")]
        public FbSchedule FbSchedule {
            get {
                return this.m_FbSchedule;
            }
            set {
                this.m_FbSchedule = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="nodeId", Namespace="x-schema:FDTDataTypesSchema.xml")]
        public string nodeId {
            get {
                return this.m_nodeId;
            }
            set {
                this.m_nodeId = value;
                // Same rule as the other nodeId setters: the flag goes up on every assignment and
                // stays up.
                this.nodeIdSpecified = true;
            }
        }
    }
    
    /// <summary>
    /// Leaf holder for one ushort value plus the three shared optional attributes. The value has no
    /// Specified flag, so slotTime="0" is written for a fresh instance.
    /// </summary>
    public class SlotTime : CommonServices.Xml.XmlSettingsBase {
        
        private string m_nodeId;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool nodeIdSpecified;
        
        private bool m_readAccess = ((bool)(System.Convert.ChangeType("true", typeof(bool))));
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool readAccessSpecified;
        
        private bool m_writeAccess = ((bool)(System.Convert.ChangeType("false", typeof(bool))));
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool writeAccessSpecified;
        
        /// <summary>
        /// ushort limits the value to 0 through 65535. An attribute such as slotTime="70000" cannot
        /// be parsed and fails the whole read.
        /// </summary>
        private ushort m_slotTime;
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="nodeId", Namespace="x-schema:FDTDataTypesSchema.xml")]
        public string nodeId {
            get {
                return this.m_nodeId;
            }
            set {
                this.m_nodeId = value;
                this.nodeIdSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="readAccess", Namespace="x-schema:FDTDataTypesSchema.xml")]
        public bool readAccess {
            get {
                return this.m_readAccess;
            }
            set {
                this.m_readAccess = value;
                this.readAccessSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="writeAccess", Namespace="x-schema:FDTDataTypesSchema.xml")]
        public bool writeAccess {
            get {
                return this.m_writeAccess;
            }
            set {
                this.m_writeAccess = value;
                this.writeAccessSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="slotTime", Namespace="x-schema:FdtFFH1ManagementSchema.xml")]
        public ushort slotTime {
            get {
                return this.m_slotTime;
            }
            set {
                this.m_slotTime = value;
            }
        }
    }
    
    /// <summary>
    /// Same layout as SlotTime: one always-written ushort value and three flag-guarded attributes
    /// with defaults true, false and null.
    /// </summary>
    public class PostTransGapExtension : CommonServices.Xml.XmlSettingsBase {
        
        private string m_nodeId;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool nodeIdSpecified;
        
        /// <summary>
        /// The default only affects the getter. For example, new PostTransGapExtension().readAccess
        /// returns true, yet serializing that object omits readAccess.
        /// </summary>
        private bool m_readAccess = ((bool)(System.Convert.ChangeType("true", typeof(bool))));
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool readAccessSpecified;
        
        private bool m_writeAccess = ((bool)(System.Convert.ChangeType("false", typeof(bool))));
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool writeAccessSpecified;
        
        private ushort m_postTransGapExtension;
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="nodeId", Namespace="x-schema:FDTDataTypesSchema.xml")]
        public string nodeId {
            get {
                return this.m_nodeId;
            }
            set {
                this.m_nodeId = value;
                this.nodeIdSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="readAccess", Namespace="x-schema:FDTDataTypesSchema.xml")]
        public bool readAccess {
            get {
                return this.m_readAccess;
            }
            set {
                this.m_readAccess = value;
                this.readAccessSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="writeAccess", Namespace="x-schema:FDTDataTypesSchema.xml")]
        public bool writeAccess {
            get {
                return this.m_writeAccess;
            }
            set {
                this.m_writeAccess = value;
                this.writeAccessSpecified = true;
            }
        }
        
        /// <summary>
        /// Its attribute name matches the class-level value name, so element and attribute share
        /// one name but sit in different namespaces.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="postTransGapExtension", Namespace="x-schema:FdtFFH1ManagementSchema.xml")]
        public ushort postTransGapExtension {
            get {
                return this.m_postTransGapExtension;
            }
            set {
                this.m_postTransGapExtension = value;
            }
        }
    }
    
    /// <summary>
    /// Container like SMIB: five optional child elements and a nodeId, with no value attribute of
    /// its own. A default instance writes none of the five children.
    /// </summary>
    public class PlmeBasicCharacteristics : CommonServices.Xml.XmlSettingsBase {
        
        private ChannelStatisticsSupported m_ChannelStatisticsSupported;
        
        private MediumAndDataRatesSupported m_MediumAndDataRatesSupported;
        
        private IecVersion m_IecVersion;
        
        private NumOfChannels m_NumOfChannels;
        
        private PowerMode m_PowerMode;
        
        private string m_nodeId;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool nodeIdSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute("ChannelStatisticsSupported", typeof(ChannelStatisticsSupported), Namespace="x-schema:FdtFFH1ManagementSchema.xml")]
        public ChannelStatisticsSupported ChannelStatisticsSupported {
            get {
                return this.m_ChannelStatisticsSupported;
            }
            set {
                this.m_ChannelStatisticsSupported = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("MediumAndDataRatesSupported", typeof(MediumAndDataRatesSupported), Namespace="x-schema:FdtFFH1ManagementSchema.xml")]
        public MediumAndDataRatesSupported MediumAndDataRatesSupported {
            get {
                return this.m_MediumAndDataRatesSupported;
            }
            set {
                this.m_MediumAndDataRatesSupported = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("IecVersion", typeof(IecVersion), Namespace="x-schema:FdtFFH1ManagementSchema.xml")]
        public IecVersion IecVersion {
            get {
                return this.m_IecVersion;
            }
            set {
                this.m_IecVersion = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("NumOfChannels", typeof(NumOfChannels), Namespace="x-schema:FdtFFH1ManagementSchema.xml")]
        public NumOfChannels NumOfChannels {
            get {
                return this.m_NumOfChannels;
            }
            set {
                this.m_NumOfChannels = value;
            }
        }
        
        /// <summary>
        /// PowerMode is the last element written, after NumOfChannels, following declaration order.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("PowerMode", typeof(PowerMode), Namespace="x-schema:FdtFFH1ManagementSchema.xml")]
        public PowerMode PowerMode {
            get {
                return this.m_PowerMode;
            }
            set {
                this.m_PowerMode = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="nodeId", Namespace="x-schema:FDTDataTypesSchema.xml")]
        public string nodeId {
            get {
                return this.m_nodeId;
            }
            set {
                this.m_nodeId = value;
                this.nodeIdSpecified = true;
            }
        }
    }
    
    /// <summary>
    /// Another single-ushort leaf. Its value attribute is always written, while nodeId, readAccess
    /// and writeAccess wait for their setters.
    /// </summary>
    public class PerDlpduPhlOverhead : CommonServices.Xml.XmlSettingsBase {
        
        private string m_nodeId;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool nodeIdSpecified;
        
        private bool m_readAccess = ((bool)(System.Convert.ChangeType("true", typeof(bool))));
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool readAccessSpecified;
        
        private bool m_writeAccess = ((bool)(System.Convert.ChangeType("false", typeof(bool))));
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool writeAccessSpecified;
        
        /// <summary>
        /// Zero by default and emitted as perDlpduPhlOverhead="0" until assigned.
        /// </summary>
        private ushort m_perDlpduPhlOverhead;
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="nodeId", Namespace="x-schema:FDTDataTypesSchema.xml")]
        public string nodeId {
            get {
                return this.m_nodeId;
            }
            set {
                this.m_nodeId = value;
                this.nodeIdSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="readAccess", Namespace="x-schema:FDTDataTypesSchema.xml")]
        public bool readAccess {
            get {
                return this.m_readAccess;
            }
            set {
                this.m_readAccess = value;
                this.readAccessSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="writeAccess", Namespace="x-schema:FDTDataTypesSchema.xml")]
        public bool writeAccess {
            get {
                return this.m_writeAccess;
            }
            set {
                this.m_writeAccess = value;
                this.writeAccessSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="perDlpduPhlOverhead", Namespace="x-schema:FdtFFH1ManagementSchema.xml")]
        public ushort perDlpduPhlOverhead {
            get {
                return this.m_perDlpduPhlOverhead;
            }
            set {
                this.m_perDlpduPhlOverhead = value;
            }
        }
    }
    
    /// <summary>
    /// Counter-style leaf holding a uint rather than a ushort, so it allows values above 65535, up
    /// to 4294967295.
    /// </summary>
    public class NumOfFcsFailures : CommonServices.Xml.XmlSettingsBase {
        
        private string m_nodeId;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool nodeIdSpecified;
        
        private bool m_readAccess = ((bool)(System.Convert.ChangeType("true", typeof(bool))));
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool readAccessSpecified;
        
        private bool m_writeAccess = ((bool)(System.Convert.ChangeType("false", typeof(bool))));
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool writeAccessSpecified;
        
        /// <summary>
        /// Zero until assigned; incrementing the property past uint.MaxValue wraps to 0 in the
        /// default unchecked context.
        /// </summary>
        private uint m_numOfFcsFailures;
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="nodeId", Namespace="x-schema:FDTDataTypesSchema.xml")]
        public string nodeId {
            get {
                return this.m_nodeId;
            }
            set {
                this.m_nodeId = value;
                this.nodeIdSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="readAccess", Namespace="x-schema:FDTDataTypesSchema.xml")]
        public bool readAccess {
            get {
                return this.m_readAccess;
            }
            set {
                this.m_readAccess = value;
                this.readAccessSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="writeAccess", Namespace="x-schema:FDTDataTypesSchema.xml")]
        public bool writeAccess {
            get {
                return this.m_writeAccess;
            }
            set {
                this.m_writeAccess = value;
                this.writeAccessSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="numOfFcsFailures", Namespace="x-schema:FdtFFH1ManagementSchema.xml")]
        public uint numOfFcsFailures {
            get {
                return this.m_numOfFcsFailures;
            }
            set {
                this.m_numOfFcsFailures = value;
            }
        }
    }
    
    /// <summary>
    /// Leaf with a ushort count. The class stores it as given and does not derive it from any list.
    /// </summary>
    public class NumCurrentlyConfigured : CommonServices.Xml.XmlSettingsBase {
        
        private string m_nodeId;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool nodeIdSpecified;
        
        private bool m_readAccess = ((bool)(System.Convert.ChangeType("true", typeof(bool))));
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool readAccessSpecified;
        
        private bool m_writeAccess = ((bool)(System.Convert.ChangeType("false", typeof(bool))));
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool writeAccessSpecified;
        
        /// <summary>
        /// Range 0 to 65535, always emitted.
        /// </summary>
        private ushort m_numCurrentlyConfigured;
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="nodeId", Namespace="x-schema:FDTDataTypesSchema.xml")]
        public string nodeId {
            get {
                return this.m_nodeId;
            }
            set {
                this.m_nodeId = value;
                this.nodeIdSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="readAccess", Namespace="x-schema:FDTDataTypesSchema.xml")]
        public bool readAccess {
            get {
                return this.m_readAccess;
            }
            set {
                this.m_readAccess = value;
                this.readAccessSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="writeAccess", Namespace="x-schema:FDTDataTypesSchema.xml")]
        public bool writeAccess {
            get {
                return this.m_writeAccess;
            }
            set {
                this.m_writeAccess = value;
                this.writeAccessSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="numCurrentlyConfigured", Namespace="x-schema:FdtFFH1ManagementSchema.xml")]
        public ushort numCurrentlyConfigured {
            get {
                return this.m_numCurrentlyConfigured;
            }
            set {
                this.m_numCurrentlyConfigured = value;
            }
        }
    }
    
    /// <summary>
    /// Leaf with a ushort limit value. Nothing here compares it with NumCurrentlyConfigured or any
    /// list length.
    /// </summary>
    public class MaxEntries : CommonServices.Xml.XmlSettingsBase {
        
        private string m_nodeId;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool nodeIdSpecified;
        
        private bool m_readAccess = ((bool)(System.Convert.ChangeType("true", typeof(bool))));
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool readAccessSpecified;
        
        private bool m_writeAccess = ((bool)(System.Convert.ChangeType("false", typeof(bool))));
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool writeAccessSpecified;
        
        /// <summary>
        /// Written as maxEntries="0" until assigned.
        /// </summary>
        private ushort m_maxEntries;
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="nodeId", Namespace="x-schema:FDTDataTypesSchema.xml")]
        public string nodeId {
            get {
                return this.m_nodeId;
            }
            set {
                this.m_nodeId = value;
                this.nodeIdSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="readAccess", Namespace="x-schema:FDTDataTypesSchema.xml")]
        public bool readAccess {
            get {
                return this.m_readAccess;
            }
            set {
                this.m_readAccess = value;
                this.readAccessSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="writeAccess", Namespace="x-schema:FDTDataTypesSchema.xml")]
        public bool writeAccess {
            get {
                return this.m_writeAccess;
            }
            set {
                this.m_writeAccess = value;
                this.writeAccessSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="maxEntries", Namespace="x-schema:FdtFFH1ManagementSchema.xml")]
        public ushort maxEntries {
            get {
                return this.m_maxEntries;
            }
            set {
                this.m_maxEntries = value;
            }
        }
    }
    
    /// <summary>
    /// Leaf whose value is a byte array rather than a number. A null array writes no
    /// liveListStatusArray attribute even though there is no Specified flag for it.
    /// </summary>
    public class LiveListStatusArray : CommonServices.Xml.XmlSettingsBase {
        
        private string m_nodeId;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool nodeIdSpecified;
        
        private bool m_readAccess = ((bool)(System.Convert.ChangeType("true", typeof(bool))));
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool readAccessSpecified;
        
        private bool m_writeAccess = ((bool)(System.Convert.ChangeType("false", typeof(bool))));
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool writeAccessSpecified;
        
        /// <summary>
        /// The array reference is stored as given: the setter and getter share the caller's array,
        /// so changes to its bytes show up in the next serialization.
        /// </summary>
        private byte[] m_liveListStatusArray;
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="nodeId", Namespace="x-schema:FDTDataTypesSchema.xml")]
        public string nodeId {
            get {
                return this.m_nodeId;
            }
            set {
                this.m_nodeId = value;
                this.nodeIdSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="readAccess", Namespace="x-schema:FDTDataTypesSchema.xml")]
        public bool readAccess {
            get {
                return this.m_readAccess;
            }
            set {
                this.m_readAccess = value;
                this.readAccessSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="writeAccess", Namespace="x-schema:FDTDataTypesSchema.xml")]
        public bool writeAccess {
            get {
                return this.m_writeAccess;
            }
            set {
                this.m_writeAccess = value;
                this.writeAccessSpecified = true;
            }
        }
        
        /// <summary>
        /// hexBinary writes two hexadecimal characters per byte, so a 4-byte array becomes an
        /// 8-character attribute. On read, text with an odd length or non-hex characters fails.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="liveListStatusArray", DataType="hexBinary", Namespace="x-schema:FdtFFH1ManagementSchema.xml")]
        public byte[] liveListStatusArray {
            get {
                return this.m_liveListStatusArray;
            }
            set {
                this.m_liveListStatusArray = value;
            }
        }
    }
    
    /// <summary>
    /// Holds a flat sequence of VcrStaticEntry elements plus nodeId and listCount attributes. The
    /// entries are written directly under this element, with no wrapper element, because the list
    /// property carries XmlElement rather than XmlArray.
    /// </summary>
    public class ListOfVcrStaticEntries : CommonServices.Xml.XmlSettingsBase {
        
        private string m_nodeId;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool nodeIdSpecified;
        
        /// <summary>
        /// Kept as a string with no Specified flag. Nothing in this class sets it from the entry
        /// list, so it keeps whatever text was assigned or read.
        /// </summary>
        private string m_listCount;
        
        /// <summary>
        /// Starts as an empty list, so reading XML with no VcrStaticEntry children leaves a list
        /// with zero items rather than null. The untyped ArrayList accepts any object, but only
        /// VcrStaticEntry items match the declared element type for serialization.
        /// </summary>
        private System.Collections.ArrayList m_VcrStaticEntry = new System.Collections.ArrayList();
        
        /// <summary>
        /// On write, each item becomes one VcrStaticEntry element in list order. Assigning null
        /// through the setter removes the list, and code that then iterates the property gets a
        /// null reference.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("VcrStaticEntry", typeof(VcrStaticEntry), Namespace="x-schema:FdtFFH1ManagementSchema.xml")]
        public System.Collections.ArrayList VcrStaticEntry {
            get {
                return this.m_VcrStaticEntry;
            }
            set {
                this.m_VcrStaticEntry = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="nodeId", Namespace="x-schema:FDTDataTypesSchema.xml")]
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
        /// Uses the FdtFFDataTypesSchema namespace, a different namespace from the
        /// FDTDataTypesSchema one used by nodeId.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="listCount", Namespace="x-schema:FdtFFDataTypesSchema.xml")]
        public string listCount {
            get {
                return this.m_listCount;
            }
            set {
                this.m_listCount = value;
            }
        }
    }
    
    /// <summary>
    /// Container for four schedule-related child elements and a nodeId. Each child appears only
    /// when non-null, and they are written in the declared order: activation, characteristics,
    /// descriptors, domains.
    /// </summary>
    public class LinkScheduleList : CommonServices.Xml.XmlSettingsBase {
        
        private LinkScheduleActivation m_LinkScheduleActivation;
        
        private LinkScheduleListCharacteristics m_LinkScheduleListCharacteristics;
        
        private ListOfScheduleDescriptors m_ListOfScheduleDescriptors;
        
        private ListOfScheduleDomains m_ListOfScheduleDomains;
        
        private string m_nodeId;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool nodeIdSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute("LinkScheduleActivation", typeof(LinkScheduleActivation), Namespace="x-schema:FdtFFH1ManagementSchema.xml")]
        public LinkScheduleActivation LinkScheduleActivation {
            get {
                return this.m_LinkScheduleActivation;
            }
            set {
                this.m_LinkScheduleActivation = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("LinkScheduleListCharacteristics", typeof(LinkScheduleListCharacteristics), Namespace="x-schema:FdtFFH1ManagementSchema.xml")]
        public LinkScheduleListCharacteristics LinkScheduleListCharacteristics {
            get {
                return this.m_LinkScheduleListCharacteristics;
            }
            set {
                this.m_LinkScheduleListCharacteristics = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ListOfScheduleDescriptors", typeof(ListOfScheduleDescriptors), Namespace="x-schema:FdtFFH1ManagementSchema.xml")]
        public ListOfScheduleDescriptors ListOfScheduleDescriptors {
            get {
                return this.m_ListOfScheduleDescriptors;
            }
            set {
                this.m_ListOfScheduleDescriptors = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ListOfScheduleDomains", typeof(ListOfScheduleDomains), Namespace="x-schema:FdtFFH1ManagementSchema.xml")]
        public ListOfScheduleDomains ListOfScheduleDomains {
            get {
                return this.m_ListOfScheduleDomains;
            }
            set {
                this.m_ListOfScheduleDomains = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="nodeId", Namespace="x-schema:FDTDataTypesSchema.xml")]
        public string nodeId {
            get {
                return this.m_nodeId;
            }
            set {
                this.m_nodeId = value;
                this.nodeIdSpecified = true;
            }
        }
    }
    
    /// <summary>
    /// Single-ushort leaf following the same flag rules as SlotTime.
    /// </summary>
    public class FrameControlOctetN : CommonServices.Xml.XmlSettingsBase {
        
        private string m_nodeId;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool nodeIdSpecified;
        
        private bool m_readAccess = ((bool)(System.Convert.ChangeType("true", typeof(bool))));
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool readAccessSpecified;
        
        private bool m_writeAccess = ((bool)(System.Convert.ChangeType("false", typeof(bool))));
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool writeAccessSpecified;
        
        /// <summary>
        /// Range 0 to 65535, written as frameControlOctetN="0" when never set.
        /// </summary>
        private ushort m_frameControlOctetN;
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="nodeId", Namespace="x-schema:FDTDataTypesSchema.xml")]
        public string nodeId {
            get {
                return this.m_nodeId;
            }
            set {
                this.m_nodeId = value;
                this.nodeIdSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="readAccess", Namespace="x-schema:FDTDataTypesSchema.xml")]
        public bool readAccess {
            get {
                return this.m_readAccess;
            }
            set {
                this.m_readAccess = value;
                this.readAccessSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="writeAccess", Namespace="x-schema:FDTDataTypesSchema.xml")]
        public bool writeAccess {
            get {
                return this.m_writeAccess;
            }
            set {
                this.m_writeAccess = value;
                this.writeAccessSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="frameControlOctetN", Namespace="x-schema:FdtFFH1ManagementSchema.xml")]
        public ushort frameControlOctetN {
            get {
                return this.m_frameControlOctetN;
            }
            set {
                this.m_frameControlOctetN = value;
            }
        }
    }
}
