/*
 * Defines one entry of an FMS variable list in XML, with an Index child, a VariableName child and
 * an optional nodeId attribute.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using CommonServices;
using CommonServices.Xml;
namespace Fdt.Xml.FdtFFFmsSchema {
public class VariableListItem : XmlSettingsBase {

private Fdt.Xml.FdtFFDataTypesSchema.Index m_Index;

/// <summary>
/// VariableName uses the FMS namespace and Index the FF data types namespace. Each is omitted when
/// null, so an entry may carry one or both.
/// </summary>
private VariableName m_VariableName;

private string m_nodeId;
[XmlIgnoreAttribute()]
public bool nodeIdSpecified = false;

        /// <summary>
        /// Initializes a new instance of the <see cref="VariableListItem"/> class.
        /// </summary>
        public VariableListItem() {
}
[XmlElement("Index", typeof(Fdt.Xml.FdtFFDataTypesSchema.Index), Namespace="x-schema:FdtFFDataTypesSchema.xml")]
public Fdt.Xml.FdtFFDataTypesSchema.Index Index { 
get { 
 return m_Index; 
} 
set  { 
m_Index = value; 
} 
} 

[XmlElement("VariableName", typeof(VariableName), Namespace="x-schema:FdtFFFmsSchema.xml")]
public VariableName VariableName { 
get { 
 return m_VariableName; 
} 
set  { 
m_VariableName = value; 
} 
} 

[XmlAttribute("nodeId", Namespace="x-schema:FDTDataTypesSchema.xml")]
public string nodeId { 
get { 
 return m_nodeId; 
} 
set  { 
m_nodeId = value; 
nodeIdSpecified = true;
} 
} 
}
}
