using System.Collections.Generic;
using System.Xml.Serialization;

namespace DorsaRel
{
    /// <summary>
    /// Holds trending data sets. Each inner list is written as one Record element under Records.
    /// </summary>
    public class Trending
    {
        public void AddDataset(List<Variable> dataSet)
        {
            dataSets.Add(dataSet);
        }

        [XmlArray("Records")]
        [XmlArrayItem("Record", typeof(List<Variable>))]
        public List<List<Variable>> dataSets = new List<List<Variable>>();
    }
}
