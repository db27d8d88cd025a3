/*
 * Stores several Variable lists, each written as a Variables element inside the Datesets wrapper.
 * AddDataset stores the list reference, so later edits to it show up.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace DorsaRel
{
    public class OfflineConfiguration
    {
        [XmlArray("Datesets")]
        [XmlArrayItem("Variables", typeof(List<Variable>))]
        public List<List<Variable>> dataSets = new List<List<Variable>>();

        public void AddDataset(List<Variable> dataSet)
        {
            dataSets.Add(dataSet);
        }
    }
}
