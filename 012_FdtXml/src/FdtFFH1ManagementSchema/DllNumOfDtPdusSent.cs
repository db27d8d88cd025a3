/*
 * Maps a ushort counter for XmlSerializer as the dllNumOfDtPdusSent attribute, bound to
 * FdtFFH1ManagementSchema. The counter travels with nodeId, readAccess and writeAccess, which are
 * bound to FDTDataTypesSchema. Those three are written only when their Specified flag is set,
 * either by their setter or by reading them. The counter is always written.
 */
namespace Fdt.Xml.FdtFFH1ManagementSchema
{
    using System.Xml.Serialization;
    using System;
    using CommonServices.Xml;
    using System.ComponentModel;
    

    public class DllNumOfDtPdusSent : XmlSettingsBase
    {
        private string m_nodeId;
        [System.Xml.Serialization.XmlIgnore]
        public bool nodeIdSpecified;
        /// <summary>
        /// Evaluates the invariant string "true", so a new or freshly read instance reports read
        /// access unless the XML says otherwise. The attribute stays out of output until
        /// readAccessSpecified is raised.
        /// </summary>
        private bool m_readAccess = System.Convert.ToBoolean(((bool)(System.ComponentModel.TypeDescriptor.GetConverter(typeof(bool)).ConvertFromInvariantString("true"))), System.Globalization.CultureInfo.InvariantCulture);
        [System.Xml.Serialization.XmlIgnore]
        public bool readAccessSpecified;
        /// <summary>
        /// Starts as false through the same conversion. It is written only after the setter or the
        /// reader raises writeAccessSpecified.
        /// </summary>
        private bool m_writeAccess = System.Convert.ToBoolean(((bool)(System.ComponentModel.TypeDescriptor.GetConverter(typeof(bool)).ConvertFromInvariantString("false"))), System.Globalization.CultureInfo.InvariantCulture);
        [System.Xml.Serialization.XmlIgnore]
        public bool writeAccessSpecified;
        /// <summary>
        /// ushort with no flag, so it is always written and is 0 on a new instance. An XML value
        /// above 65535 makes deserialization fail.
        /// </summary>
        private ushort m_dllNumOfDtPdusSent;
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

        [System.Xml.Serialization.XmlAttribute("dllNumOfDtPdusSent",
            Namespace = "x-schema:FdtFFH1ManagementSchema.xml")]
        public ushort dllNumOfDtPdusSent
        {
            get
            {
                return this.m_dllNumOfDtPdusSent;
            }
            set
            {
                this.m_dllNumOfDtPdusSent = value;
            }
        }
    }
}
