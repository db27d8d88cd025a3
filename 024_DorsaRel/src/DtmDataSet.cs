/*
 * Groups Variable entries into three lists, each written under its own wrapper element with items
 * named Variable. With no XmlRoot attribute, the root element takes the class name. The Add
 * methods only append to their list and do no null or duplicate checks.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace DorsaRel
{
    public class DtmDataSet
    {
        public void AddUIDatas(Variable Vari)
        {
            UIDatas.Add(Vari);
        }

        public void AddSysVariable(Variable Vari)
        {
            SysVaris.Add(Vari);
        }

        public void AddDeviceDatas(Variable Vari)
        {
            DeviceDatas.Add(Vari);
        }

        [XmlArray("DeviceData")]
        [XmlArrayItem("Variable", typeof(Variable))]
        public List<Variable> DeviceDatas = new List<Variable>();

        /// <summary>
        /// Unlike Dataset, system items here are written as Variable rather than SystemVariable.
        /// </summary>
        [XmlArray("SystemVariables")]
        [XmlArrayItem("Variable", typeof(Variable))]
        public List<Variable> SysVaris = new List<Variable>();

        [XmlArray("UIData")]
        [XmlArrayItem("Variable", typeof(Variable))]
        public List<Variable> UIDatas = new List<Variable>();
    }
}
