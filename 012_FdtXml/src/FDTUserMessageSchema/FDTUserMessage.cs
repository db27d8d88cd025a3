/*
 * Maps a user message to XML: repeated TextLine and DtmVariable child elements, display attributes
 * such as type, buttons, default button and title, and optional help and result attributes. The
 * type, buttons, default button and title have no Specified flags: the three enums are written on
 * every instance, and title whenever it is non-null. nodeId, helpFile, helpContext, resultMessage
 * and resultStatus are written only after their setters run, or after the reader finds them in
 * input. The nested enums define the exact strings allowed for each enum attribute.
 */
#pragma warning disable 1591

namespace Fdt.Xml.FDTUserMessageSchema {

    public class FDTUserMessage : CommonServices.Xml.XmlSettingsBase {
        /// <summary>
        /// Holds TextLine objects, which are written as repeated TextLine elements.
        /// </summary>
        private System.Collections.ArrayList m_TextLine;

        /// <summary>
        /// Holds DtmVariable objects from the FDTDataTypesSchema namespace, not from this message's
        /// own namespace.
        /// </summary>
        private System.Collections.ArrayList m_DtmVariable;

        private string m_nodeId;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
	    public bool nodeIdSpecified;

        /// <summary>
        /// These three enums have no Specified flags, so each is written with its current value; a
        /// new message writes messageType="messageExclamation",
        /// messageButtons="buttonsAbortRetryIgnore" and messageDefault="buttonAbort".
        /// </summary>
        private messageTypeEnum m_messageType;

        private messageButtonsEnum m_messageButtons;

        private messageDefaultEnum m_messageDefault;

        private string m_title;

        private string m_helpFile;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
	    public bool helpFileSpecified;

        /// <summary>
        /// Stored as a double, and written only once helpContextSpecified is true, so the default 0
        /// is not emitted on its own.
        /// </summary>
        private double m_helpContext;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
	    public bool helpContextSpecified;

        /// <summary>
        /// Without its flag, a new message would write resultMessage="nobutton" and
        /// resultStatus="notSupported"; the flags keep both out until a result is actually set.
        /// </summary>
        private resultMessageEnum m_resultMessage;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
	    public bool resultMessageSpecified;

        private resultStatusEnum m_resultStatus;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
	    public bool resultStatusSpecified;
        /// <summary>
        /// Both lists start empty so elements can be appended straight away; empty lists produce no
        /// child elements.
        /// </summary>
        public FDTUserMessage() {
            m_TextLine = new System.Collections.ArrayList();
            m_DtmVariable = new System.Collections.ArrayList();
        }

        /// <summary>
        /// Entries must be TextLine instances, and each one is written as its own TextLine element.
        /// </summary>
        [System.Xml.Serialization.XmlElement("TextLine", typeof(TextLine), Namespace="x-schema:FDTUserMessageSchema.xml")]
        public System.Collections.ArrayList TextLine {
            get {
               return m_TextLine;
            }
            set {
                m_TextLine = value;
            }
        }

        /// <summary>
        /// The element and its type belong to FDTDataTypesSchema, so input elements bind here only
        /// when they carry that namespace.
        /// </summary>
        [System.Xml.Serialization.XmlElement("DtmVariable", typeof(Fdt.Xml.FDTDataTypesSchema.DtmVariable), Namespace="x-schema:FDTDataTypesSchema.xml")]
        public System.Collections.ArrayList DtmVariable {
            get {
                return m_DtmVariable;
            }
            set {
                m_DtmVariable = value;
            }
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

        [System.Xml.Serialization.XmlAttribute("messageType", Namespace="x-schema:FDTUserMessageSchema.xml")]
        public messageTypeEnum messageType {
            get {
                return m_messageType;
            }
            set {
                m_messageType = value;
            }
        }

        [System.Xml.Serialization.XmlAttribute("messageButtons", Namespace="x-schema:FDTUserMessageSchema.xml")]
        public messageButtonsEnum messageButtons {
            get {
                return m_messageButtons;
            }
            set {
                m_messageButtons = value;
            }
        }

        [System.Xml.Serialization.XmlAttribute("messageDefault", Namespace="x-schema:FDTUserMessageSchema.xml")]
        public messageDefaultEnum messageDefault {
            get {
                return m_messageDefault;
            }
            set {
                m_messageDefault = value;
            }
        }

        /// <summary>
        /// There is no flag, so title is written whenever it is non-null, even on a message whose
        /// optional attributes are all unset.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("title", Namespace="x-schema:FDTUserMessageSchema.xml")]
        public string title {
            get {
                return m_title;
            }
            set {
                m_title = value;
            }
        }

        [System.Xml.Serialization.XmlAttribute("helpFile", Namespace="x-schema:FDTUserMessageSchema.xml")]
        public string helpFile {
            get {
                return m_helpFile;
            }
            set {
                m_helpFile = value;
                helpFileSpecified = true;
            }
        }

        /// <summary>
        /// Assigning any value, including 0, raises helpContextSpecified, which is then written as
        /// helpContext="0".
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("helpContext", Namespace="x-schema:FDTUserMessageSchema.xml")]
        public double helpContext {
            get {
                return m_helpContext;
            }
            set {
                m_helpContext = value;
                helpContextSpecified = true;
            }
        }

