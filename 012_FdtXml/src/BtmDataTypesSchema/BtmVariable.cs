/*
 * Maps one device variable to XML through XmlSerializer. The value, unit, ranges and status
 * details become child elements in the FDT data types namespace. Identifying data such as name,
 * label, index, slot and usage become attributes, split between the FDT and BTM namespaces. Four
 * members (nodeId, slot, descriptor and statusFlag) each pair with a public bool field ending in
 * Specified; XmlSerializer writes such an attribute only while its flag is true, and each setter
 * raises its flag, so assigning a value is what puts it in the output. The nested enums fix the
 * exact attribute text for status and usage.
 */
namespace Fdt.Xml.BtmDataTypesSchema {
    public class BtmVariable : CommonServices.Xml.XmlSettingsBase {

        private Fdt.Xml.FDTDataTypesSchema.Value m_Value;

        private Fdt.Xml.FDTDataTypesSchema.Unit m_Unit;

        private Fdt.Xml.FDTDataTypesSchema.Ranges m_Ranges;

        private Fdt.Xml.FDTDataTypesSchema.StatusInformation m_StatusInformation;
        private string m_nodeId;

        /// <summary>
        /// XmlSerializer finds this flag by its name and uses it to decide whether nodeId is
        /// written. XmlIgnore keeps the flag itself out of the XML. Clearing the flag after nodeId
        /// is set drops the attribute but keeps the stored value.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool nodeIdSpecified;

        private string m_name;

        /// <summary>
        /// The child elements use the FDT data types namespace even though the class belongs to the
        /// BTM schema. Changing a namespace string changes which element names a reader must match.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Value", typeof(Fdt.Xml.FDTDataTypesSchema.Value), Namespace="x-schema:FDTDataTypesSchema.xml")]
        public Fdt.Xml.FDTDataTypesSchema.Value Value {
            get {
                return this.m_Value;
            }
            set {
                this.m_Value = value;
            }
        }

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
                // Because the flag is raised here, any assignment marks nodeId for output,
                // including one XmlSerializer makes while reading. Code that wants the attribute
                // left out must reset nodeIdSpecified after setting nodeId.
                nodeIdSpecified = true;

            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute("name", Namespace="x-schema:FDTDataTypesSchema.xml")]
        public string name {
            get {
                return this.m_name;
            }
            set {
                this.m_name = value;
            }
        }

        /// <summary>
        /// label, index, slot and usage are qualified by the BTM namespace, unlike nodeId, name,
        /// descriptor and statusFlag. Attributes on one element therefore come from two different
        /// namespaces.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("label", Namespace="x-schema:BtmDataTypesSchema.xml")]
        public string label {
            get {
                return this.m_label;
            }
            set {
                this.m_label = value;
            }
        }

        /// <summary>
        /// Nothing here marks index as optional, so XmlSerializer writes it on each serialization.
        /// An index that was never set appears as "0".
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("index", Namespace="x-schema:BtmDataTypesSchema.xml")]
        public uint index {
            get {
                return this.m_index;
            }
            set {
                this.m_index = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute("slot", Namespace="x-schema:BtmDataTypesSchema.xml")]
        public uint slot {
            get {
                return this.m_slot;
            }
            set {
                this.m_slot = value;
                // The flag is raised only in this setter. An explicit slot of 0 is therefore
                // written, while a slot that was never assigned is left out; a bare uint could not
                // tell these two apart.
                slotSpecified = true;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute("descriptor", Namespace="x-schema:FDTDataTypesSchema.xml")]
        public string descriptor {
            get {
                return this.m_descriptor;
            }
            set {
                this.m_descriptor = value;
                this.descriptorSpecified = true;
            }
        }

        /// <summary>
        /// usage has no flag. An object whose usage was never set serializes as usage="contained",
        /// the first member and zero value of the enum.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("usage", Namespace="x-schema:BtmDataTypesSchema.xml")]
        public usageEnum usage {
            get {
                return this.m_usage;
            }
            set {
                this.m_usage = value;
            }
        }

        private string m_label;

        private uint m_index;

        private uint m_slot;
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool slotSpecified;

        private string m_descriptor;
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool descriptorSpecified;

        private usageEnum m_usage;
        /// <summary>
        /// statusFlag follows the same flag rule. When unset it holds ok, the enum's zero value,
        /// but it is not written.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("statusFlag", Namespace = "x-schema:FDTDataTypesSchema.xml")]
        public statusFlagEnum statusFlag {
            get {
                return this.m_statusFlag;
            }
            set {
                this.m_statusFlag = value;
                statusFlagSpecified = true;
            }
        }

        private statusFlagEnum m_statusFlag;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool statusFlagSpecified;

        /// <summary>
        /// XmlEnum fixes the text used for each member. Renaming a member leaves the XML unchanged,
        /// while editing a string changes both what is written and what reading accepts. Text that
        /// matches no member makes deserialization fail.
        /// </summary>
        public enum statusFlagEnum {
            [System.Xml.Serialization.XmlEnumAttribute("ok")]
            ok,

            [System.Xml.Serialization.XmlEnumAttribute("warning")]
            warning,

            [System.Xml.Serialization.XmlEnumAttribute("error")]
            error,

            [System.Xml.Serialization.XmlEnumAttribute("invalid")]
            invalid,
        }

        public enum usageEnum {
            [System.Xml.Serialization.XmlEnumAttribute("contained")]
            contained,

            [System.Xml.Serialization.XmlEnumAttribute("input")]
            input,

            [System.Xml.Serialization.XmlEnumAttribute("output")]
            output,

            [System.Xml.Serialization.XmlEnumAttribute("eventSource")]
            eventSource,

            [System.Xml.Serialization.XmlEnumAttribute("eventSink")]
            eventSink,
        }
    }

}
