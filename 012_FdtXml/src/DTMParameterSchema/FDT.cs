/*
The DtmParameter contains the parameter of a DTM Node.
*/
using System.Xml.Serialization;

namespace Fdt.Xml.DTMParameterSchema
{
    /// <summary>
    /// Root element of a DTM parameter document: a device type, a device element and three
    /// attributes. Only nodeId has a Specified flag. storageState and dataSetState have none, so
    /// the serializer writes both on every serialization. When never assigned they carry their 0
    /// members, persistent and default.
    /// </summary>
    public class FDT : CommonServices.Xml.XmlSettingsBase
    {
        private Fdt.Xml.FDTDataTypesSchema.DtmDeviceType m_DtmDeviceType;
        private DtmDevice m_DtmDevice;
        private string m_nodeId;
        /// <summary>
        /// Presence flag for nodeId only. Clearing it drops nodeId from the output while the field
        /// keeps its value.
        /// </summary>
        [XmlIgnore]
        public bool nodeIdSpecified;
        private storageStateEnum m_storageState;
        private dataSetStateEnum m_dataSetState;

        /// <summary>
        /// This element is qualified with the data-types namespace, not the parameter schema
        /// namespace. On reading, a DtmDeviceType element must carry that namespace to be bound
        /// here.
        /// </summary>
        [XmlElement("DtmDeviceType", typeof(Fdt.Xml.FDTDataTypesSchema.DtmDeviceType), Namespace = "x-schema:FDTDataTypesSchema.xml")]
        public Fdt.Xml.FDTDataTypesSchema.DtmDeviceType DtmDeviceType
        {
            get { return m_DtmDeviceType; }
            set { m_DtmDeviceType = value; }
        }

        [XmlElement("DtmDevice", typeof(DtmDevice), Namespace = "x-schema:DTMParameterSchema.xml")]
        public DtmDevice DtmDevice
        {
            get { return m_DtmDevice; }
            set { m_DtmDevice = value; }
        }

        [XmlAttribute("nodeId", Namespace = "x-schema:FDTDataTypesSchema.xml")]
        public string nodeId
        {
            get { return m_nodeId; }
            set
            {
                m_nodeId = value;
                // Assigning nodeId through this setter marks the attribute as present, whatever
                // the value.
                nodeIdSpecified = true;
            }
        }

        [XmlAttribute("storageState", Namespace = "x-schema:FDTDataTypesSchema.xml")]
        public storageStateEnum storageState
        {
            get { return m_storageState; }
            set { m_storageState = value; }
        }

        [XmlAttribute("dataSetState", Namespace = "x-schema:FDTDataTypesSchema.xml")]
        public dataSetStateEnum dataSetState
        {
            get { return m_dataSetState; }
            set { m_dataSetState = value; }
        }

        public enum dataSetStateEnum
        {
            [XmlEnum("default")]
            @default = 0,
            [XmlEnum("validModified")]
            validModified = 1,
            [XmlEnum("invalidModified")]
            invalidModified = 2,
            [XmlEnum("allDataLoaded")]
            allDataLoaded = 3,
        }

        /// <summary>
        /// Two states with values 0 and 1. A fresh instance carries persistent, and that value is
        /// written even if nobody set it.
        /// </summary>
        public enum storageStateEnum
        {
            [XmlEnum("persistent")]
            persistent = 0,
            [XmlEnum("transient")]
            transient = 1,
        }
    }
}
