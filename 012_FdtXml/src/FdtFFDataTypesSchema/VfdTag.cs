/*
 * Maps an element for XmlSerializer that carries a vfdTag string plus nodeId, readAccess and
 * writeAccess. The last three are bound to FDTDataTypesSchema and vfdTag to FdtFFDataTypesSchema.
 * Each of those three has a Specified flag that its setter raises. Each is therefore written only
 * after an explicit assignment or after being read from XML.
 */
namespace Fdt.Xml.FdtFFDataTypesSchema
{
    using System.Xml.Serialization;
    using System;
    using CommonServices.Xml;
    using System.ComponentModel;
    

    public class VfdTag : XmlSettingsBase
    {
        private string m_nodeId;
        [System.Xml.Serialization.XmlIgnore]
        public bool nodeIdSpecified;
        /// <summary>
        /// Starts as true through an invariant-string conversion. While readAccessSpecified is
        /// false, the getter reports true but no readAccess attribute is written.
        /// </summary>
        private bool m_readAccess = System.Convert.ToBoolean(((bool)(System.ComponentModel.TypeDescriptor.GetConverter(typeof(bool)).ConvertFromInvariantString("true"))), System.Globalization.CultureInfo.InvariantCulture);
        [System.Xml.Serialization.XmlIgnore]
        public bool readAccessSpecified;
        /// <summary>
        /// Starts as false the same way. Reading XML that lacks writeAccess leaves it false with
        /// its flag unset.
        /// </summary>
        private bool m_writeAccess = System.Convert.ToBoolean(((bool)(System.ComponentModel.TypeDescriptor.GetConverter(typeof(bool)).ConvertFromInvariantString("false"))), System.Globalization.CultureInfo.InvariantCulture);
        [System.Xml.Serialization.XmlIgnore]
        public bool writeAccessSpecified;
        private string m_vfdTag;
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
                // Any assignment raises the flag, even writing back the default true, so the
                // attribute then appears in the output.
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

        /// <summary>
        /// vfdTag has no Specified flag, so it is left out only while null.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("vfdTag", Namespace = "x-schema:FdtFFDataTypesSchema.xml")]
        public string vfdTag
        {
            get
            {
                return this.m_vfdTag;
            }
            set
            {
                this.m_vfdTag = value;
            }
        }
    }
}
