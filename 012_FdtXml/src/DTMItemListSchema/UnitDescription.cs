/*
 * Gives a unit description as XML. It holds an ItemReference child from the item list schema and
 * an EnumeratorEntry child from the data types schema, plus an optional nodeId attribute.
 */
using System.Xml;
using System.Xml.Serialization;
using CommonServices;
using CommonServices.Xml;
namespace Fdt.Xml.DTMItemListSchema {
public class UnitDescription : XmlSettingsBase {

private ItemReference m_ItemReference;

private Fdt.Xml.FDTDataTypesSchema.EnumeratorEntry m_EnumeratorEntry;

/// <summary>
/// Once any value, even null, is assigned through nodeId, nodeIdSpecified stays true. Set the flag
/// back to false by hand to drop the attribute.
/// </summary>
private string m_nodeId;
[XmlIgnoreAttribute()]
public bool nodeIdSpecified = false;

        /// <summary>
        /// Initializes a new instance of the <see cref="UnitDescription"/> class.
        /// </summary>
        public UnitDescription() {
}
[XmlElement("ItemReference", typeof(ItemReference), Namespace="x-schema:DTMItemListSchema.xml")]
public ItemReference ItemReference { 
get { 
 return m_ItemReference; 
} 
set  { 
m_ItemReference = value; 
} 
} 

[XmlElement("EnumeratorEntry", typeof(Fdt.Xml.FDTDataTypesSchema.EnumeratorEntry), Namespace="x-schema:FDTDataTypesSchema.xml")]
public Fdt.Xml.FDTDataTypesSchema.EnumeratorEntry EnumeratorEntry { 
get { 
 return m_EnumeratorEntry; 
} 
set  { 
m_EnumeratorEntry = value; 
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
