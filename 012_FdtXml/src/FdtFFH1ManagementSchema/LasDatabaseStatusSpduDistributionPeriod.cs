/*
 * Holds the LAS database status SPDU distribution period for XmlSerializer as a ushort attribute,
 * together with readAccess, writeAccess and nodeId. Each optional attribute is written only after
 * its setter raises the matching Specified flag.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using CommonServices;
using CommonServices.Xml;
namespace Fdt.Xml.FdtFFH1ManagementSchema {
public class LasDatabaseStatusSpduDistributionPeriod : XmlSettingsBase {

private string m_nodeId;
[XmlIgnoreAttribute()]
public bool nodeIdSpecified = false;

/// <summary>
/// readAccessSpecified and writeAccessSpecified start false, so the default access values below,
/// true and false, are not written until a caller assigns them.
/// </summary>
[XmlIgnoreAttribute()]
public bool readAccessSpecified = false;

[XmlIgnoreAttribute()]
public bool writeAccessSpecified = false;

/// <summary>
/// Has no Specified flag, so the period is written even when unset, as 0. Values above 65535 cannot
/// be stored or read.
/// </summary>
private ushort m_lasDatabaseStatusSpduDistributionPeriod;

private bool m_readAccess = (bool) System.Convert.ChangeType("true", typeof(bool));

private bool m_writeAccess = (bool) System.Convert.ChangeType("false", typeof(bool));

        /// <summary>
        /// Initializes a new instance of the <see cref="LasDatabaseStatusSpduDistributionPeriod"/> class.
        /// </summary>
        public LasDatabaseStatusSpduDistributionPeriod() {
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

[XmlAttribute("lasDatabaseStatusSpduDistributionPeriod", Namespace="x-schema:FdtFFH1ManagementSchema.xml")]
public ushort lasDatabaseStatusSpduDistributionPeriod { 
get { 
 return m_lasDatabaseStatusSpduDistributionPeriod; 
} 
set  { 
m_lasDatabaseStatusSpduDistributionPeriod = value; 
} 
} 
}
}
