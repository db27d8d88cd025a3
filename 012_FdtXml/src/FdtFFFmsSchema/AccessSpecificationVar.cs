/*
 * Describes variable access in the FMS schema as XML through a single Index child element and an
 * optional nodeId attribute.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using CommonServices;
using CommonServices.Xml;
namespace Fdt.Xml.FdtFFFmsSchema {
public class AccessSpecificationVar : XmlSettingsBase {

/// <summary>
/// Index is a type from the FF data types schema and is serialized in that schema's namespace, not
/// the FMS one. A null Index leaves the element out.
/// </summary>
private Fdt.Xml.FdtFFDataTypesSchema.Index m_Index;

private string m_nodeId;
[XmlIgnoreAttribute()]
public bool nodeIdSpecified = false;

        /// <summary>
        /// Initializes a new instance of the <see cref="AccessSpecificationVar"/> class.
        /// </summary>
        public AccessSpecificationVar() {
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
