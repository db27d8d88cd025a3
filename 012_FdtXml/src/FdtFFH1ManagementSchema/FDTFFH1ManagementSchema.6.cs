/*
 * Maps part of the FF H1 management schema for XmlSerializer: two container types whose properties
 * each hold a separate child-element object, and four single-value types carried as attributes.
 * All six types carry an optional nodeId attribute in the shared data-types namespace. It is
 * emitted only while its Specified flag is set, and each nodeId setter raises that flag. The four
 * single-value types also carry readAccess and writeAccess flags, which default to true and false
 * and stay out of the XML until assigned. Their value attributes have no Specified flag and are
 * always written, as 0 when never set.
 */
using System.Xml.Serialization;

namespace Fdt.Xml.FdtFFH1ManagementSchema
{
    /// <summary>
    /// Groups nine child elements, each mapped to its own type in this namespace. A child left null
    /// is omitted when writing. A child absent from the input stays null after reading, so code
    /// that walks this entry must check each property before using it. nodeId is the only
    /// attribute.
    /// </summary>
    public class VcrDynamicEntry : CommonServices.Xml.XmlSettingsBase
    {
        private FmsState m_FmsState;
        private FmsActualMaxOutstandingServicesCalling m_FmsActualMaxOutstandingServicesCalling;
        private FmsActualMaxOutstandingServicesCalled m_FmsActualMaxOutstandingServicesCalled;
        private FmsOutstandingServicesCounterCalling m_FmsOutstandingServicesCounterCalling;
        private FmsOutstandingServicesCounterCalled m_FmsOutstandingServicesCounterCalled;
        private FasState m_FasState;
        private FasDllActualRemoteAddress m_FasDllActualRemoteAddress;
        private FasDllMaxSendingQueueDepth m_FasDllMaxSendingQueueDepth;
        private FasDllMaxReceivingQueueDepth m_FasDllMaxReceivingQueueDepth;
        private string m_nodeId;
        /// <summary>
        /// Presence flag for nodeId, kept out of the XML by XmlIgnore and consulted by
        /// XmlSerializer when writing.
        /// </summary>
        [XmlIgnore]
        public bool nodeIdSpecified;

        /// <summary>
        /// All nine elements are qualified with the FF H1 management namespace. An element of the
        /// same name in another namespace is not bound to these properties when reading.
        /// </summary>
        [XmlElement("FmsState", typeof(FmsState), Namespace = "x-schema:FdtFFH1ManagementSchema.xml")]
        public FmsState FmsState
        {
            get { return m_FmsState; }
            set { m_FmsState = value; }
        }

        [XmlElement("FmsActualMaxOutstandingServicesCalling", typeof(FmsActualMaxOutstandingServicesCalling), Namespace = "x-schema:FdtFFH1ManagementSchema.xml")]
        public FmsActualMaxOutstandingServicesCalling FmsActualMaxOutstandingServicesCalling
        {
            get { return m_FmsActualMaxOutstandingServicesCalling; }
            set { m_FmsActualMaxOutstandingServicesCalling = value; }
        }

        [XmlElement("FmsActualMaxOutstandingServicesCalled", typeof(FmsActualMaxOutstandingServicesCalled), Namespace = "x-schema:FdtFFH1ManagementSchema.xml")]
        public FmsActualMaxOutstandingServicesCalled FmsActualMaxOutstandingServicesCalled
        {
            get { return m_FmsActualMaxOutstandingServicesCalled; }
            set { m_FmsActualMaxOutstandingServicesCalled = value; }
        }

        [XmlElement("FmsOutstandingServicesCounterCalling", typeof(FmsOutstandingServicesCounterCalling), Namespace = "x-schema:FdtFFH1ManagementSchema.xml")]
        public FmsOutstandingServicesCounterCalling FmsOutstandingServicesCounterCalling
        {
            get { return m_FmsOutstandingServicesCounterCalling; }
            set { m_FmsOutstandingServicesCounterCalling = value; }
        }

        [XmlElement("FmsOutstandingServicesCounterCalled", typeof(FmsOutstandingServicesCounterCalled), Namespace = "x-schema:FdtFFH1ManagementSchema.xml")]
        public FmsOutstandingServicesCounterCalled FmsOutstandingServicesCounterCalled
        {
            get { return m_FmsOutstandingServicesCounterCalled; }
            set { m_FmsOutstandingServicesCounterCalled = value; }
        }

        [XmlElement("FasState", typeof(FasState), Namespace = "x-schema:FdtFFH1ManagementSchema.xml")]
        public FasState FasState
        {
            get { return m_FasState; }
            set { m_FasState = value; }
        }

