/*
 * Serializes to an XML ViewSetting root holding a ControlDatas array of ControlData elements.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace DorsaRel
{
    [XmlRoot("ViewSetting")]
    public class ViewSetting
    {
        [XmlArray("ControlDatas"), XmlArrayItem("ControlData", typeof (ControlData))]
        public List<ControlData> controlDatas = new List<ControlData>();
    }
}
