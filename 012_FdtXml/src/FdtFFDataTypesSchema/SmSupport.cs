/*
 * Stores an SM support value for XML as a hexBinary byte array, along with readAccess and
 * writeAccess flags and an optional nodeId. nodeId, readAccess and writeAccess each have a
 * Specified flag that their setter raises, so only assigned values are written.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using CommonServices;
using CommonServices.Xml;
namespace Fdt.Xml.FdtFFDataTypesSchema {
public class SmSupport : XmlSettingsBase {

private string m_nodeId;
[XmlIgnoreAttribute()]
public bool nodeIdSpecified = false;

[XmlIgnoreAttribute()]
public bool readAccessSpecified = false;

[XmlIgnoreAttribute()]
public bool writeAccessSpecified = false;

private byte[] m_smSupport;

/// <summary>
/// Convert.ChangeType parses the text, so readAccess starts true and writeAccess false. These
/// defaults stay out of the XML until a setter raises the matching Specified flag.
/// </summary>
private bool m_readAccess = (bool) System.Convert.ChangeType("true", typeof(bool));

private bool m_writeAccess = (bool) System.Convert.ChangeType("false", typeof(bool));

        /// <summary>
        /// Initializes a new instance of the <see cref="SmSupport"/> class.
        /// </summary>
        public SmSupport() {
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

/// <summary>
/// hexBinary writes each byte as two hex digits, so the bytes 0x0A and 0xFF become 0AFF. A null
/// array leaves the attribute out.
/// </summary>
[XmlAttribute("smSupport", DataType="hexBinary", Namespace="x-schema:FdtFFDataTypesSchema.xml")]
public byte[] smSupport { 
get { 
 return m_smSupport; 
} 
set  { 
m_smSupport = value; 
} 
} 
}
}
