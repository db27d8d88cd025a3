/*
 * Holds one set of valve KPI values for XML, each stored as a string so the serializer writes the
 * text exactly as given, with no number formatting. DataSource and TimeStamp1 are attributes,
 * every other property is a child element, and null values are left out.
 */
using System.Xml.Serialization;

namespace DorsaRel
{
    public class ValveKpi
    {
     
        /// <summary>
        /// TimeStamp1 and TimeStamp both map to the name TimeStamp, one as an attribute and one as
        /// a child element, so the two can carry different values.
        /// </summary>
        [XmlAttribute("TimeStamp")]
        public string TimeStamp1 { get; set; }
      
        [XmlAttribute("DataSource")]
        public string DataSource { get; set; }

        [XmlElement("Pressure Units")]
        public string PressureUnits
        { get; set; }

        [XmlElement("TimeStamp")]
        public string TimeStamp
        { get; set; }

        [XmlElement("OVDCommand")]
        public string OVDCommand
        { get; set; }

        [XmlElement("TimeStampSeconds")]
        public string TimeStampSeconds
        { get; set; }

        [XmlElement("StickSlipFlag")]
        public string StickSlipFlag
        { get; set; }

        [XmlElement("ObstructionFlag")]
        public string ObstructionFlag
        { get; set; }

        [XmlElement("VHI")]
        public string VHI
        { get; set; }

        [XmlElement("Friction")]
        public string Friction
        { get; set; }

        [XmlElement("SRLower")]
        public string SRLower
        { get; set; }


        [XmlElement("SRUpper")]
        public string SRUpper
        { get; set; }

        [XmlElement("StickSlipAmplitude")]
        public string StickSlipAmplitude
        { get; set; }

        [XmlElement("StickSlipRatio")]
        public string StickSlipRatio
        { get; set; }

        [XmlElement("PosCycleRate")]
        public string PosCycleRate
        { get; set; }

        [XmlElement("SPCycleRate")]
        public string SPCycleRate
        { get; set; }

        [XmlElement("PosCycleAmplitude")]
        public string PosCycleAmplitude
        { get; set; }

        [XmlElement("SPCycleAmplitude")]
        public string SPCycleAmplitude
        { get; set; }

        [XmlElement("RMSError")]
        public string RMSError
        { get; set; }

        [XmlElement("Offset")]
        public string Offset
        { get; set; }

        [XmlElement("TSOCount")]
        public string TSOCount
        { get; set; }

        [XmlElement("TSORate")]
        public string TSORate
        { get; set; }

        [XmlElement("ObstructionValue")]
        public string ObstructionValue
        { get; set; }

        [XmlElement("CalibrationError")]
        public string CalibrationError
        { get; set; }

        [XmlElement("UpPressure")]
        public string UpPressure
        { get; set; }


        [XmlElement("DnPressure")]
        public string DnPressure
        { get; set; }
    }
}
