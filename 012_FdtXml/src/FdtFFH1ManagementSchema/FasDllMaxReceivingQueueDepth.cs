/*
 * Carries a FAS DLL maximum receiving queue depth as a ushort XML attribute, along with
 * readAccess, writeAccess and nodeId. Each of these three optional attributes has a Specified flag
 * that its setter raises, so only the assigned ones are written.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using CommonServices;
using CommonServices.Xml;
namespace Fdt.Xml.FdtFFH1ManagementSchema {
public class FasDllMaxReceivingQueueDepth : XmlSettingsBase {

private string m_nodeId;
[XmlIgnoreAttribute()]
public bool nodeIdSpecified = false;

[XmlIgnoreAttribute()]
public bool readAccessSpecified = false;

[XmlIgnoreAttribute()]
public bool writeAccessSpecified = false;

/// <summary>
/// A ushort holds 0 to 65535, and attribute text outside that range fails to deserialize. With no
/// Specified flag, the value is written as 0 when it was never set.
/// </summary>
private ushort m_fasDllMaxReceivingQueueDepth;

/// <summary>
/// Parsed from text into true and false. When reading XML, an absent attribute keeps this default
/// and leaves its Specified flag false.
/// </summary>
private bool m_readAccess = (bool) System.Convert.ChangeType("true", typeof(bool));

private bool m_writeAccess = (bool) System.Convert.ChangeType("false", typeof(bool));

        /// <summary>
        /// Initializes a new instance of the <see cref="FasDllMaxReceivingQueueDepth"/> class.
        /// </summary>
        public FasDllMaxReceivingQueueDepth() {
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

[XmlAttribute("readAccess", Namespace="x-schema:FDTDataTypesSchema.xml")]
public bool readAccess { 
get { 
 return m_readAccess; 
} 
set  { 
m_readAccess = value; 
readAccessSpecified = true;
} 
} 

[XmlAttribute("writeAccess", Namespace="x-schema:FDTDataTypesSchema.xml")]
public bool writeAccess { 
get { 
 return m_writeAccess; 
} 
set  { 
m_writeAccess = value; 
writeAccessSpecified = true;
} 
} 

[XmlAttribute("fasDllMaxReceivingQueueDepth", Namespace="x-schema:FdtFFH1ManagementSchema.xml")]
public ushort fasDllMaxReceivingQueueDepth { 
get { 
 return m_fasDllMaxReceivingQueueDepth; 
} 
set  { 
m_fasDllMaxReceivingQueueDepth = value; 
} 
} 
}
}
