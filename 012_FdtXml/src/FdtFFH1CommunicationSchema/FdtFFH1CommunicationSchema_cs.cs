/*
 * Defines XML shapes for three H1 communication messages. A SmStandardResponse pairs the service
 * it answers, smServiceID, with a reasonCode. A ConnectRequest holds only an optional nodeId, and
 * an Abort holds only a communication reference. Both enums map each member to identical XML text,
 * so attribute values in a document are exactly the member names. reasonCode and smServiceID have
 * no Specified flag and are always written, defaulting to their zero members, success and
 * SmSetPDTag.
 */
namespace Fdt.Xml.FdtFFH1CommunicationSchema
{
    using System.Xml.Serialization;
    using CommonServices.Xml;
    public class SmStandardResponse : XmlSettingsBase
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

        /// <summary>
        /// An unassigned reasonCode serializes as "success", because success is the enum's first
        /// member and so its zero value; a failure must be assigned explicitly.
        /// </summary>
        [XmlAttribute("reasonCode", Namespace = "x-schema:FdtFFH1CommunicationSchema.xml")]
        public reasonCodeEnum reasonCode
        {
            get
            {
                return this.m_reasonCode;
            }
            set
            {
                this.m_reasonCode = value;
            }
        }
        private reasonCodeEnum m_reasonCode;

        /// <summary>
        /// smServiceID uses the FdtFF data types namespace while reasonCode uses the H1
        /// communication namespace, so the two enum attributes are qualified differently.
        /// </summary>
        [XmlAttribute("smServiceID", Namespace = "x-schema:FdtFFDataTypesSchema.xml")]
        public smServiceIDEnum smServiceID
        {
            get
            {
                return this.m_smServiceID;
            }
            set
            {
                this.m_smServiceID = value;
            }
        }
        private smServiceIDEnum m_smServiceID;

        /// <summary>
        /// Member order fixes the integer behind each name: success is 0, serviceNotSupported is 1,
        /// and so on. This matters only if the value is cast to or from an int; the XML itself
        /// carries the text names.
        /// </summary>
        public enum reasonCodeEnum
        {

            [XmlEnumAttribute("success")]
            success,

            [XmlEnumAttribute("serviceNotSupported")]
            serviceNotSupported,

            [XmlEnumAttribute("invalidParameter")]
            invalidParameter,

            [XmlEnumAttribute("errorDLLInsufficientResources")]
            errorDLLInsufficientResources,

            [XmlEnumAttribute("errorDLLSendingQueueFull")]
            errorDLLSendingQueueFull,

            [XmlEnumAttribute("errorDLLErrorTimeOutBeforeTransmission")]
            errorDLLErrorTimeOutBeforeTransmission,

            [XmlEnumAttribute("errorDLLReasonUnspecified")]
            errorDLLReasonUnspecified,

            [XmlEnumAttribute("deviceFailedRespondSetPDTag")]
            deviceFailedRespondSetPDTag,

            [XmlEnumAttribute("deviceFailedRespondWhoHasPDTag")]
            deviceFailedRespondWhoHasPDTag,

            [XmlEnumAttribute("deviceFailedRespondSetAddress")]
            deviceFailedRespondSetAddress,

            [XmlEnumAttribute("deviceFailedRespondIdentify")]
            deviceFailedRespondIdentify,

            [XmlEnumAttribute("deviceFailedRespondEnableSMOp")]
            deviceFailedRespondEnableSMOp,

            [XmlEnumAttribute("deviceFailedRespondClearAddress")]
            deviceFailedRespondClearAddress,

            /// <summary>
            /// The serializer matches enum text letter for letter and by case, so a document must
            /// carry exactly the string given here for the value to parse.
            /// </summary>
            [XmlEnumAttribute("mutipleResponsefromWhoHasPDTag")]
            mutipleResponsefromWhoHasPDTag,

            [XmlEnumAttribute("nonMatchingPDTagfromWhoHasPDTag")]
            nonMatchingPDTagfromWhoHasPDTag,

            [XmlEnumAttribute("nonMatchingPDTagfromIdentify")]
            nonMatchingPDTagfromIdentify,

            [XmlEnumAttribute("nonMatchingdevIDfromIdentify")]
            nonMatchingdevIDfromIdentify,

            [XmlEnumAttribute("remoteErrorInvalidState")]
            remoteErrorInvalidState,

            [XmlEnumAttribute("remoteErrorPDTagMatch")]
            remoteErrorPDTagMatch,

            [XmlEnumAttribute("remoteErrordevIDMatch")]
            remoteErrordevIDMatch,

            [XmlEnumAttribute("remoteErrorSMIBWriteFailed")]
            remoteErrorSMIBWriteFailed,

            [XmlEnumAttribute("remoteErrorStartingSMOperational")]
            remoteErrorStartingSMOperational,
        }

        /// <summary>
        /// Seven services; an attribute value not in this list, including one that differs only in
        /// case, throws during deserialization.
        /// </summary>
        public enum smServiceIDEnum
        {

            [XmlEnumAttribute("SmSetPDTag")]
            SmSetPDTag,

            [XmlEnumAttribute("SmSetAddress")]
            SmSetAddress,

            [XmlEnumAttribute("SmClearAddress")]
            SmClearAddress,

            [XmlEnumAttribute("SmIdentify")]
            SmIdentify,

            [XmlEnumAttribute("SmFindTagQuery")]
            SmFindTagQuery,

            [XmlEnumAttribute("SmClearAssignmentInfo")]
            SmClearAssignmentInfo,

            [XmlEnumAttribute("SmSetAssignmentInfo")]
            SmSetAssignmentInfo,
        }
    }

    /// <summary>
    /// Carries nothing of its own besides an optional nodeId, so an unassigned instance serializes
    /// with no attributes from this class.
    /// </summary>
    public class ConnectRequest : XmlSettingsBase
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
    }

    /// <summary>
    /// communicationReference has no Specified flag, so it is written whenever the string is
    /// non-null.
    /// </summary>
    public class Abort : XmlSettingsBase
    {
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
    }
}
