/*
 * Maps an audit-trail device status event to XML. It holds a StatusInformation child element from
 * the data types schema, plus nodeId and statusFlag attributes. nodeId is written only after its
 * setter has raised nodeIdSpecified.
 */
using System.Xml;
using System.Xml.Serialization;
using CommonServices;
using CommonServices.Xml;
namespace Fdt.Xml.DTMAuditTrailSchema {
public class AuditTrailDeviceStatusEvent : XmlSettingsBase {

private Fdt.Xml.FDTDataTypesSchema.StatusInformation m_StatusInformation;

private string m_nodeId;
[XmlIgnoreAttribute()]
public bool nodeIdSpecified = false;

/// <summary>
/// Starts at the enum's zero value and has no Specified flag beside it, so it is written even when
/// it was never set.
/// </summary>
private statusFlagEnum m_statusFlag;

        /// <summary>
        /// Initializes a new instance of the <see cref="AuditTrailDeviceStatusEvent"/> class.
        /// </summary>
        public AuditTrailDeviceStatusEvent() {
}
[XmlElement("StatusInformation", typeof(Fdt.Xml.FDTDataTypesSchema.StatusInformation), Namespace="x-schema:FDTDataTypesSchema.xml")]
public Fdt.Xml.FDTDataTypesSchema.StatusInformation StatusInformation { 
get { 
 return m_StatusInformation; 
} 
set  { 
m_StatusInformation = value; 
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

[XmlAttribute("statusFlag", Namespace="x-schema:FDTDataTypesSchema.xml")]
public statusFlagEnum statusFlag { 
get { 
 return m_statusFlag; 
} 
set  { 
m_statusFlag = value; 
} 
} 
}
}
