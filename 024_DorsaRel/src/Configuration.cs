/*
 * Holds a timestamped list of variables, written as Variable items inside a Dateset element;
 * AddVariable appends to that list.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace DorsaRel
{
   
    public class Configuration
    {
        /// <summary>
        /// The empty default means a new instance writes an empty Timestamp attribute instead of
        /// leaving it out.
        /// </summary>
        [XmlAttribute]
        public string Timestamp { get; set; } = "";

        [XmlArray("Dateset")]
        [XmlArrayItem("Variable", typeof(Variable))]
        public List<Variable> Varis = new List<Variable>();

        public void AddVariable(Variable Vari)
        {
            Varis.Add(Vari);
        }
    }
}
