/*
 * Groups the statistics of one VCR entry into XML: each counter or status is a separate typed
 * child element, and nodeId is the only attribute. Every child is optional in practice, because a
 * null child is simply not written; nodeId is written only after its setter raises
 * nodeIdSpecified. XmlSerializer writes the children in the order their properties are declared,
 * so that order determines the layout of the output.
 */
#pragma warning disable 1591

namespace Fdt.Xml.FdtFFH1ManagementSchema {

    public class VcrStatisticsEntry : CommonServices.Xml.XmlSettingsBase {
        /// <summary>
        /// All nine child fields start null, so a freshly built entry writes no child elements
        /// until each one is assigned.
        /// </summary>
        private VcrStaticEntryOdIndex m_VcrStaticEntryOdIndex;

        private ClearVcrStatistics m_ClearVcrStatistics;

        private FasNumOfAbortsCtr m_FasNumOfAbortsCtr;

        private FasLocallyGeneratedLastAborted m_FasLocallyGeneratedLastAborted;

        private FasReasonLastAborted m_FasReasonLastAborted;

        private DllNumOfDtPdusSent m_DllNumOfDtPdusSent;

        private DllNumOfDtPdusReceived m_DllNumOfDtPdusReceived;

        private DllNumOfDlDataTransferTimeoutFailures m_DllNumOfDlDataTransferTimeoutFailures;

        private DllNumOfRcvrQuFullDlDataFailures m_DllNumOfRcvrQuFullDlDataFailures;

        private string m_nodeId;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool nodeIdSpecified;
        /// <summary>
        /// Nothing is allocated here, so callers must create each child object before setting
        /// values on it.
        /// </summary>
        public VcrStatisticsEntry() {
        }

        /// <summary>
        /// The first property declared, so VcrStaticEntryOdIndex is written first; moving
        /// properties within the class reorders the elements in the output.
        /// </summary>
        [System.Xml.Serialization.XmlElement("VcrStaticEntryOdIndex", typeof(VcrStaticEntryOdIndex), Namespace="x-schema:FdtFFH1ManagementSchema.xml")]
        public VcrStaticEntryOdIndex VcrStaticEntryOdIndex {
            get {
                return m_VcrStaticEntryOdIndex;
            }
            set {
                m_VcrStaticEntryOdIndex = value;
            }
        }

        /// <summary>
        /// ClearVcrStatistics is a child element like the others; this class only stores it and
        /// attaches no clearing behaviour to it.
        /// </summary>
        [System.Xml.Serialization.XmlElement("ClearVcrStatistics", typeof(ClearVcrStatistics), Namespace="x-schema:FdtFFH1ManagementSchema.xml")]
        public ClearVcrStatistics ClearVcrStatistics {
            get {
                return m_ClearVcrStatistics;
            }
            set {
                m_ClearVcrStatistics = value;
            }
        }

        /// <summary>
        /// The three Fas* properties are written together after ClearVcrStatistics and before the
        /// Dll* counters.
        /// </summary>
        [System.Xml.Serialization.XmlElement("FasNumOfAbortsCtr", typeof(FasNumOfAbortsCtr), Namespace="x-schema:FdtFFH1ManagementSchema.xml")]
        public FasNumOfAbortsCtr FasNumOfAbortsCtr {
            get {
                return m_FasNumOfAbortsCtr;
            }
            set {
                m_FasNumOfAbortsCtr = value;
            }
        }

        [System.Xml.Serialization.XmlElement("FasLocallyGeneratedLastAborted", typeof(FasLocallyGeneratedLastAborted), Namespace="x-schema:FdtFFH1ManagementSchema.xml")]
        public FasLocallyGeneratedLastAborted FasLocallyGeneratedLastAborted {
            get {
                return m_FasLocallyGeneratedLastAborted;
            }
            set {
                m_FasLocallyGeneratedLastAborted = value;
            }
        }

        [System.Xml.Serialization.XmlElement("FasReasonLastAborted", typeof(FasReasonLastAborted), Namespace="x-schema:FdtFFH1ManagementSchema.xml")]
        public FasReasonLastAborted FasReasonLastAborted {
            get {
                return m_FasReasonLastAborted;
            }
            set {
                m_FasReasonLastAborted = value;
            }
        }

        /// <summary>
        /// The four Dll* properties come last among the child elements. All of them use the
        /// FdtFFH1ManagementSchema namespace.
        /// </summary>
        [System.Xml.Serialization.XmlElement("DllNumOfDtPdusSent", typeof(DllNumOfDtPdusSent), Namespace="x-schema:FdtFFH1ManagementSchema.xml")]
        public DllNumOfDtPdusSent DllNumOfDtPdusSent {
            get {
                return m_DllNumOfDtPdusSent;
            }
            set {
                m_DllNumOfDtPdusSent = value;
            }
        }

        [System.Xml.Serialization.XmlElement("DllNumOfDtPdusReceived", typeof(DllNumOfDtPdusReceived), Namespace="x-schema:FdtFFH1ManagementSchema.xml")]
        public DllNumOfDtPdusReceived DllNumOfDtPdusReceived {
            get {
                return m_DllNumOfDtPdusReceived;
            }
            set {
                m_DllNumOfDtPdusReceived = value;
            }
        }

        [System.Xml.Serialization.XmlElement("DllNumOfDlDataTransferTimeoutFailures", typeof(DllNumOfDlDataTransferTimeoutFailures), Namespace="x-schema:FdtFFH1ManagementSchema.xml")]
        public DllNumOfDlDataTransferTimeoutFailures DllNumOfDlDataTransferTimeoutFailures {
            get {
                return m_DllNumOfDlDataTransferTimeoutFailures;
            }
            set {
                m_DllNumOfDlDataTransferTimeoutFailures = value;
            }
        }

        [System.Xml.Serialization.XmlElement("DllNumOfRcvrQuFullDlDataFailures", typeof(DllNumOfRcvrQuFullDlDataFailures), Namespace="x-schema:FdtFFH1ManagementSchema.xml")]
        public DllNumOfRcvrQuFullDlDataFailures DllNumOfRcvrQuFullDlDataFailures {
            get {
                return m_DllNumOfRcvrQuFullDlDataFailures;
            }
            set {
                m_DllNumOfRcvrQuFullDlDataFailures = value;
            }
        }

        /// <summary>
        /// The only attribute on the entry; it uses FDTDataTypesSchema, unlike the child elements.
        /// </summary>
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
    }
}

#pragma warning restore 1591