        [System.Xml.Serialization.XmlAttribute("resultMessage", Namespace="x-schema:FDTUserMessageSchema.xml")]
        public resultMessageEnum resultMessage {
            get {
                return m_resultMessage;
            }
            set {
                m_resultMessage = value;
                resultMessageSpecified = true;
            }
        }

        [System.Xml.Serialization.XmlAttribute("resultStatus", Namespace="x-schema:FDTUserMessageSchema.xml")]
        public resultStatusEnum resultStatus {
            get {
                return m_resultStatus;
            }
            set {
                m_resultStatus = value;
                resultStatusSpecified = true;
            }
        }

        /// <summary>
        /// This enum lists button sets, while messageDefaultEnum lists single buttons; the two are
        /// independent, so nothing here checks that the default button belongs to the chosen set.
        /// </summary>
        public enum messageButtonsEnum
        {
            [System.Xml.Serialization.XmlEnum("buttonsAbortRetryIgnore")]
            buttonsAbortRetryIgnore,
            [System.Xml.Serialization.XmlEnum("buttonsOk")]
            buttonsOk,
            [System.Xml.Serialization.XmlEnum("buttonsOkCancel")]
            buttonsOkCancel,
            [System.Xml.Serialization.XmlEnum("buttonsRetryCancel")]
            buttonsRetryCancel,
            [System.Xml.Serialization.XmlEnum("buttonsYesNo")]
            buttonsYesNo,
            [System.Xml.Serialization.XmlEnum("buttonsYesNoCancel")]
            buttonsYesNoCancel,
        }

        public enum messageDefaultEnum
        {
            [System.Xml.Serialization.XmlEnum("buttonAbort")]
            buttonAbort,
            [System.Xml.Serialization.XmlEnum("buttonRetry")]
            buttonRetry,
            [System.Xml.Serialization.XmlEnum("buttonIgnore")]
            buttonIgnore,
            [System.Xml.Serialization.XmlEnum("buttonOk")]
            buttonOk,
            [System.Xml.Serialization.XmlEnum("buttonCancel")]
            buttonCancel,
            [System.Xml.Serialization.XmlEnum("buttonYes")]
            buttonYes,
            [System.Xml.Serialization.XmlEnum("buttonNo")]
            buttonNo,
        }

        public enum messageTypeEnum
        {
            [System.Xml.Serialization.XmlEnum("messageExclamation")]
            messageExclamation,
            [System.Xml.Serialization.XmlEnum("messageInformation")]
            messageInformation,
            [System.Xml.Serialization.XmlEnum("messageQuestion")]
            messageQuestion,
            [System.Xml.Serialization.XmlEnum("messageStop")]
            messageStop,
        }

        /// <summary>
        /// Unlike messageDefaultEnum, this one starts with nobutton, so a result can record that no
        /// button was pressed.
        /// </summary>
        public enum resultMessageEnum
        {
            [System.Xml.Serialization.XmlEnum("nobutton")]
            nobutton,
            [System.Xml.Serialization.XmlEnum("buttonAbort")]
            buttonAbort,
            [System.Xml.Serialization.XmlEnum("buttonRetry")]
            buttonRetry,
            [System.Xml.Serialization.XmlEnum("buttonIgnore")]
            buttonIgnore,
            [System.Xml.Serialization.XmlEnum("buttonOk")]
            buttonOk,
            [System.Xml.Serialization.XmlEnum("buttonCancel")]
            buttonCancel,
            [System.Xml.Serialization.XmlEnum("buttonYes")]
            buttonYes,
            [System.Xml.Serialization.XmlEnum("buttonNo")]
            buttonNo,
        }

        /// <summary>
        /// Only these four strings are valid; any other resultStatus text in the input makes
        /// reading fail.
        /// </summary>
        public enum resultStatusEnum
        {
            [System.Xml.Serialization.XmlEnum("notSupported")]
            notSupported,
            [System.Xml.Serialization.XmlEnum("denied")]
            denied,
            [System.Xml.Serialization.XmlEnum("systemResponse")]
            systemResponse,
            [System.Xml.Serialization.XmlEnum("ok")]
            ok,
        }
    }
}

#pragma warning restore 1591
