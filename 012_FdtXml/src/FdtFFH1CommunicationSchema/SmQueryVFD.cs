/*
 * Holds a query for a VFD as XML attributes: the tag and vfdTag strings, plus an optional nodeId.
 */
using System.Xml;
using System.Xml.Serialization;
using CommonServices;
using CommonServices.Xml;
namespace Fdt.Xml.FdtFFH1CommunicationSchema {
public class SmQueryVFD : XmlSettingsBase {

private string m_nodeId;
[XmlIgnoreAttribute()]
public bool nodeIdSpecified = false;

/// <summary>
/// tag uses the data types schema namespace and vfdTag the FF data types namespace. Neither has a
/// Specified flag, so each is omitted only when null.
/// </summary>
private string m_tag;
private string m_vfdTag;

        /// <summary>
        /// Initializes a new instance of the <see cref="SmQueryVFD"/> class.
        /// </summary>
        public SmQueryVFD() {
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

[XmlAttribute("tag", Namespace="x-schema:FDTDataTypesSchema.xml")]
public string tag { 
get { 
 return m_tag; 
} 
set  { 
m_tag = value; 
} 
} 

[XmlAttribute("vfdTag", Namespace="x-schema:FdtFFDataTypesSchema.xml")]
public string vfdTag { 
get { 
 return m_vfdTag; 
} 
set  { 
m_vfdTag = value; 
} 
} 
}
}
