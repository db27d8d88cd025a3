/*
 * Describes a variable as it is recorded in an audit trail and serializes it with XmlSerializer.
 * The unit, ranges and status details become child elements; nodeId, display and statusFlag become
 * attributes, all in the FDT data types namespace. nodeId and statusFlag are optional: each setter
 * also raises its public Specified flag, and only flagged attributes are written. Unlike the BTM
 * variable, it holds no value, label, index or usage.
 */
namespace Fdt.Xml.DTMAuditTrailSchema {
    public class AuditTrailVariable : CommonServices.Xml.XmlSettingsBase {

        private Fdt.Xml.FDTDataTypesSchema.Unit m_Unit;

        private Fdt.Xml.FDTDataTypesSchema.Ranges m_Ranges;

        private Fdt.Xml.FDTDataTypesSchema.StatusInformation m_StatusInformation;
        private string m_nodeId;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool nodeIdSpecified;

        private string m_display;

        /// <summary>
        /// If statusFlag is never assigned, the field holds the enum's zero value, but
        /// statusFlagSpecified stays false, so nothing is written.
        /// </summary>
        private statusFlagEnum m_statusFlag;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool statusFlagSpecified;

        [System.Xml.Serialization.XmlElementAttribute("Unit", typeof(Fdt.Xml.FDTDataTypesSchema.Unit), Namespace="x-schema:FDTDataTypesSchema.xml")]
        public Fdt.Xml.FDTDataTypesSchema.Unit Unit {
            get {
                return this.m_Unit;
            }
            set {
                this.m_Unit = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("Ranges", typeof(Fdt.Xml.FDTDataTypesSchema.Ranges), Namespace="x-schema:FDTDataTypesSchema.xml")]
        public Fdt.Xml.FDTDataTypesSchema.Ranges Ranges {
            get {
                return this.m_Ranges;
            }
            set {
                this.m_Ranges = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("StatusInformation", typeof(Fdt.Xml.FDTDataTypesSchema.StatusInformation), Namespace="x-schema:FDTDataTypesSchema.xml")]
        public Fdt.Xml.FDTDataTypesSchema.StatusInformation StatusInformation {
            get {
                return this.m_StatusInformation;
            }
            set {
                this.m_StatusInformation = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute("nodeId", Namespace = "x-schema:FDTDataTypesSchema.xml")]
        public string nodeId {
            get {
                return m_nodeId;
            }
            set {
                m_nodeId = value;
                nodeIdSpecified = true;

            }
        }

        /// <summary>
        /// display has no flag. As a string it is left out when null and written as given
        /// otherwise.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("display", Namespace="x-schema:FDTDataTypesSchema.xml")]
        public string display {
            get {
                return this.m_display;
            }
            set {
                this.m_display = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute("statusFlag", Namespace = "x-schema:FDTDataTypesSchema.xml")]
        public statusFlagEnum statusFlag {
            get {
                return this.m_statusFlag;
            }
            set {
                this.m_statusFlag = value;
                // Raising the flag in the setter ties presence to assignment: setting statusFlag,
                // even to its zero value, puts the attribute in the XML.
                statusFlagSpecified = true;
            }
        }
    }

}
