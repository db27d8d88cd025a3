/*
 * Describes domain access in the FMS schema as XML. It pairs an Index child from the FF data types
 * schema with a DomainName child from the FMS schema, plus an optional nodeId attribute.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using CommonServices;
using CommonServices.Xml;
namespace Fdt.Xml.FdtFFFmsSchema {
public class AccessSpecificationDomain : XmlSettingsBase {

private Fdt.Xml.FdtFFDataTypesSchema.Index m_Index;

/// <summary>
/// Both children are plain references and a null one is omitted when serializing, so either one may
/// appear alone in the output.
/// </summary>
private DomainName m_DomainName;

private string m_nodeId;
[XmlIgnoreAttribute()]
public bool nodeIdSpecified = false;

        /// <summary>
        /// Initializes a new instance of the <see cref="AccessSpecificationDomain"/> class.
        /// </summary>
        public AccessSpecificationDomain() {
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

[XmlElement("DomainName", typeof(DomainName), Namespace="x-schema:FdtFFFmsSchema.xml")]
public DomainName DomainName { 
get { 
 return m_DomainName; 
} 
set  { 
m_DomainName = value; 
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
