/*
 * XmlSerializer classes for FF H1 management data: a VFD record holding SMIB and NMIB child
 * elements plus link and node ids, and five single-value records, each holding one ushort with
 * readAccess and writeAccess flags. In the five records the value attribute has no Specified flag
 * and is always written, while nodeId, readAccess and writeAccess appear only after their setters
 * run. A fresh record therefore writes just its value, for example fasReasonLastAborted="0".
 * Reading a document that lacks the access attributes leaves readAccess true and writeAccess
 * false.
 */
namespace Fdt.Xml.FdtFFH1ManagementSchema {
    public class H1NmaVfd : CommonServices.Xml.XmlSettingsBase {
        /// <summary>
        /// SMIB and NMIB are child elements in the H1 management namespace and are left out while
        /// null.
        /// </summary>
        private SMIB m_SMIB;
        private NMIB m_NMIB;
        private string m_nodeId;
        [System.Xml.Serialization.XmlIgnore()]
        public bool nodeIdSpecified;
        /// <summary>
        /// linkId is optional: assigning 0 writes linkId="0" because the setter raises
        /// linkIdSpecified, while a link id that was never set is left out.
        /// </summary>
        private ushort m_linkId;
        [System.Xml.Serialization.XmlIgnore()]
        public bool linkIdSpecified;
        /// <summary>
        /// Backs a second attribute also named nodeId, qualified by the FF data-types namespace
        /// rather than the FDT data-types one; the differing namespaces keep the two names
        /// distinct, so one element can carry both a string nodeId and a numeric nodeId, each with
        /// its own flag.
        /// </summary>
        private ushort m_fftypes_nodeId;
        [System.Xml.Serialization.XmlIgnore()]
        public bool fftypes_nodeIdSpecified;
        public H1NmaVfd() {
        }
        [System.Xml.Serialization.XmlElement("SMIB", typeof(SMIB), Namespace="x-schema:FdtFFH1ManagementSchema.xml")]
        public SMIB SMIB {
            get {
                return this.m_SMIB;
            }
            set {
                this.m_SMIB = value;
            }
        }
        [System.Xml.Serialization.XmlElement("NMIB", typeof(NMIB), Namespace="x-schema:FdtFFH1ManagementSchema.xml")]
        public NMIB NMIB {
            get {
                return this.m_NMIB;
            }
            set {
                this.m_NMIB = value;
            }
        }
        [System.Xml.Serialization.XmlAttribute("nodeId", Namespace="x-schema:FDTDataTypesSchema.xml")]
        public string nodeId {
            get {
                return this.m_nodeId;
            }
            set {
                this.m_nodeId = value;
                this.nodeIdSpecified = true;
            }
        }
        [System.Xml.Serialization.XmlAttribute("linkId", Namespace="x-schema:FdtFFDataTypesSchema.xml")]
        public ushort linkId {
            get {
                return this.m_linkId;
            }
            set {
                this.m_linkId = value;
                this.linkIdSpecified = true;
            }
        }
        /// <summary>
        /// The attribute name and namespace here, not the property name, decide which nodeId binds
        /// to this property; giving it the FDT data-types namespace would put two members on the
        /// same attribute name, which the serializer rejects.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("nodeId", Namespace="x-schema:FdtFFDataTypesSchema.xml")]
        public ushort fftypes_nodeId {
            get {
                return this.m_fftypes_nodeId;
            }
            set {
                this.m_fftypes_nodeId = value;
                this.fftypes_nodeIdSpecified = true;
            }
        }
    }
    
    public class FasReasonLastAborted : CommonServices.Xml.XmlSettingsBase {
        private string m_nodeId;
        [System.Xml.Serialization.XmlIgnore()]
        public bool nodeIdSpecified;
        [System.Xml.Serialization.XmlIgnore()]
        public bool readAccessSpecified;
        [System.Xml.Serialization.XmlIgnore()]
        public bool writeAccessSpecified;
        /// <summary>
        /// Holds a value from 0 to 65535; with no flag, it is written on every serialization.
        /// </summary>
        private ushort m_fasReasonLastAborted;
        /// <summary>
        /// ChangeType turns the literal into true, but readAccessSpecified stays false, so this
        /// default is not written until the property is assigned; on read it survives when the
        /// attribute is absent.
        /// </summary>
        private bool m_readAccess = ((bool)(System.Convert.ChangeType("true", typeof(bool))));
        private bool m_writeAccess = ((bool)(System.Convert.ChangeType("false", typeof(bool))));
        public FasReasonLastAborted() {
        }
        [System.Xml.Serialization.XmlAttribute("nodeId", Namespace="x-schema:FDTDataTypesSchema.xml")]
        public string nodeId {
            get {
                return this.m_nodeId;
            }
            set {
                this.m_nodeId = value;
                this.nodeIdSpecified = true;
            }
        }
        [System.Xml.Serialization.XmlAttribute("readAccess", Namespace="x-schema:FDTDataTypesSchema.xml")]
        public bool readAccess {
            get {
                return this.m_readAccess;
            }
            // Raising the flag here means that even assigning the default true again writes
            // readAccess="true".
            set {
                this.m_readAccess = value;
                this.readAccessSpecified = true;
            }
        }
        [System.Xml.Serialization.XmlAttribute("writeAccess", Namespace="x-schema:FDTDataTypesSchema.xml")]
        public bool writeAccess {
            get {
                return this.m_writeAccess;
            }
            set {
                this.m_writeAccess = value;
                this.writeAccessSpecified = true;
            }
        }
        [System.Xml.Serialization.XmlAttribute("fasReasonLastAborted", Namespace="x-schema:FdtFFH1ManagementSchema.xml")]
        public ushort fasReasonLastAborted {
            get {
                return this.m_fasReasonLastAborted;
            }
            set {
                this.m_fasReasonLastAborted = value;
            }
        }
    }
    
