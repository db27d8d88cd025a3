/*
 * Maps the ushort fmsOutstandingServicesCounterCalling attribute for XmlSerializer, bound to
 * FdtFFH1ManagementSchema, together with nodeId, readAccess and writeAccess bound to
 * FDTDataTypesSchema. Each of those three has a Specified flag that its setter raises. Output
 * therefore includes only the ones that were assigned or read, while the counter is always
 * written.
 */
namespace Fdt.Xml.FdtFFH1ManagementSchema
{
    using System.Xml.Serialization;
    using System;
    using CommonServices.Xml;
    using System.ComponentModel;
    

    public class FmsOutstandingServicesCounterCalling : XmlSettingsBase
    {
        private string m_nodeId;
        [System.Xml.Serialization.XmlIgnore]
        public bool nodeIdSpecified;
        /// <summary>
        /// An invariant "true" conversion makes read access default to true. Assigning the property
        /// or reading the attribute sets readAccessSpecified.
        /// </summary>
        private bool m_readAccess = System.Convert.ToBoolean(((bool)(System.ComponentModel.TypeDescriptor.GetConverter(typeof(bool)).ConvertFromInvariantString("true"))), System.Globalization.CultureInfo.InvariantCulture);
        [System.Xml.Serialization.XmlIgnore]
        public bool readAccessSpecified;
        /// <summary>
        /// Defaults to false by the same conversion. It is emitted only after writeAccessSpecified
        /// becomes true.
        /// </summary>
        private bool m_writeAccess = System.Convert.ToBoolean(((bool)(System.ComponentModel.TypeDescriptor.GetConverter(typeof(bool)).ConvertFromInvariantString("false"))), System.Globalization.CultureInfo.InvariantCulture);
        [System.Xml.Serialization.XmlIgnore]
        public bool writeAccessSpecified;
        /// <summary>
        /// There is no Specified flag, so this counter is always serialized, as 0 on a fresh
        /// instance. Values outside the ushort range cannot be read.
        /// </summary>
        private ushort m_fmsOutstandingServicesCounterCalling;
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
                // Setting the property marks it specified, even when the value equals the default.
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

        [System.Xml.Serialization.XmlAttribute("fmsOutstandingServicesCounterCalling",
            Namespace = "x-schema:FdtFFH1ManagementSchema.xml")]
        public ushort fmsOutstandingServicesCounterCalling
        {
            get
            {
                return this.m_fmsOutstandingServicesCounterCalling;
            }
            set
            {
                this.m_fmsOutstandingServicesCounterCalling = value;
            }
        }
    }
}
