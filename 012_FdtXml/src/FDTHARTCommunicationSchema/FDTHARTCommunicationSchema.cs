/*
 * Holds the attributes of two HART communication requests for XmlSerializer. SequenceBegin carries
 * a sequence time, a delay time and a communication reference; Abort carries only a communication
 * reference. Each optional attribute pairs with a public bool Specified field that its setter
 * raises, and XmlSerializer writes that attribute only while the flag is true.
 */
namespace Fdt.Xml.FDTHARTCommunicationSchema {
    public class SequenceBegin : CommonServices.Xml.XmlSettingsBase {

        private uint m_sequenceTime;
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool sequenceTimeSpecified;

        private uint m_delayTime;
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool delayTimeSpecified;

        private string m_communicationReference;

        [System.Xml.Serialization.XmlAttributeAttribute("sequenceTime", Namespace="x-schema:FDTHARTCommunicationSchema.xml")]
        public uint sequenceTime {
            get {
                return this.m_sequenceTime;
            }
            set {
                this.m_sequenceTime = value;
                // Without this flag an unset uint would still be written as 0. With it, only times
                // that were assigned appear.
                sequenceTimeSpecified = true;
            }
        }
 

        [System.Xml.Serialization.XmlAttributeAttribute("delayTime", Namespace="x-schema:FDTHARTCommunicationSchema.xml")]
        public uint delayTime {
            get {
                return this.m_delayTime;
            }
            set {
                this.m_delayTime = value;
                delayTimeSpecified = true;
            }
        }

        /// <summary>
        /// In SequenceBegin the reference has no flag, unlike in Abort. Because it is a string, it
        /// is still left out whenever it is null.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("communicationReference", Namespace="x-schema:FDTHARTCommunicationSchema.xml")]
        public string communicationReference {
            get {
                return this.m_communicationReference;
            }
            set {
                this.m_communicationReference = value;
            }
        }
    }

    public class Abort : CommonServices.Xml.XmlSettingsBase {

        private string m_communicationReference;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool communicationReferenceSpecified;

        [System.Xml.Serialization.XmlAttributeAttribute("communicationReference", Namespace="x-schema:FDTHARTCommunicationSchema.xml")]
        public string communicationReference {
            get {
                return this.m_communicationReference;
            }
            set {
                this.m_communicationReference = value;
                // For a string, the flag adds a second condition: the attribute needs both a
                // non-null value and a raised flag. Clearing the flag hides a stored reference.
                communicationReferenceSpecified = true;
            }
        }
    }
}
