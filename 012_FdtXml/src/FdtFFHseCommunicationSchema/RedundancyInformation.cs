/*
 * Reports redundancy details as XML attributes: a device redundancy state and a port, both ushort,
 * plus an optional nodeId.
 */
using System.Xml;
using System.Xml.Serialization;
using CommonServices;
using CommonServices.Xml;
namespace Fdt.Xml.FdtFFHseCommunicationSchema {
public class RedundancyInformation : XmlSettingsBase {

private string m_nodeId;
[XmlIgnoreAttribute()]
public bool nodeIdSpecified = false;

/// <summary>
/// Neither ushort has a Specified flag, so an unset state or port is written as 0. Attribute text
/// above 65535 fails to read.
/// </summary>
private ushort m_deviceRedundancyState;

private ushort m_port;

        /// <summary>
        /// Initializes a new instance of the <see cref="RedundancyInformation"/> class.
        /// </summary>
        public RedundancyInformation() {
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

[XmlAttribute("deviceRedundancyState", Namespace="x-schema:FdtFFHseCommunicationSchema.xml")]
public ushort deviceRedundancyState { 
get { 
 return m_deviceRedundancyState; 
} 
set  { 
m_deviceRedundancyState = value; 
} 
} 

/// <summary>
/// port uses the FF data types namespace rather than the HSE communication one.
/// </summary>
[XmlAttribute("port", Namespace="x-schema:FdtFFDataTypesSchema.xml")]
public ushort port { 
get { 
 return m_port; 
} 
set  { 
m_port = value; 
} 
} 
}
}
