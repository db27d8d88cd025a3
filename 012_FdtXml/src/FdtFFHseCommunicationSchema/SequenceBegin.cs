/*
 * Marks the start of a sequence in XML with optional sequenceTime and delayTime uint attributes
 * and a communicationReference string.
 */
using System.Xml;
using System.Xml.Serialization;
using CommonServices;
using CommonServices.Xml;
namespace Fdt.Xml.FdtFFHseCommunicationSchema {
public class SequenceBegin : XmlSettingsBase {

private uint m_sequenceTime;
/// <summary>
/// sequenceTimeSpecified and delayTimeSpecified let 0 be written on purpose: assigning 0 raises the
/// flag, while a time that was never set stays out of the XML.
/// </summary>
[XmlIgnoreAttribute()]
public bool sequenceTimeSpecified = false;

private uint m_delayTime;
[XmlIgnoreAttribute()]
public bool delayTimeSpecified = false;

/// <summary>
/// Has no Specified flag, so a null reference is omitted and any other string is written as it is.
/// </summary>
private string m_communicationReference;

        /// <summary>
        /// Initializes a new instance of the <see cref="SequenceBegin"/> class.
        /// </summary>
        public SequenceBegin() {
}
[XmlAttribute("sequenceTime", Namespace="x-schema:FdtFFHseCommunicationSchema.xml")]
public uint sequenceTime { 
get { 
 return m_sequenceTime; 
} 
set  { 
m_sequenceTime = value; 
sequenceTimeSpecified = true;
} 
} 

[XmlAttribute("delayTime", Namespace="x-schema:FdtFFHseCommunicationSchema.xml")]
public uint delayTime { 
get { 
 return m_delayTime; 
} 
set  { 
m_delayTime = value; 
delayTimeSpecified = true;
} 
} 

[XmlAttribute("communicationReference", Namespace="x-schema:FdtFFDataTypesSchema.xml")]
public string communicationReference { 
get { 
 return m_communicationReference; 
} 
set  { 
m_communicationReference = value; 
} 
} 
}
}
