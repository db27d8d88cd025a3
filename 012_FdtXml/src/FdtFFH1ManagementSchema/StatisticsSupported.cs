/*
 * Maps the ushort statisticsSupported attribute for XmlSerializer, bound to
 * FdtFFH1ManagementSchema, with nodeId, readAccess and writeAccess bound to FDTDataTypesSchema.
 * Each of those three has a Specified flag that gates whether it is written. The ushort is always
 * written.
 */
namespace Fdt.Xml.FdtFFH1ManagementSchema
{
    using System.Xml.Serialization;
    using System;
    using CommonServices.Xml;
    using System.ComponentModel;
    

    public class StatisticsSupported : XmlSettingsBase
    {
        private string m_nodeId;
        [System.Xml.Serialization.XmlIgnore]
        public bool nodeIdSpecified;
        /// <summary>
        /// Initial true, so a reader sees read access when the XML omits the attribute.
        /// readAccessSpecified stays false in that case.
        /// </summary>
        private bool m_readAccess = System.Convert.ToBoolean(((bool)(System.ComponentModel.TypeDescriptor.GetConverter(typeof(bool)).ConvertFromInvariantString("true"))), System.Globalization.CultureInfo.InvariantCulture);
        [System.Xml.Serialization.XmlIgnore]
        public bool readAccessSpecified;
        /// <summary>
        /// Initial false, and it is emitted only after assignment or after reading the attribute.
        /// </summary>
        private bool m_writeAccess = System.Convert.ToBoolean(((bool)(System.ComponentModel.TypeDescriptor.GetConverter(typeof(bool)).ConvertFromInvariantString("false"))), System.Globalization.CultureInfo.InvariantCulture);
        [System.Xml.Serialization.XmlIgnore]
        public bool writeAccessSpecified;
        /// <summary>
        /// No Specified flag: serialized every time, with 0 on a new instance.
        /// </summary>
        private ushort m_statisticsSupported;
        [System.Xml.Serialization.XmlAttribute("nodeId", Namespace = "x-schema:FDTDataTypesSchema.xml")]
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

        [System.Xml.Serialization.XmlAttribute("readAccess", Namespace = "x-schema:FDTDataTypesSchema.xml")]
        public bool readAccess
        {
            get
            {
                return this.m_readAccess;
            }
            set
            {
                this.m_readAccess = value;
                // Raising the flag on each set means the attribute reappears in output once
                // assigned, whatever the value.
                this.readAccessSpecified = true;
            }
        }

        [System.Xml.Serialization.XmlAttribute("writeAccess", Namespace = "x-schema:FDTDataTypesSchema.xml")]
        public bool writeAccess
        {
            get
            {
                return this.m_writeAccess;
            }
            set
            {
                this.m_writeAccess = value;
                this.writeAccessSpecified = true;
            }
        }

        [System.Xml.Serialization.XmlAttribute("statisticsSupported",
            Namespace = "x-schema:FdtFFH1ManagementSchema.xml")]
        public ushort statisticsSupported
        {
            get
            {
                return this.m_statisticsSupported;
            }
            set
            {
                this.m_statisticsSupported = value;
            }
        }
    }
}
