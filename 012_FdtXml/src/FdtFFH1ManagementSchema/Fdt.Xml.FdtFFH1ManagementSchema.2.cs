/*
 * Models FF H1 management values, each as an element with one numeric attribute plus the shared
 * nodeId, readAccess and writeAccess attributes, and groups five counters under
 * DlmeBasicStatistics. Every leaf constructor puts read true and write false into its fields
 * without raising the Specified flags, so those defaults stay out of the XML until code assigns
 * them or the reader finds them. Value attributes use this schema's namespace, while the shared
 * attributes use FDTDataTypesSchema. The width of each value differs: some are uint and some
 * ushort.
 */
namespace Fdt.Xml.FdtFFH1ManagementSchema {
    using System.Xml.Serialization;
    
    /// <summary>
    /// Holds totalGoodMsgsRcvd as a uint, so values from 0 to 4294967295 fit. An attribute outside
    /// that range on reading makes deserialization fail.
    /// </summary>
    public class TotalGoodMsgsRcvd : CommonServices.Xml.XmlSettingsBase {
        
        private string m_nodeId;
        
        /// <summary>
        /// XmlIgnore hides this flag from the XML. XmlSerializer reads it to decide whether to emit
        /// nodeId and sets it when nodeId is present in the input.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public	 bool nodeIdSpecified;
        
        private bool m_readAccess;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public	 bool readAccessSpecified;
        
        private bool m_writeAccess;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public	 bool writeAccessSpecified;
        
        /// <summary>
        /// The value has no Specified flag, so it is always written, as 0 when never assigned.
        /// Reading XML without it leaves 0.
        /// </summary>
        private uint m_totalGoodMsgsRcvd;
        