    public class FasDllMaxConfirmDelayOnData : CommonServices.Xml.XmlSettingsBase {
        private string m_nodeId;
        [System.Xml.Serialization.XmlIgnore()]
        public bool nodeIdSpecified;
        [System.Xml.Serialization.XmlIgnore()]
        public bool readAccessSpecified;
        [System.Xml.Serialization.XmlIgnore()]
        public bool writeAccessSpecified;
        /// <summary>
        /// As in FasReasonLastAborted, this unflagged ushort is always written, while the access
        /// defaults below are written only after assignment.
        /// </summary>
        private ushort m_fasDllMaxConfirmDelayOnData;
        /// <summary>
        /// Defaults to true through ChangeType; the XML shows it only once readAccessSpecified is
        /// raised.
        /// </summary>
        private bool m_readAccess = ((bool)(System.Convert.ChangeType("true", typeof(bool))));
        private bool m_writeAccess = ((bool)(System.Convert.ChangeType("false", typeof(bool))));
        public FasDllMaxConfirmDelayOnData() {
        }
        [System.Xml.Serialization.XmlAttribute("nodeId", Namespace="x-schema:FDTDataTypesSchema.xml")]
        public string nodeId {
            get {
                return this.m_nodeId;
            }
            set {
                this.m_nodeId = value;
                this.nodeIdSpecified = true;
            }
        }
        [System.Xml.Serialization.XmlAttribute("readAccess", Namespace="x-schema:FDTDataTypesSchema.xml")]
        public bool readAccess {
            get {
                return this.m_readAccess;
            }
            set {
                this.m_readAccess = value;
                this.readAccessSpecified = true;
            }
        }
        [System.Xml.Serialization.XmlAttribute("writeAccess", Namespace="x-schema:FDTDataTypesSchema.xml")]
        public bool writeAccess {
            get {
                return this.m_writeAccess;
            }
            set {
                this.m_writeAccess = value;
                this.writeAccessSpecified = true;
            }
        }
        [System.Xml.Serialization.XmlAttribute("fasDllMaxConfirmDelayOnData", Namespace="x-schema:FdtFFH1ManagementSchema.xml")]
        public ushort fasDllMaxConfirmDelayOnData {
            get {
                return this.m_fasDllMaxConfirmDelayOnData;
            }
            set {
                this.m_fasDllMaxConfirmDelayOnData = value;
            }
        }
    }
    
    public class DlOperatFunctionalClass : CommonServices.Xml.XmlSettingsBase {
        private string m_nodeId;
        [System.Xml.Serialization.XmlIgnore()]
        public bool nodeIdSpecified;
        [System.Xml.Serialization.XmlIgnore()]
        public bool readAccessSpecified;
        [System.Xml.Serialization.XmlIgnore()]
        public bool writeAccessSpecified;
        /// <summary>
        /// This unflagged ushort is always written, so an untouched instance writes
        /// dlOperatFunctionalClass="0".
        /// </summary>
        private ushort m_dlOperatFunctionalClass;
        private bool m_readAccess = ((bool)(System.Convert.ChangeType("true", typeof(bool))));
        private bool m_writeAccess = ((bool)(System.Convert.ChangeType("false", typeof(bool))));
        public DlOperatFunctionalClass() {
        }
        [System.Xml.Serialization.XmlAttribute("nodeId", Namespace="x-schema:FDTDataTypesSchema.xml")]
        public string nodeId {
            get {
                return this.m_nodeId;
            }
            set {
                this.m_nodeId = value;
                this.nodeIdSpecified = true;
            }
        }
        [System.Xml.Serialization.XmlAttribute("readAccess", Namespace="x-schema:FDTDataTypesSchema.xml")]
        public bool readAccess {
            get {
                return this.m_readAccess;
            }
            set {
                this.m_readAccess = value;
                this.readAccessSpecified = true;
            }
        }
        [System.Xml.Serialization.XmlAttribute("writeAccess", Namespace="x-schema:FDTDataTypesSchema.xml")]
        public bool writeAccess {
            get {
                return this.m_writeAccess;
            }
            set {
                // Assigning false still raises writeAccessSpecified, so writeAccess="false" then
                // appears in the XML even though it equals the default.
                this.m_writeAccess = value;
                this.writeAccessSpecified = true;
            }
        }
        [System.Xml.Serialization.XmlAttribute("dlOperatFunctionalClass", Namespace="x-schema:FdtFFH1ManagementSchema.xml")]
        public ushort dlOperatFunctionalClass {
            get {
                return this.m_dlOperatFunctionalClass;
            }
            set {
                this.m_dlOperatFunctionalClass = value;
            }
        }
    }
    
