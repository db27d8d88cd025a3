/*
 * Collects variable data sets for XML. Each list passed to AddDataset is stored as is and written
 * as one DataRecord inside DataRecords, next to a device record string and a record count.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace DorsaRel
{
    public class Cloning
    {
        /// <summary>
        /// Adding a data set leaves NumberOfRecord unchanged, so callers set the count on their
        /// own.
        /// </summary>
        public void AddDataset(List<Variable> dataSet)
        {
            dataSets.Add(dataSet);
        }

       [XmlArray("DataRecords")]
        [XmlArrayItem("DataRecord", typeof(List<Variable>))]
        public List<List<Variable>> dataSets = new List<List<Variable>>();

 
        public string DeviceRecord { get; set; }
        public int NumberOfRecord { get; set; }
    }
}
