/*
 * Carries summary test results as string attributes: open and close response times, then average,
 * minimum and maximum values for several measures, plus a spring range pair. Because every value
 * is a string, nothing is parsed or range-checked here. The attribute names mix camelCase and
 * PascalCase, and each XML name must match exactly.
 */
using System.Xml.Serialization;

namespace DorsaRel
{
    public class GeneralResults
    {
        [XmlAttribute("responseTimeClose")]
        public string ResponseTimeClose { get; set; }
        [XmlAttribute("responseTimeOpen")]
        public string ResponseTimeOpen { get; set; }

        /// <summary>
        /// The _pres variants are stored apart from the plain friction values below them.
        /// </summary>
        [XmlAttribute("aveFric_pres")]
        public string AveFric_pres { get; set; }
        [XmlAttribute("minFric_pres")]
        public string MinFric_pres { get; set; }
        [XmlAttribute("maxFric_pres")]
        public string MaxFric_pres { get; set; }

        [XmlAttribute("hiSpringRange")]
        public string HiSpringRange { get; set; }
        [XmlAttribute("lowSpringRange")]
        public string LowSpringRange { get; set; }


        [XmlAttribute("aveFric")]
        public string AveFric { get; set; }
        [XmlAttribute("minFric")]
        public string MinFric { get; set; }
        [XmlAttribute("maxFric")]
        public string MaxFric { get; set; }

        /// <summary>
        /// From here on, attribute names start with a capital letter, unlike the ones above.
        /// </summary>
        [XmlAttribute("AverageHysteresis")]
        public string AverageHysteresis { get; set; }
        [XmlAttribute("MinHysteresis")]
        public string MinHysteresis { get; set; }
        [XmlAttribute("MaxHysteresis")]
        public string MaxHysteresis { get; set; }

        [XmlAttribute("AverageLinearity")]
        public string AverageLinearity { get; set; }
        [XmlAttribute("MinLinearity")]
        public string MinLinearity { get; set; }
        [XmlAttribute("MaxLinearity")]
        public string MaxLinearity { get; set; }
    }
}
