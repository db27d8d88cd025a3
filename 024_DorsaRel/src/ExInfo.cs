/*
 * Groups four info sections, all created in the constructor so none is null on a new instance. ID,
 * Status and Timestamp are string child elements that default to "1", "1" and "0".
 */
using System.Xml.Serialization;

namespace DorsaRel
{
    public class ExInfo
    {
        public ExInfo()
        {
            this.CfgInfo = new CfgInfo();
            this.DevInfo = new DevInfo();
            this.DataInfo = new DataInfo();
            this.RetInfo = new RetInfo();
        }

        public CfgInfo CfgInfo { get; set; }

        public DevInfo DevInfo { get; set; }

        public DataInfo DataInfo { get; set; }

        public RetInfo RetInfo { get; set; }

        [XmlElement]
        public string ID { get; set; } = "1";

        [XmlElement]
        public string Status { get; set; } = "1";

        [XmlElement]
        public string Timestamp { get; set; } = "0";
    }
}
