/*
 * Is the Dataset root document with two Variable lists, one for system variables and one for
 * ordinary variables.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace DorsaRel
{
    [XmlRoot("Dataset")]
    public class Dataset
    {
        /// <summary>
        /// Items here are named SystemVariable, while the ordinary list below uses Variable.
        /// </summary>
        [XmlArray("SystemVariables")]
        [XmlArrayItem("SystemVariable", typeof(Variable))]
        public List<Variable> SysVaris = new List<Variable>();

        [XmlArray("Variables")]
        [XmlArrayItem("Variable", typeof(Variable))]
        public List<Variable> Varis = new List<Variable>();

        /// <summary>
        /// Both Add methods append without checking for null or duplicate names.
        /// </summary>
        public void AddVariable(Variable Vari)
        {
            Varis.Add(Vari);
        }

        public void AddSysVariable(Variable Vari)
        {
            SysVaris.Add(Vari);
        }
    }
}
