/*
 * Models a functions node of the DTM functions schema as an XmlSerializer tree: an optional Status
 * child, four repeatable child lists, and label, name, help and nodeId attributes. The Functions
 * list holds further Functions objects, so the structure can nest to any depth and serialization
 * recurses through it. Each list starts empty rather than null, so new and deserialized objects
 * accept Add calls at once.
 */
using System.Collections;
using System.Xml;
using System.Xml.Serialization;
using CommonServices;
using CommonServices.Xml;
namespace Fdt.Xml.DTMFunctionsSchema {
public class Functions : XmlSettingsBase {

private Status m_Status;

private string m_nodeId;
[XmlIgnoreAttribute()]
public bool nodeIdSpecified = false;

private string m_label;

private string m_name;

private string m_help;

/// <summary>
/// Untyped ArrayList; the XmlElement type on its property tells the serializer to read each
/// Function element into a Function item and to write items back under that name.
/// </summary>
private System.Collections.ArrayList m_Function = new System.Collections.ArrayList();

private System.Collections.ArrayList m_Document = new System.Collections.ArrayList();

private System.Collections.ArrayList m_StandardFunction = new System.Collections.ArrayList();

private System.Collections.ArrayList m_Functions = new System.Collections.ArrayList();

private System.Collections.ArrayList m_StandardFunctions = new System.Collections.ArrayList();

        /// <summary>
        /// Initializes a new instance of the <see cref="Functions"/> class.
        /// </summary>
        public Functions() {
}
[XmlElement("Status", typeof(Status), Namespace="x-schema:DTMFunctionsSchema.xml")]
public Status Status { 
get { 
 return m_Status; 
} 
set  { 
m_Status = value; 
} 
} 

[XmlElement("Function", typeof(Function), Namespace="x-schema:DTMFunctionsSchema.xml")]
public System.Collections.ArrayList Function { 
get { 
 return m_Function; 
} 
set  { 
m_Function = value; 
} 
} 

[XmlElement("Document", typeof(Document), Namespace="x-schema:DTMFunctionsSchema.xml")]
public System.Collections.ArrayList Document { 
get { 
 return m_Document; 
} 
set  { 
m_Document = value; 
} 
} 

[XmlElement("StandardFunction", typeof(StandardFunction), Namespace="x-schema:DTMFunctionsSchema.xml")]
public System.Collections.ArrayList StandardFunction { 
get { 
 return m_StandardFunction; 
} 
set  { 
m_StandardFunction = value; 
} 
} 

/// <summary>
/// The property name differs from the element name Functions: the XML sees only the element name,
/// while code uses Functionss.
/// </summary>
[XmlElement("Functions", typeof(Functions), Namespace="x-schema:DTMFunctionsSchema.xml")]
public System.Collections.ArrayList Functionss { 
get { 
 return m_Functions; 
} 
set  { 
m_Functions = value; 
} 
} 

[XmlElement("StandardFunctions", typeof(StandardFunctions), Namespace="x-schema:DTMFunctionsSchema.xml")]
public System.Collections.ArrayList StandardFunctions { 
get { 
 return m_StandardFunctions; 
} 
set  { 
m_StandardFunctions = value; 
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

/// <summary>
/// label and help use the functions schema namespace, while name and nodeId use the data types
/// schema namespace, so the writer emits different prefixes for them.
/// </summary>
[XmlAttribute("label", Namespace="x-schema:DTMFunctionsSchema.xml")]
public string label { 
get { 
 return m_label; 
} 
set  { 
m_label = value; 
} 
} 

[XmlAttribute("name", Namespace="x-schema:FDTDataTypesSchema.xml")]
public string name { 
get { 
 return m_name; 
} 
set  { 
m_name = value; 
} 
} 

[XmlAttribute("help", Namespace="x-schema:DTMFunctionsSchema.xml")]
public string help { 
get { 
 return m_help; 
} 
set  { 
m_help = value; 
} 
} 
}
}
