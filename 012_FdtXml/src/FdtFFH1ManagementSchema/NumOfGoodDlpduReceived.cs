/*
 * Maps the uint numOfGoodDlpduReceived attribute for XmlSerializer, bound to
 * FdtFFH1ManagementSchema, with nodeId, readAccess and writeAccess bound to FDTDataTypesSchema.
 * The three shared attributes are written only when their flags are raised by a setter or by
 * reading. The uint is always written.
 */
namespace Fdt.Xml.FdtFFH1ManagementSchema
{
    using System.Xml.Serialization;
    using System;
    using CommonServices.Xml;
    using System.ComponentModel;
    

    public class NumOfGoodDlpduReceived : XmlSettingsBase
    {
        private string m_nodeId;
        [System.Xml.Serialization.XmlIgnore]
        public bool nodeIdSpecified;
        /// <summary>
        /// Starts as true through an invariant-string conversion. While readAccessSpecified is
        /// false, it is reported but not written.
        /// </summary>
        private bool m_readAccess = System.Convert.ToBoolean(((bool)(System.ComponentModel.TypeDescriptor.GetConverter(typeof(bool)).ConvertFromInvariantString("true"))), System.Globalization.CultureInfo.InvariantCulture);
        [System.Xml.Serialization.XmlIgnore]
        public bool readAccessSpecified;
        /// <summary>
        /// Starts as false the same way and stays out of output until writeAccessSpecified is set.
        /// </summary>
        private bool m_writeAccess = System.Convert.ToBoolean(((bool)(System.ComponentModel.TypeDescriptor.GetConverter(typeof(bool)).ConvertFromInvariantString("false"))), System.Globalization.CultureInfo.InvariantCulture);
        [System.Xml.Serialization.XmlIgnore]
        public bool writeAccessSpecified;
        /// <summary>
        /// Unflagged uint, so it is always written and is 0 by default. It holds up to 4294967295,
        /// and a larger XML value fails to read.
        /// </summary>
        private uint m_numOfGoodDlpduReceived;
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

        [System.Xml.Serialization.XmlAttribute("numOfGoodDlpduReceived",
            Namespace = "x-schema:FdtFFH1ManagementSchema.xml")]
        public uint numOfGoodDlpduReceived
        {
            get
            {
                return this.m_numOfGoodDlpduReceived;
            }
            set
            {
                this.m_numOfGoodDlpduReceived = value;
            }
        }
    }
}
