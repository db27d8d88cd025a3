/*
 * Maps the ushort targetTokenRotTime attribute for XmlSerializer, bound to
 * FdtFFH1ManagementSchema, alongside nodeId, readAccess and writeAccess bound to
 * FDTDataTypesSchema. Each of those three has a Specified flag raised by its setter or by reading,
 * and only flagged ones are written. targetTokenRotTime is always written.
 */
namespace Fdt.Xml.FdtFFH1ManagementSchema
{
    using System.Xml.Serialization;
    using System;
    using CommonServices.Xml;
    using System.ComponentModel;
    

    public class TargetTokenRotTime : XmlSettingsBase
    {
        private string m_nodeId;
        [System.Xml.Serialization.XmlIgnore]
        public bool nodeIdSpecified;
        /// <summary>
        /// The invariant "true" conversion makes this start as true. Without readAccessSpecified,
        /// the attribute is not written.
        /// </summary>
        private bool m_readAccess = System.Convert.ToBoolean(((bool)(System.ComponentModel.TypeDescriptor.GetConverter(typeof(bool)).ConvertFromInvariantString("true"))), System.Globalization.CultureInfo.InvariantCulture);
        [System.Xml.Serialization.XmlIgnore]
        public bool readAccessSpecified;
        /// <summary>
        /// Starts as false and follows writeAccessSpecified for output.
        /// </summary>
        private bool m_writeAccess = System.Convert.ToBoolean(((bool)(System.ComponentModel.TypeDescriptor.GetConverter(typeof(bool)).ConvertFromInvariantString("false"))), System.Globalization.CultureInfo.InvariantCulture);
        [System.Xml.Serialization.XmlIgnore]
        public bool writeAccessSpecified;
        /// <summary>
        /// Unflagged ushort, always serialized and 0 on a fresh instance. A value above 65535 in
        /// the XML makes reading fail.
        /// </summary>
        private ushort m_targetTokenRotTime;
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
                // Any assignment sets the flag, including one that restores the default.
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

        [System.Xml.Serialization.XmlAttribute("targetTokenRotTime",
            Namespace = "x-schema:FdtFFH1ManagementSchema.xml")]
        public ushort targetTokenRotTime
        {
            get
            {
                return this.m_targetTokenRotTime;
            }
            set
            {
                this.m_targetTokenRotTime = value;
            }
        }
    }
}
