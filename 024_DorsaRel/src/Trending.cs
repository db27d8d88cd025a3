using System.Collections.Generic;
using System.Xml.Serialization;

namespace DorsaRel
{
    /// <summary>
    /// Not public, so XmlSerializer cannot serialize this type.
    /// </summary>
    class Trending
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
