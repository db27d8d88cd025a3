/*
 * Maps the ushort fasArTypeAndRole attribute for XmlSerializer, bound to FdtFFH1ManagementSchema,
 * with nodeId, readAccess and writeAccess bound to FDTDataTypesSchema. Those three each carry a
 * Specified flag, so they are written only after assignment or after being read. The ushort is
 * always written.
 */
namespace Fdt.Xml.FdtFFH1ManagementSchema
{
    using System.Xml.Serialization;
    using System;
    using CommonServices.Xml;
    using System.ComponentModel;
    

    public class FasArTypeAndRole : XmlSettingsBase
    {
        private string m_nodeId;
        [System.Xml.Serialization.XmlIgnore]
        public bool nodeIdSpecified;
        /// <summary>
        /// Starts as true, so readAccess reports true when the XML omits it. No attribute is
        /// emitted until readAccessSpecified is set.
        /// </summary>
        private bool m_readAccess = System.Convert.ToBoolean(((bool)(System.ComponentModel.TypeDescriptor.GetConverter(typeof(bool)).ConvertFromInvariantString("true"))), System.Globalization.CultureInfo.InvariantCulture);
        [System.Xml.Serialization.XmlIgnore]
        public bool readAccessSpecified;
        /// <summary>
        /// Starts as false. Because the flag gates output, an unset instance writes no writeAccess
        /// attribute.
        /// </summary>
        private bool m_writeAccess = System.Convert.ToBoolean(((bool)(System.ComponentModel.TypeDescriptor.GetConverter(typeof(bool)).ConvertFromInvariantString("false"))), System.Globalization.CultureInfo.InvariantCulture);
        [System.Xml.Serialization.XmlIgnore]
        public bool writeAccessSpecified;
        /// <summary>
        /// Unflagged ushort: always written, default 0, and limited to 0 through 65535 when read.
        /// </summary>
        private ushort m_fasArTypeAndRole;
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
                // Raised on every assignment, so setting the default value still makes the
                // attribute explicit in the output.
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

        [System.Xml.Serialization.XmlAttribute("fasArTypeAndRole", Namespace = "x-schema:FdtFFH1ManagementSchema.xml")]
        public ushort fasArTypeAndRole
        {
            get
            {
                return this.m_fasArTypeAndRole;
            }
            set
            {
                this.m_fasArTypeAndRole = value;
            }
        }
    }
}