    public class ChannelStatisticsSupported : CommonServices.Xml.XmlSettingsBase {
        private string m_nodeId;
        [System.Xml.Serialization.XmlIgnore()]
        public bool nodeIdSpecified;
        [System.Xml.Serialization.XmlIgnore()]
        public bool readAccessSpecified;
        [System.Xml.Serialization.XmlIgnore()]
        public bool writeAccessSpecified;
        /// <summary>
        /// This value is always written; only nodeId, readAccess and writeAccess depend on their
        /// Specified flags.
        /// </summary>
        private ushort m_channelStatisticsSupported;
        private bool m_readAccess = ((bool)(System.Convert.ChangeType("true", typeof(bool))));
        private bool m_writeAccess = ((bool)(System.Convert.ChangeType("false", typeof(bool))));
        public ChannelStatisticsSupported() {
        }
        [System.Xml.Serialization.XmlAttribute("nodeId", Namespace="x-schema:FDTDataTypesSchema.xml")]
        public string nodeId {
            get {
                return this.m_nodeId;
            }
            set {
                this.m_nodeId = value;
                this.nodeIdSpecified = true;
            }
        }
        [System.Xml.Serialization.XmlAttribute("readAccess", Namespace="x-schema:FDTDataTypesSchema.xml")]
        public bool readAccess {
            get {
                return this.m_readAccess;
            }
            set {
                this.m_readAccess = value;
                this.readAccessSpecified = true;
            }
        }
        [System.Xml.Serialization.XmlAttribute("writeAccess", Namespace="x-schema:FDTDataTypesSchema.xml")]
        public bool writeAccess {
            get {
                return this.m_writeAccess;
            }
            set {
                this.m_writeAccess = value;
                this.writeAccessSpecified = true;
            }
        }
        [System.Xml.Serialization.XmlAttribute("channelStatisticsSupported", Namespace="x-schema:FdtFFH1ManagementSchema.xml")]
        public ushort channelStatisticsSupported {
            get {
                return this.m_channelStatisticsSupported;
            }
            set {
                this.m_channelStatisticsSupported = value;
            }
        }
    }
    
    public class AgentFunctionsSupported : CommonServices.Xml.XmlSettingsBase {
        private string m_nodeId;
        [System.Xml.Serialization.XmlIgnore()]
        public bool nodeIdSpecified;
        [System.Xml.Serialization.XmlIgnore()]
        public bool readAccessSpecified;
        [System.Xml.Serialization.XmlIgnore()]
        public bool writeAccessSpecified;
        /// <summary>
        /// This unflagged ushort, from 0 to 65535, is written on every serialization.
        /// </summary>
        private ushort m_agentFunctionsSupported;
        private bool m_readAccess = ((bool)(System.Convert.ChangeType("true", typeof(bool))));
        private bool m_writeAccess = ((bool)(System.Convert.ChangeType("false", typeof(bool))));
        public AgentFunctionsSupported() {
        }
        [System.Xml.Serialization.XmlAttribute("nodeId", Namespace="x-schema:FDTDataTypesSchema.xml")]
        public string nodeId {
            get {
                return this.m_nodeId;
            }
            set {
                this.m_nodeId = value;
                this.nodeIdSpecified = true;
            }
        }
        [System.Xml.Serialization.XmlAttribute("readAccess", Namespace="x-schema:FDTDataTypesSchema.xml")]
        public bool readAccess {
            get {
                return this.m_readAccess;
            }
            set {
                this.m_readAccess = value;
                this.readAccessSpecified = true;
            }
        }
        [System.Xml.Serialization.XmlAttribute("writeAccess", Namespace="x-schema:FDTDataTypesSchema.xml")]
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
        /// The value attribute is qualified by the H1 management namespace, while the access and
        /// nodeId attributes use the FDT data-types namespace.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("agentFunctionsSupported", Namespace="x-schema:FdtFFH1ManagementSchema.xml")]
        public ushort agentFunctionsSupported {
            get {
                return this.m_agentFunctionsSupported;
            }
            set {
                this.m_agentFunctionsSupported = value;
            }
        }
    }
}
