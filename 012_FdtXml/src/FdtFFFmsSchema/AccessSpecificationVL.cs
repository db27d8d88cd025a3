/*
 * Maps an Index element from the FdtFFDataTypesSchema namespace, a VariableListName element from
 * the FdtFFFmsSchema namespace and a nodeId attribute for XmlSerializer. nodeId is written only
 * while nodeIdSpecified is true, which its setter raises.
 */
namespace Fdt.Xml.FdtFFFmsSchema
{
    using System.Xml.Serialization;
    using System.Xml.Schema;
    using System;
    
    
    public class AccessSpecificationVL : CommonServices.Xml.XmlSettingsBase
    {
        
        /// <summary>
        /// Index and VariableListName are independent fields; each null one is left out of the
        /// output, and both are written if both are set.
        /// </summary>
        private Fdt.Xml.FdtFFDataTypesSchema.Index m_Index;
        
        private VariableListName m_VariableListName;
        
        private string m_nodeId;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool nodeIdSpecified;
        
        public AccessSpecificationVL()
        {
        }
        
        [System.Xml.Serialization.XmlElement("Index", typeof(Fdt.Xml.FdtFFDataTypesSchema.Index), Namespace="x-schema:FdtFFDataTypesSchema.xml")]
        public Fdt.Xml.FdtFFDataTypesSchema.Index Index
        {
            get
            {
                return this.m_Index;
            }
            set
            {
                this.m_Index = value;
            }
        }
        
        [System.Xml.Serialization.XmlElement("VariableListName", typeof(VariableListName), Namespace="x-schema:FdtFFFmsSchema.xml")]
        public VariableListName VariableListName
        {
            get
            {
                return this.m_VariableListName;
            }
            set
            {
                this.m_VariableListName = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttribute("nodeId", Namespace="x-schema:FDTDataTypesSchema.xml")]
        public string nodeId
        {
            get
            {
                return this.m_nodeId;
            }
            set
            {
                this.m_nodeId = value;
                // Raises the flag on any assignment, null included; only a direct write to
                // nodeIdSpecified hides the attribute again.
                this.nodeIdSpecified = true;
            }
        }
    }
}
