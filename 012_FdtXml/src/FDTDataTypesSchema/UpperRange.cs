/*
 * Represents an upper range in XML with a NumberData child, a ChannelReference child and an
 * optional nodeId. Nothing here requires one child over the other; a child that is null is
 * omitted.
 */
using System.Xml;
using System.Xml.Serialization;
using CommonServices;
using CommonServices.Xml;
namespace Fdt.Xml.FDTDataTypesSchema {
public class UpperRange : XmlSettingsBase {

private NumberData m_NumberData;

private ChannelReference m_ChannelReference;

/// <summary>
/// nodeIdSpecified is public so the serializer can read it. Callers may set it to false again to
/// suppress nodeId.
/// </summary>
private string m_nodeId;
[XmlIgnoreAttribute()]
public bool nodeIdSpecified = false;

        /// <summary>
        /// Initializes a new instance of the <see cref="UpperRange"/> class.
        /// </summary>
        public UpperRange() {
}
[XmlElement("NumberData", typeof(NumberData), Namespace="x-schema:FDTDataTypesSchema.xml")]
public NumberData NumberData { 
get { 
 return m_NumberData; 
} 
set  { 
m_NumberData = value; 
} 
} 

[XmlElement("ChannelReference", typeof(ChannelReference), Namespace="x-schema:FDTDataTypesSchema.xml")]
public ChannelReference ChannelReference { 
get { 
 return m_ChannelReference; 
} 
set  { 
m_ChannelReference = value; 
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
}
}