        [XmlElement("FasDllActualRemoteAddress", typeof(FasDllActualRemoteAddress), Namespace = "x-schema:FdtFFH1ManagementSchema.xml")]
        public FasDllActualRemoteAddress FasDllActualRemoteAddress
        {
            get { return m_FasDllActualRemoteAddress; }
            set { m_FasDllActualRemoteAddress = value; }
        }

        [XmlElement("FasDllMaxSendingQueueDepth", typeof(FasDllMaxSendingQueueDepth), Namespace = "x-schema:FdtFFH1ManagementSchema.xml")]
        public FasDllMaxSendingQueueDepth FasDllMaxSendingQueueDepth
        {
            get { return m_FasDllMaxSendingQueueDepth; }
            set { m_FasDllMaxSendingQueueDepth = value; }
        }

        [XmlElement("FasDllMaxReceivingQueueDepth", typeof(FasDllMaxReceivingQueueDepth), Namespace = "x-schema:FdtFFH1ManagementSchema.xml")]
        public FasDllMaxReceivingQueueDepth FasDllMaxReceivingQueueDepth
        {
            get { return m_FasDllMaxReceivingQueueDepth; }
            set { m_FasDllMaxReceivingQueueDepth = value; }
        }

        [XmlAttribute("nodeId", Namespace = "x-schema:FDTDataTypesSchema.xml")]
        public string nodeId
        {
            get { return m_nodeId; }
            set
            {
                m_nodeId = value;
                // Raising the flag here is what makes an assigned nodeId appear in the output.
                // Assigning null also raises it.
                nodeIdSpecified = true;
            }
        }
    }

    /// <summary>
    /// A single uint period plus access flags and nodeId. A fresh instance writes only
    /// timeDistributionPeriod="0": nodeId, readAccess and writeAccess all stay unspecified, so
    /// their attributes are omitted.
    /// </summary>
    public class TimeDistributionPeriod : CommonServices.Xml.XmlSettingsBase
    {
        private string m_nodeId;
        [XmlIgnore]
        public bool nodeIdSpecified;
        /// <summary>
        /// Presence flags for the two access attributes. Each is raised only by its own setter, so
        /// the flags can differ from each other.
        /// </summary>
        [XmlIgnore]
        public bool readAccessSpecified;
        [XmlIgnore]
        public bool writeAccessSpecified;
        private uint m_timeDistributionPeriod;
        /// <summary>
        /// Defaults that stand when the attributes are absent. Reading a document without them
        /// leaves the period readable but not writable.
        /// </summary>
        private bool m_readAccess = true;
        private bool m_writeAccess = false;

        [XmlAttribute("nodeId", Namespace = "x-schema:FDTDataTypesSchema.xml")]
        public string nodeId
        {
            get { return m_nodeId; }
            set
            {
                m_nodeId = value;
                // Marks nodeId as present for output.
                nodeIdSpecified = true;
            }
        }

        [XmlAttribute("readAccess", Namespace = "x-schema:FDTDataTypesSchema.xml")]
        public bool readAccess
        {
            get { return m_readAccess; }
            set
            {
                m_readAccess = value;
                // Assigning true, the default, still raises the flag, so readAccess="true" is then
                // written explicitly.
                readAccessSpecified = true;
            }
        }

        [XmlAttribute("writeAccess", Namespace = "x-schema:FDTDataTypesSchema.xml")]
        public bool writeAccess
        {
            get { return m_writeAccess; }
            set
            {
                m_writeAccess = value;
                writeAccessSpecified = true;
            }
        }

        /// <summary>
        /// The period attribute is qualified with the management namespace, while the access flags
        /// use the data-types namespace. Being a uint, it holds 0 to 4294967295, and a negative or
        /// larger number in the XML makes deserialization throw.
        /// </summary>
        [XmlAttribute("timeDistributionPeriod", Namespace = "x-schema:FdtFFH1ManagementSchema.xml")]
        public uint timeDistributionPeriod
        {
            get { return m_timeDistributionPeriod; }
            set { m_timeDistributionPeriod = value; }
        }
    }

    /// <summary>
    /// Same layout as TimeDistributionPeriod, with the value held in a uint t2 attribute. Its
    /// access flags have the same defaults and the same write-only-when-assigned rule.
    /// </summary>
    public class T2 : CommonServices.Xml.XmlSettingsBase
    {
        private string m_nodeId;
        [XmlIgnore]
        public bool nodeIdSpecified;
        [XmlIgnore]
        public bool readAccessSpecified;
        [XmlIgnore]
        public bool writeAccessSpecified;
        /// <summary>
        /// Written on every serialization. It stays 0 until assigned or read from XML.
        /// </summary>
        private uint m_t2;
        private bool m_readAccess = true;
        private bool m_writeAccess = false;

