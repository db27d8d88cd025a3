/*
 * Bundles four sub-objects, created in the constructor so they start non-null, with ID, Status and
 * Timestamp written as child elements.
 */
using System.Xml.Serialization;

namespace DorsaRel
{
    public class PHistInfo
    {
	    public PHistInfo()
	    {
		    CfgInfo = new CfgInfo();
		    DevInfo = new DevInfo();
		    DataInfo = new DataInfo();
		    RetInfo = new RetInfo();
	    }

        public CfgInfo CfgInfo { get; set; }

        public DevInfo DevInfo { get; set; }

        public DataInfo DataInfo { get; set; }

        public RetInfo RetInfo { get; set; }

        [XmlElement]
        public string ID { get; set; }

        [XmlElement]
        public string Status { get; set; }

        [XmlElement]
        public string Timestamp { get; set; }
    }
}
