/*
 * Holds a block icon's nodeId and path as two XML attributes for XmlSerializer, with a
 * nodeIdSpecified flag that decides whether nodeId is written.
 */
using System.Xml;
using System.Xml.Serialization;
using CommonServices;
using CommonServices.Xml;
namespace Fdt.Xml.BtmDataTypesSchema {
public class BlockIcon : XmlSettingsBase {

private string m_nodeId;
/// <summary>
/// XmlSerializer checks this flag before it writes nodeId, and the nodeId setter turns the flag on.
/// </summary>
[XmlIgnoreAttribute()]
public bool nodeIdSpecified = false;

private string m_path;

        /// <summary>
        /// Initializes a new instance of the <see cref="BlockIcon"/> class.
        /// </summary>
        public BlockIcon() {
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

[XmlAttribute("path", Namespace="x-schema:FDTDataTypesSchema.xml")]
public string path { 
get { 
 return m_path; 
} 
set  { 
m_path = value; 
} 
} 
}
}
