/*
 * Describes one control entry read from XML: most settings are string attributes, two are
 * integers, and an optional choice list and validator come from child elements that stay null when
 * absent.
 */
using System.Xml.Serialization;

namespace DorsaRel
{

    public class ControlData
    {
        [XmlAttribute("tag")]
        public string Tag {   get; set; }

        [XmlAttribute("name")]
        public string Name {   get; set; }

        [XmlAttribute("group")]
        public string Group {   get; set; }

        [XmlAttribute("id")]
        public string Id {   get; set; }

        [XmlAttribute("regexPattern")]
        public string RegexPattern {   get; set; }

        [XmlAttribute("isDisplay")]
        public string IsDisplay {   get; set; }

        [XmlAttribute("stringLength")]
        public string StringLength {   get; set; }

        [XmlAttribute("languageKey")]
        public string LanguageKey {   get; set; }

        /// <summary>
        /// Being an int, this attribute and version must hold whole numbers, or XmlSerializer fails
        /// while deserializing.
        /// </summary>
        [XmlAttribute("diagLevel")]
        public int DiagLevel {   get; set; }

        [XmlAttribute("version")]
        public int version {   get; set; }

        [XmlElement(ElementName = "ChoiceCollection")]
        public ChoiceCollection ChoiceCollection {   get; set; }

        [XmlElement(ElementName = "Validator")]
        public Validator Validator {   get; set; }        
    }
}