        /// <summary>
        /// The strings are parsed to bool by Convert.ChangeType and stored in the fields, bypassing
        /// the setters. readAccessSpecified and writeAccessSpecified therefore stay false, and a
        /// fresh object writes neither access attribute.
        /// </summary>
        public TotalGoodMsgsRcvd() {
            this.m_readAccess =  ((bool)System.Convert.ChangeType("true", typeof(bool)));
            this.m_writeAccess =  ((bool)System.Convert.ChangeType("false", typeof(bool)));
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Namespace="x-schema:FDTDataTypesSchema.xml")]
        public string nodeId {
            get {
                return this.m_nodeId;
            }
            set {
				this.m_nodeId = value;
				this.nodeIdSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Namespace="x-schema:FDTDataTypesSchema.xml")]
        public bool readAccess {
            get {
                return this.m_readAccess;
            }
            // Any assignment raises the flag, even one that repeats the default true, so after
            // this setter runs readAccess is always written.
            set {
				this.m_readAccess = value;
				this.readAccessSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Namespace="x-schema:FDTDataTypesSchema.xml")]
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
        /// Only this attribute uses the FdtFFH1ManagementSchema namespace. The element therefore
        /// carries qualified attributes from two namespaces, and a reader must match both to fill
        /// every property.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute(Namespace="x-schema:FdtFFH1ManagementSchema.xml")]
        public uint totalGoodMsgsRcvd {
            get {
                return this.m_totalGoodMsgsRcvd;
            }
            set {
				this.m_totalGoodMsgsRcvd = value;
            }
        }
    }
    
    /// <summary>
    /// Follows the same layout as TotalGoodMsgsRcvd, with numOfPartialReceivedDlpdu as a uint. This
    /// class is also the type of DlmeBasicStatistics' NumOfPartialReceivedDlpdu child.
    /// </summary>
    public class NumOfPartialReceivedDlpdu : CommonServices.Xml.XmlSettingsBase {
        
        private string m_nodeId;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public	 bool nodeIdSpecified;
        
        private bool m_readAccess;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public	 bool readAccessSpecified;
        
        private bool m_writeAccess;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public	 bool writeAccessSpecified;
        
        private uint m_numOfPartialReceivedDlpdu;
        
        /// <summary>
        /// Uses the same defaults as the other leaf types: read true and write false, both
        /// unflagged, so neither is written until set.
        /// </summary>
        public NumOfPartialReceivedDlpdu() {
            this.m_readAccess =  ((bool)System.Convert.ChangeType("true", typeof(bool)));
            this.m_writeAccess =  ((bool)System.Convert.ChangeType("false", typeof(bool)));
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Namespace="x-schema:FDTDataTypesSchema.xml")]
        public string nodeId {
            get {
                return this.m_nodeId;
            }
            set {
				this.m_nodeId = value;
				this.nodeIdSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Namespace="x-schema:FDTDataTypesSchema.xml")]
        public bool readAccess {
            get {
                return this.m_readAccess;
            }
            set {
				this.m_readAccess = value;
				this.readAccessSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Namespace="x-schema:FDTDataTypesSchema.xml")]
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
        /// Always written, like the other unflagged values, so a count of 0 cannot be told apart
        /// from a value that was never assigned.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute(Namespace="x-schema:FdtFFH1ManagementSchema.xml")]
        public uint numOfPartialReceivedDlpdu {
            get {
                return this.m_numOfPartialReceivedDlpdu;
            }
            set {
				this.m_numOfPartialReceivedDlpdu = value;
            }
        }
	}
    
    /// <summary>
    /// Unlike the two counters above, the value here is a ushort, limited to 0 to 65535. A larger
    /// number in the XML fails deserialization. In code it needs an explicit cast, which wraps in
    /// unchecked context; for example, (ushort)65536 is 0.
    /// </summary>
    public class NumEndActivityBeforeEndData : CommonServices.Xml.XmlSettingsBase {
        
        private string m_nodeId;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public	 bool nodeIdSpecified;
        
        private bool m_readAccess;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public	 bool readAccessSpecified;
        
        private bool m_writeAccess;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public	 bool writeAccessSpecified;
        
        private ushort m_numEndActivityBeforeEndData;
        
        public NumEndActivityBeforeEndData() {
            this.m_readAccess =  ((bool)System.Convert.ChangeType("true", typeof(bool)));
            this.m_writeAccess =  ((bool)System.Convert.ChangeType("false", typeof(bool)));
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Namespace="x-schema:FDTDataTypesSchema.xml")]
        public string nodeId {
            get {
                return this.m_nodeId;
            }
            set {
				this.m_nodeId = value;
				this.nodeIdSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Namespace="x-schema:FDTDataTypesSchema.xml")]
        public bool readAccess {
            get {
                return this.m_readAccess;
            }
            set {
				this.m_readAccess = value;
				this.readAccessSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Namespace="x-schema:FDTDataTypesSchema.xml")]
        public bool writeAccess {
            get {
                return this.m_writeAccess;
            }
            set {
				this.m_writeAccess = value;
				this.writeAccessSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Namespace="x-schema:FdtFFH1ManagementSchema.xml")]
        public ushort numEndActivityBeforeEndData {
            get {
                return this.m_numEndActivityBeforeEndData;
            }
            set {
				this.m_numEndActivityBeforeEndData = value;
            }
        }
    }
    
    /// <summary>
    /// Holds frameControlOctetNminus1 as a ushort in the same leaf pattern, with every value stored
    /// as an attribute and no child content.
    /// </summary>
    public class FrameControlOctetNminus1 : CommonServices.Xml.XmlSettingsBase {
        
        private string m_nodeId;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public	 bool nodeIdSpecified;
        
        private bool m_readAccess;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public	 bool readAccessSpecified;
        
        private bool m_writeAccess;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public	 bool writeAccessSpecified;
        
        private ushort m_frameControlOctetNminus1;
        
        public FrameControlOctetNminus1() {
            this.m_readAccess =  ((bool)System.Convert.ChangeType("true", typeof(bool)));
            this.m_writeAccess =  ((bool)System.Convert.ChangeType("false", typeof(bool)));
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Namespace="x-schema:FDTDataTypesSchema.xml")]
        public string nodeId {
            get {
                return this.m_nodeId;
            }
            set {
				this.m_nodeId = value;
				this.nodeIdSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Namespace="x-schema:FDTDataTypesSchema.xml")]
        public bool readAccess {
            get {
                return this.m_readAccess;
            }
            // Calling a setter is the only way code raises readAccessSpecified. The reader raises
            // it when the XML carries the attribute.
            set {
                this.m_readAccess = value;
                this.readAccessSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Namespace="x-schema:FDTDataTypesSchema.xml")]
        public bool writeAccess {
            get {
                return this.m_writeAccess;
            }
            set {
                this.m_writeAccess = value;
                this.writeAccessSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Namespace="x-schema:FdtFFH1ManagementSchema.xml")]
        public ushort frameControlOctetNminus1 {
            get {
                return this.m_frameControlOctetNminus1;
            }
            set {
				this.m_frameControlOctetNminus1 = value;
            }
        }
    }
    
    /// <summary>
    /// Holds fmsActualMaxOutstandingServicesCalling as a ushort, range 0 to 65535, with the usual
    /// access defaults.
    /// </summary>
    public class FmsActualMaxOutstandingServicesCalling : CommonServices.Xml.XmlSettingsBase {
        
        private string m_nodeId;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public	 bool nodeIdSpecified;
        
        private bool m_readAccess;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public	 bool readAccessSpecified;
        
        private bool m_writeAccess;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public	 bool writeAccessSpecified;
        
        private ushort m_fmsActualMaxOutstandingServicesCalling;
        
        public FmsActualMaxOutstandingServicesCalling() {
            this.m_readAccess =  ((bool)System.Convert.ChangeType("true", typeof(bool)));
            this.m_writeAccess =  ((bool)System.Convert.ChangeType("false", typeof(bool)));
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Namespace="x-schema:FDTDataTypesSchema.xml")]
        public string nodeId {
            get {
                return this.m_nodeId;
            }
            set {
				this.m_nodeId = value;
				this.nodeIdSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Namespace="x-schema:FDTDataTypesSchema.xml")]
        public bool readAccess {
            get {
                return this.m_readAccess;
            }
            set {
				this.m_readAccess = value;
				this.readAccessSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Namespace="x-schema:FDTDataTypesSchema.xml")]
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
        /// Because this is a value type without a Specified flag, a missing attribute on reading
        /// and an explicit 0 both end up as 0.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute(Namespace="x-schema:FdtFFH1ManagementSchema.xml")]
        public ushort fmsActualMaxOutstandingServicesCalling {
            get {
                return this.m_fmsActualMaxOutstandingServicesCalling;
            }
            set {
				this.m_fmsActualMaxOutstandingServicesCalling = value;
            }
        }
    }
    
    /// <summary>
    /// Holds fasDllConfiguredRemoteAddr as a uint. It is stored and written as a plain decimal
    /// number, with no address formatting or checks in this class.
    /// </summary>
    public class FasDllConfiguredRemoteAddr : CommonServices.Xml.XmlSettingsBase {
        
        private string m_nodeId;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public	 bool nodeIdSpecified;
        
        private bool m_readAccess;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public	 bool readAccessSpecified;
        
        private bool m_writeAccess;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public	 bool writeAccessSpecified;
        
        private uint m_fasDllConfiguredRemoteAddr;
        
        public FasDllConfiguredRemoteAddr() {
            this.m_readAccess =  ((bool)System.Convert.ChangeType("true", typeof(bool)));
            this.m_writeAccess =  ((bool)System.Convert.ChangeType("false", typeof(bool)));
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Namespace="x-schema:FDTDataTypesSchema.xml")]
        public string nodeId {
            get {
                return this.m_nodeId;
            }
            set {
				this.m_nodeId = value;
				this.nodeIdSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Namespace="x-schema:FDTDataTypesSchema.xml")]
        public bool readAccess {
            get {
                return this.m_readAccess;
            }
            set {
				this.m_readAccess = value;
				this.readAccessSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Namespace="x-schema:FDTDataTypesSchema.xml")]
        public bool writeAccess {
            get {
                return this.m_writeAccess;
            }
            set {
				this.m_writeAccess = value;
				this.writeAccessSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Namespace="x-schema:FdtFFH1ManagementSchema.xml")]
        public uint fasDllConfiguredRemoteAddr {
            get {
                return this.m_fasDllConfiguredRemoteAddr;
            }
            set {
				this.m_fasDllConfiguredRemoteAddr = value;
            }
        }
    }
    
    /// <summary>
    /// Groups five counter elements under one nodeId. Each child is written only when its property
    /// is non-null, so with nothing set, none of the children or nodeId declared here appear.
    /// </summary>
    public class DlmeBasicStatistics : CommonServices.Xml.XmlSettingsBase {
        
        private NumOfDlpduTransmitted m_NumOfDlpduTransmitted;
        
        private NumOfGoodDlpduReceived m_NumOfGoodDlpduReceived;
        
        private NumOfPartialReceivedDlpdu m_NumOfPartialReceivedDlpdu;
        
        private NumOfFcsFailures m_NumOfFcsFailures;
        
        private NumOfNodeTimeOffsetDiscontinuousChanges m_NumOfNodeTimeOffsetDiscontinuousChanges;
        
        private string m_nodeId;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public	 bool nodeIdSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute("NumOfDlpduTransmitted", typeof(NumOfDlpduTransmitted), Namespace="x-schema:FdtFFH1ManagementSchema.xml")]
        public NumOfDlpduTransmitted NumOfDlpduTransmitted {
            get {
                return this.m_NumOfDlpduTransmitted;
            }
            set {
				this.m_NumOfDlpduTransmitted = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("NumOfGoodDlpduReceived", typeof(NumOfGoodDlpduReceived), Namespace="x-schema:FdtFFH1ManagementSchema.xml")]
        public NumOfGoodDlpduReceived NumOfGoodDlpduReceived {
            get {
                return this.m_NumOfGoodDlpduReceived;
            }
            set {
				this.m_NumOfGoodDlpduReceived = value;
            }
        }
        
        /// <summary>
        /// This child's type is the NumOfPartialReceivedDlpdu class above, so it carries its own
        /// nodeId and access attributes, separate from the group's.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("NumOfPartialReceivedDlpdu", typeof(NumOfPartialReceivedDlpdu), Namespace="x-schema:FdtFFH1ManagementSchema.xml")]
        public NumOfPartialReceivedDlpdu NumOfPartialReceivedDlpdu {
            get {
                return this.m_NumOfPartialReceivedDlpdu;
            }
            set {
				this.m_NumOfPartialReceivedDlpdu = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("NumOfFcsFailures", typeof(NumOfFcsFailures), Namespace="x-schema:FdtFFH1ManagementSchema.xml")]
        public NumOfFcsFailures NumOfFcsFailures {
            get {
                return this.m_NumOfFcsFailures;
            }
            set {
				this.m_NumOfFcsFailures = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("NumOfNodeTimeOffsetDiscontinuousChanges", typeof(NumOfNodeTimeOffsetDiscontinuousChanges), Namespace="x-schema:FdtFFH1ManagementSchema.xml")]
        public NumOfNodeTimeOffsetDiscontinuousChanges NumOfNodeTimeOffsetDiscontinuousChanges {
            get {
                return this.m_NumOfNodeTimeOffsetDiscontinuousChanges;
            }
            set {
				this.m_NumOfNodeTimeOffsetDiscontinuousChanges = value;
            }
        }
        
        /// <summary>
        /// The group's nodeId is independent of the nodeId on each counter child. Setting one
        /// neither copies into nor flags the others.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute(Namespace="x-schema:FDTDataTypesSchema.xml")]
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
}
