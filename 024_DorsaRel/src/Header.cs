/*
 * Carries document header metadata as string attributes. XmlSerializer leaves out an attribute
 * whose property is null.
 */
using System.Xml.Serialization;

namespace DorsaRel
{
    public class Header
    {
        [XmlAttribute("date")]
        public string Date
        { get; set; }
        [XmlAttribute("deviceTag")]
        public string DeviceTag
        { get; set; }
        [XmlAttribute("deviceId")]
        public string DeviceId
        { get; set; }
        [XmlAttribute("serialNumber")]
        public string SerialNumber
        { get; set; }
        [XmlAttribute("deviceTypeID")]
        public string DeviceTypeID
        { get; set; }
        [XmlAttribute("manufacturerID")]
        public string ManufacturerID
        { get; set; }
        [XmlAttribute("time_end")]
        public string Time_end
        { get; set; }
        [XmlAttribute("time_t")]
        public string Time_t
        { get; set; }
        [XmlAttribute("started")]
        public string Started
        { get; set; }
        [XmlAttribute("UserName")]
        public string UserName
        { get; set; }
        /// <summary>
        /// The lowercase property name is kept as is, and the attribute name matches it.
        /// </summary>
        [XmlAttribute("by")]
        public string by
        { get; set; }
        
        /// <summary>
        /// Defaults to "0", so this attribute is written even when nothing sets it.
        /// </summary>
        [XmlAttribute("Source")]
        public string Source { get; set; } = "0";
    }
}
