/*
 * Describes a positioner through string fields that start empty rather than null. Two of them use
 * XML element names that differ from their property names.
 */
using System.Xml.Serialization;

namespace DorsaRel
{
    public class PositionerInfo
    {
        public string DeviceId { get; set; } = "";

        [XmlElement("DeviceSerialNumber")]
        public string DeviceSn { get; set; } = "";

        public string DeviceType { get; set; } = "";

        public string DeviceMode { get; set; } = "";

        public string Tag { get; set; } = "";

        [XmlElement("FirmwareInfomation")]
        public string Fwinfo { get; set; } = "";
    }
}
