/*
 * Lists VFD references in XML as repeated VfdRefEntry child elements, with listCount and nodeId
 * attributes.
 */
using System.Collections;
using System.Xml;
using System.Xml.Serialization;
using CommonServices;
using CommonServices.Xml;
namespace Fdt.Xml.FdtFFH1ManagementSchema {
public class VfdList : XmlSettingsBase {

private string m_nodeId;
[XmlIgnoreAttribute()]
public bool nodeIdSpecified = false;

/// <summary>
/// listCount is a string stored as given. Neither it nor VfdRefEntry updates the other, so code
/// that writes a list must set listCount separately.
/// </summary>
private string m_listCount;

/// <summary>
/// Starts as an empty list so entries can be added directly; each item becomes one VfdRefEntry
/// element.
/// </summary>
private System.Collections.ArrayList m_VfdRefEntry = new System.Collections.ArrayList();

        /// <summary>
        /// Initializes a new instance of the <see cref="VfdList"/> class.
        /// </summary>
        public VfdList() {
}
[XmlElement("VfdRefEntry", typeof(VfdRefEntry), Namespace="x-schema:FdtFFH1ManagementSchema.xml")]
public System.Collections.ArrayList VfdRefEntry { 
get { 
 return m_VfdRefEntry; 
} 
set  { 
m_VfdRefEntry = value; 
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

[XmlAttribute("listCount", Namespace="x-schema:FdtFFDataTypesSchema.xml")]
public string listCount { 
get { 
 return m_listCount; 
} 
set  { 
m_listCount = value; 
} 
} 
}
}