        [XmlAttribute("nodeId", Namespace = "x-schema:FDTDataTypesSchema.xml")]
        public string nodeId
        {
            get { return m_nodeId; }
            set
            {
                m_nodeId = value;
                // Any assignment flags nodeId for output, including a value read back from XML.
                nodeIdSpecified = true;
            }
        }

        [XmlAttribute("readAccess", Namespace = "x-schema:FDTDataTypesSchema.xml")]
        public bool readAccess
        {
            get { return m_readAccess; }
            set
            {
                m_readAccess = value;
                readAccessSpecified = true;
            }
        }

        [XmlAttribute("writeAccess", Namespace = "x-schema:FDTDataTypesSchema.xml")]
        public bool writeAccess
        {
            get { return m_writeAccess; }
            set
            {
                m_writeAccess = value;
                // Assigning false raises the flag, so writeAccess="false" is written even though
                // it matches the default.
                writeAccessSpecified = true;
            }
        }

        [XmlAttribute("t2", Namespace = "x-schema:FdtFFH1ManagementSchema.xml")]
        public uint t2
        {
            get { return m_t2; }
            set { m_t2 = value; }
        }
    }

    /// <summary>
    /// Same layout again, but the value is a ushort maxInterChanSignalSkew. It holds 0 to 65535,
    /// and a larger number in the XML fails to parse on reading.
    /// </summary>
    public class MaxInterChanSignalSkew : CommonServices.Xml.XmlSettingsBase
    {
        private string m_nodeId;
        [XmlIgnore]
        public bool nodeIdSpecified;
        [XmlIgnore]
        public bool readAccessSpecified;
        [XmlIgnore]
        public bool writeAccessSpecified;
        /// <summary>
        /// The number is carried exactly as read or assigned. This type performs no unit or range
        /// handling beyond the ushort limits.
        /// </summary>
        private ushort m_maxInterChanSignalSkew;
        private bool m_readAccess = true;
        private bool m_writeAccess = false;

        [XmlAttribute("nodeId", Namespace = "x-schema:FDTDataTypesSchema.xml")]
        public string nodeId
        {
            get { return m_nodeId; }
            set
            {
                m_nodeId = value;
                nodeIdSpecified = true;
            }
        }

        [XmlAttribute("readAccess", Namespace = "x-schema:FDTDataTypesSchema.xml")]
        public bool readAccess
        {
            get { return m_readAccess; }
            set
            {
                m_readAccess = value;
                // Raises the read flag so an explicit readAccess attribute is emitted.
                readAccessSpecified = true;
            }
        }

        [XmlAttribute("writeAccess", Namespace = "x-schema:FDTDataTypesSchema.xml")]
        public bool writeAccess
        {
            get { return m_writeAccess; }
            set
            {
                m_writeAccess = value;
                // Raises the write flag so the writeAccess attribute, true or false, is emitted.
                writeAccessSpecified = true;
            }
        }

        [XmlAttribute("maxInterChanSignalSkew", Namespace = "x-schema:FdtFFH1ManagementSchema.xml")]
        public ushort maxInterChanSignalSkew
        {
            get { return m_maxInterChanSignalSkew; }
            set { m_maxInterChanSignalSkew = value; }
        }
    }

    /// <summary>
    /// Same layout, with a ushort loopBackMode value. The number is stored as is, with no mapping
    /// to named modes in this type.
    /// </summary>
    public class LoopBackMode : CommonServices.Xml.XmlSettingsBase
    {
        private string m_nodeId;
        [XmlIgnore]
        public bool nodeIdSpecified;
        [XmlIgnore]
        public bool readAccessSpecified;
        [XmlIgnore]
        public bool writeAccessSpecified;
        private ushort m_loopBackMode;
        private bool m_readAccess = true;
        private bool m_writeAccess = false;

        [XmlAttribute("nodeId", Namespace = "x-schema:FDTDataTypesSchema.xml")]
        public string nodeId
        {
            get { return m_nodeId; }
            set
            {
                m_nodeId = value;
                // Marks nodeId as present for the serializer.
                nodeIdSpecified = true;
            }
        }

        [XmlAttribute("readAccess", Namespace = "x-schema:FDTDataTypesSchema.xml")]
        public bool readAccess
        {
            get { return m_readAccess; }
            set
            {
                m_readAccess = value;
                readAccessSpecified = true;
            }
        }

