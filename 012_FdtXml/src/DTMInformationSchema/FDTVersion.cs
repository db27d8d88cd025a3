/*
 * Carries an FDT version for XmlSerializer as major and minor double attributes, plus an optional
 * nodeId.
 */
using System.Xml;
using System.Xml.Serialization;
using CommonServices;
using CommonServices.Xml;
namespace Fdt.Xml.DTMInformationSchema {
public class FDTVersion : XmlSettingsBase {

private string m_nodeId;
[XmlIgnoreAttribute()]
public bool nodeIdSpecified = false;

/// <summary>
/// Neither double has a Specified flag to suppress it, so an unset major or minor is written as 0.
/// </summary>
private double m_major;

private double m_minor;

        /// <summary>
        /// Initializes a new instance of the <see cref="FDTVersion"/> class.
        /// </summary>
        public FDTVersion() {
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

[XmlAttribute("major", Namespace="x-schema:DTMInformationSchema.xml")]
public double major { 
get { 
 return m_major; 
} 
set  { 
m_major = value; 
} 
} 

[XmlAttribute("minor", Namespace="x-schema:DTMInformationSchema.xml")]
public double minor { 
get { 
 return m_minor; 
} 
set  { 
m_minor = value; 
} 
} 
}
}
