/*
 * Models one test for XML, with header, results, signature settings, steps and layout as ordered
 * child elements and type and guid as attributes. GetSteps turns the steps into readable text
 * through reflection and the alias names in DataManageConfig.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Reflection;


namespace DorsaRel
{
    public class Test
    {
        public Test()
        {
            this.Header = new Header();
            this.GeneralResults = new GeneralResults();
            this.SignatureSettings = new SignatureSettings();
            this.Layout = new Layout();
            this.Steps = new List<Step>();

        }

        [XmlElement("Header", Order = 1)]
        public Header Header { get; set; }

        [XmlElement("GeneralResults", Order = 2)]
        public GeneralResults GeneralResults { get; set; }

        [XmlElement("SignatureSettings", Order = 3)]
        public SignatureSettings SignatureSettings { get; set; }
    
        /// <summary>
        /// With XmlElement on a list, each step is written as its own Step element with no wrapper.
        /// Order places the steps after SignatureSettings and before Layout.
        /// </summary>
        [XmlElement("Step", Order = 4)]
        public List<Step> Steps;

        [XmlElement("Layout", Order = 5)]
        public Layout Layout { get; set; }

        [XmlAttribute("type")]
        public string Type { get; set; } = "";
       
        [XmlAttribute("guid")]
        public string Guid { get; set; } = "";

        /// <summary>
        /// XmlIgnore keeps this value in memory only, so it is never written or read back.
        /// </summary>
        [XmlIgnore]
        public string frictionPoints { get; set; } = "";

        /// <summary>
        /// Numbers the steps from 1. For each step it lists every non-null public property whose
        /// name is a key in DicAliasNames as "alias = value;". Example: a second step with one
        /// mapped property valued 5 gives "Step 2:\r\nalias = 5;\r\n". No steps gives "".
        /// </summary>
        public string GetSteps()
        {
            string Stepresults = "";
            int i = 1;
            foreach (var Step in Steps)
            {
                Stepresults += "Step " + i + ":\r\n";
                foreach (var pro in Step.GetType().GetProperties())
                {
                    if ((pro.GetValue(Step, null) != null &&
                     DataManageConfig.DicAliasNames.ContainsKey(pro.Name)))
                    {
                        Stepresults += DataManageConfig.DicAliasNames[pro.Name]
                            + " = " + pro.GetValue(Step, null) + ";";
                    }
                }
                Stepresults += "\r\n";
                i += 1;
            }
            return Stepresults;
        }

        public void AddStep(Step step)
        {
            Steps.Add(step);
        }
    }
}