        [XmlAttribute("writeAccess", Namespace = "x-schema:FDTDataTypesSchema.xml")]
        public bool writeAccess
        {
            get { return m_writeAccess; }
            set
            {
                m_writeAccess = value;
                writeAccessSpecified = true;
            }
        }

        /// <summary>
        /// Always written. With no assignment, the output carries loopBackMode="0".
        /// </summary>
        [XmlAttribute("loopBackMode", Namespace = "x-schema:FdtFFH1ManagementSchema.xml")]
        public ushort loopBackMode
        {
            get { return m_loopBackMode; }
            set { m_loopBackMode = value; }
        }
    }

    /// <summary>
    /// Groups eight child elements, each its own type in this namespace, plus nodeId. As with the
    /// other container type, null children are omitted on writing and absent ones stay null after
    /// reading. This type keeps no link between the counts it holds; any consistency between them
    /// is left to whoever fills it in.
    /// </summary>
    public class ListCharacteristics : CommonServices.Xml.XmlSettingsBase
    {
        private Version m_Version;
        private MaxEntries m_MaxEntries;
        private NumPermanentEntries m_NumPermanentEntries;
        private NumCurrentlyConfigured m_NumCurrentlyConfigured;
        private FirstUnconfiguredEntry m_FirstUnconfiguredEntry;
        private DynamicsSupportedFlag m_DynamicsSupportedFlag;
        private StatisticsSupported m_StatisticsSupported;
        private NumOfStatisticsEntries m_NumOfStatisticsEntries;
        private string m_nodeId;
        [XmlIgnore]
        public bool nodeIdSpecified;

        [XmlElement("Version", typeof(Version), Namespace = "x-schema:FdtFFH1ManagementSchema.xml")]
        public Version Version
        {
            get { return m_Version; }
            set { m_Version = value; }
        }

        [XmlElement("MaxEntries", typeof(MaxEntries), Namespace = "x-schema:FdtFFH1ManagementSchema.xml")]
        public MaxEntries MaxEntries
        {
            get { return m_MaxEntries; }
            set { m_MaxEntries = value; }
        }

        [XmlElement("NumPermanentEntries", typeof(NumPermanentEntries), Namespace = "x-schema:FdtFFH1ManagementSchema.xml")]
        public NumPermanentEntries NumPermanentEntries
        {
            get { return m_NumPermanentEntries; }
            set { m_NumPermanentEntries = value; }
        }

        [XmlElement("NumCurrentlyConfigured", typeof(NumCurrentlyConfigured), Namespace = "x-schema:FdtFFH1ManagementSchema.xml")]
        public NumCurrentlyConfigured NumCurrentlyConfigured
        {
            get { return m_NumCurrentlyConfigured; }
            set { m_NumCurrentlyConfigured = value; }
        }

        [XmlElement("FirstUnconfiguredEntry", typeof(FirstUnconfiguredEntry), Namespace = "x-schema:FdtFFH1ManagementSchema.xml")]
        public FirstUnconfiguredEntry FirstUnconfiguredEntry
        {
            get { return m_FirstUnconfiguredEntry; }
            set { m_FirstUnconfiguredEntry = value; }
        }

        [XmlElement("DynamicsSupportedFlag", typeof(DynamicsSupportedFlag), Namespace = "x-schema:FdtFFH1ManagementSchema.xml")]
        public DynamicsSupportedFlag DynamicsSupportedFlag
        {
            get { return m_DynamicsSupportedFlag; }
            set { m_DynamicsSupportedFlag = value; }
        }

        [XmlElement("StatisticsSupported", typeof(StatisticsSupported), Namespace = "x-schema:FdtFFH1ManagementSchema.xml")]
        public StatisticsSupported StatisticsSupported
        {
            get { return m_StatisticsSupported; }
            set { m_StatisticsSupported = value; }
        }

        [XmlElement("NumOfStatisticsEntries", typeof(NumOfStatisticsEntries), Namespace = "x-schema:FdtFFH1ManagementSchema.xml")]
        public NumOfStatisticsEntries NumOfStatisticsEntries
        {
            get { return m_NumOfStatisticsEntries; }
            set { m_NumOfStatisticsEntries = value; }
        }

        [XmlAttribute("nodeId", Namespace = "x-schema:FDTDataTypesSchema.xml")]
        public string nodeId
        {
            get { return m_nodeId; }
            set
            {
                m_nodeId = value;
                // Any assignment here, including null, makes the serializer treat nodeId as
                // present.
                nodeIdSpecified = true;
            }
        }
    }
}
