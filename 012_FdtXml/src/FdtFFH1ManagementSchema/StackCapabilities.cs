/*
 * Groups the capabilities of a communication stack into one XML element. It holds seven optional
 * child elements, each its own type from the H1 management schema, plus a nodeId attribute. Each
 * child is held by reference and left out of the output when null, so a partial description
 * serializes with only the children that are set. The class does no checks across children; it
 * only stores what the serializer or a caller assigns.
 */
using System.Xml;
using System.Xml.Serialization;
using CommonServices;
using CommonServices.Xml;
namespace Fdt.Xml.FdtFFH1ManagementSchema {
public class StackCapabilities : XmlSettingsBase {

/// <summary>
/// All seven child types share the H1 management namespace and are written with the same prefix,
/// while nodeId uses the data types namespace.
/// </summary>
private FasArTypesAndRolesSupported m_FasArTypesAndRolesSupported;

private MaxDlsapAddressesSupported m_MaxDlsapAddressesSupported;

private MaxDlcepAddressesSupported m_MaxDlcepAddressesSupported;

private DlcepDeliveryFeaturesSupported m_DlcepDeliveryFeaturesSupported;

private VersionOfNmSpecSupported m_VersionOfNmSpecSupported;

private AgentFunctionsSupported m_AgentFunctionsSupported;

private FmsFeaturesSupported m_FmsFeaturesSupported;

private string m_nodeId;
[XmlIgnoreAttribute()]
public bool nodeIdSpecified = false;

        /// <summary>
        /// Initializes a new instance of the <see cref="StackCapabilities"/> class.
        /// </summary>
        public StackCapabilities() {
}
/// <summary>
/// The element names match the property and type names. Renaming a property does not change the
/// XML, but editing the name in XmlElement does.
/// </summary>
[XmlElement("FasArTypesAndRolesSupported", typeof(FasArTypesAndRolesSupported), Namespace="x-schema:FdtFFH1ManagementSchema.xml")]
public FasArTypesAndRolesSupported FasArTypesAndRolesSupported { 
get { 
 return m_FasArTypesAndRolesSupported; 
} 
set  { 
m_FasArTypesAndRolesSupported = value; 
} 
} 

[XmlElement("MaxDlsapAddressesSupported", typeof(MaxDlsapAddressesSupported), Namespace="x-schema:FdtFFH1ManagementSchema.xml")]
public MaxDlsapAddressesSupported MaxDlsapAddressesSupported { 
get { 
 return m_MaxDlsapAddressesSupported; 
} 
set  { 
m_MaxDlsapAddressesSupported = value; 
} 
} 

[XmlElement("MaxDlcepAddressesSupported", typeof(MaxDlcepAddressesSupported), Namespace="x-schema:FdtFFH1ManagementSchema.xml")]
public MaxDlcepAddressesSupported MaxDlcepAddressesSupported { 
get { 
 return m_MaxDlcepAddressesSupported; 
} 
set  { 
m_MaxDlcepAddressesSupported = value; 
} 
} 

[XmlElement("DlcepDeliveryFeaturesSupported", typeof(DlcepDeliveryFeaturesSupported), Namespace="x-schema:FdtFFH1ManagementSchema.xml")]
public DlcepDeliveryFeaturesSupported DlcepDeliveryFeaturesSupported { 
get { 
 return m_DlcepDeliveryFeaturesSupported; 
} 
set  { 
m_DlcepDeliveryFeaturesSupported = value; 
} 
} 

[XmlElement("VersionOfNmSpecSupported", typeof(VersionOfNmSpecSupported), Namespace="x-schema:FdtFFH1ManagementSchema.xml")]
public VersionOfNmSpecSupported VersionOfNmSpecSupported { 
get { 
 return m_VersionOfNmSpecSupported; 
} 
set  { 
m_VersionOfNmSpecSupported = value; 
} 
} 

[XmlElement("AgentFunctionsSupported", typeof(AgentFunctionsSupported), Namespace="x-schema:FdtFFH1ManagementSchema.xml")]
public AgentFunctionsSupported AgentFunctionsSupported { 
get { 
 return m_AgentFunctionsSupported; 
} 
set  { 
m_AgentFunctionsSupported = value; 
} 
} 

[XmlElement("FmsFeaturesSupported", typeof(FmsFeaturesSupported), Namespace="x-schema:FdtFFH1ManagementSchema.xml")]
public FmsFeaturesSupported FmsFeaturesSupported { 
get { 
 return m_FmsFeaturesSupported; 
} 
set  { 
m_FmsFeaturesSupported = value; 
} 
} 

/// <summary>
/// Setting nodeId raises nodeIdSpecified, which the serializer checks before writing the attribute.
/// Resetting the flag drops the attribute without clearing the value.
/// </summary>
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
