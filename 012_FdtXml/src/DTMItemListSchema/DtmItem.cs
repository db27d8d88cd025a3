/*
 * Describes one DTM item value for XML: optional TimeStamp, Quality, Variant and ItemError child
 * elements, followed by nodeId and id attributes. Any child that is null is left out of the
 * output.
 */
using System.Xml;
using System.Xml.Serialization;
using CommonServices;
using CommonServices.Xml;
namespace Fdt.Xml.DTMItemListSchema {
public class DtmItem : XmlSettingsBase {

private TimeStamp m_TimeStamp;

private Quality m_Quality;

/// <summary>
/// Variant comes from the data types schema namespace, while the other three children use the item
/// list namespace, so its element carries a different prefix.
/// </summary>
private Fdt.Xml.FDTDataTypesSchema.Variant m_Variant;

private ItemError m_ItemError;

private string m_nodeId;
[XmlIgnoreAttribute()]
public bool nodeIdSpecified = false;

private string m_id;

        /// <summary>
        /// Initializes a new instance of the <see cref="DtmItem"/> class.
        /// </summary>
        public DtmItem() {
}
[XmlElement("TimeStamp", typeof(TimeStamp), Namespace="x-schema:DTMItemListSchema.xml")]
public TimeStamp TimeStamp { 
get { 
 return m_TimeStamp; 
} 
set  { 
m_TimeStamp = value; 
} 
} 

[XmlElement("Quality", typeof(Quality), Namespace="x-schema:DTMItemListSchema.xml")]
public Quality Quality { 
get { 
 return m_Quality; 
} 
set  { 
m_Quality = value; 
} 
} 

[XmlElement("Variant", typeof(Fdt.Xml.FDTDataTypesSchema.Variant), Namespace="x-schema:FDTDataTypesSchema.xml")]
public Fdt.Xml.FDTDataTypesSchema.Variant Variant { 
get { 
 return m_Variant; 
} 
set  { 
m_Variant = value; 
} 
} 

[XmlElement("ItemError", typeof(ItemError), Namespace="x-schema:DTMItemListSchema.xml")]
public ItemError ItemError { 
get { 
 return m_ItemError; 
} 
set  { 
m_ItemError = value; 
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
/// id has no Specified flag, so a null id is left out of the XML. nodeId is instead controlled by
/// nodeIdSpecified.
/// </summary>
[XmlAttribute("id", Namespace="x-schema:FDTDataTypesSchema.xml")]
public string id { 
get { 
 return m_id; 
} 
set  { 
m_id = value; 
} 
} 
}
}
