/*
 * Wraps ValveKpi entries written as repeated ValveKpi elements with no wrapper; the list starts
 * empty.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace DorsaRel
{
    public class ValveKpis
    {
        [XmlElement(ElementName = "ValveKpi")]
        public List<ValveKpi> ListValveKpi {   get; set; } = new List<ValveKpi>();
    }
}
