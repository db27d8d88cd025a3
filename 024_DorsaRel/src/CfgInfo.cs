/*
 * Holds a list of Item entries that XmlSerializer writes as repeated, unwrapped Item elements;
 * AddItem appends to it.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace DorsaRel
{
    public class CfgInfo
    {
        public void AddItem(Item item)
        {
            this.items.Add(item);
        }

        [XmlElement("Item")]
        public List<Item> items = new List<Item>();
    }
}
