/*
 * Holds a substitute value policy as the substituteType attribute, drawn from the nested enum,
 * plus an optional nodeId.
 */
using System.Xml;
using System.Xml.Serialization;
using CommonServices;
using CommonServices.Xml;
namespace Fdt.Xml.FDTDataTypesSchema {
public class SubstituteType : XmlSettingsBase {

private string m_nodeId;
[XmlIgnoreAttribute()]
public bool nodeIdSpecified = false;

/// <summary>
/// Defaults to lastValue, the enum's first member, and has no Specified flag, so that value is
/// written when nothing is set.
/// </summary>
private SubstituteType.substituteTypeEnum m_substituteType;

        /// <summary>
        /// Initializes a new instance of the <see cref="SubstituteType"/> class.
        /// </summary>
        public SubstituteType() {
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

[XmlAttribute("substituteType", Namespace="x-schema:FDTDataTypesSchema.xml")]
public SubstituteType.substituteTypeEnum substituteType { 
get { 
 return m_substituteType; 
} 
set  { 
m_substituteType = value; 
} 
} 

/// <summary>
/// The XmlEnum names give the exact attribute text. Renaming a member leaves the XML unchanged, but
/// changing a name string stops XML that uses the old text from being read.
/// </summary>
public enum substituteTypeEnum {

[XmlEnum("lastValue")]
lastValue,

[XmlEnum("lastValidValue")]
lastValidValue,

[XmlEnum("upperRange")]
upperRange,

[XmlEnum("lowerRange")]
lowerRange,
}
}
}
