/*
 * Converts one SVIFF XML signature into a single SignatureData whose Data holds a rebuilt XML
 * document. The content overload reads the device ID, tag and creation time, then reloads the same
 * XmlDocument from a fixed template and copies the test element's inner XML into it.
 * TransformSignatureSetting builds a settings element from the pressure attributes of the copied
 * tests, and that element is inserted into the template. TransformResult then rescales the
 * comma-separated samples and multiplies the step counts by five. The settings element must be
 * built first, because TransformResult reads its pressure unit for one test type.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using SytaNix.Signature;
using SytaNix;


namespace DataAnalysisModule
{
    public class SVIFFSignatureImporter : BaseSignatureImporter
    {
        #region Private Constants

        private const string _stepTest = "StepTest";
        private const string _rampTest = "RampTest";
        private const string _sigTest = "SigTest";

        #endregion

        #region Constructors

        public SVIFFSignatureImporter()
        {
            Calculator = new SVIFFSignatureCalculator();
        }

        #endregion

        #region Protected Methods

        protected override List<SignatureData> TransformFrom(string signatureDataFile)
        {
            // Only the bare file name is kept on the result; the content is read as text and
            // handled by the content overload.
            string signatureDataFileName = Path.GetFileName(signatureDataFile);
            string content = File.ReadAllText(signatureDataFile);
            return TransformFrom(signatureDataFileName, content);
        }

        protected override List<SignatureData> TransformFrom(string signatureDataFileName, string signatureContent)
        {
            var signatureList = new List<SignatureData>();

            var signatureData = new SignatureData();
            // UserName is the current operating-system account, not a value taken from the file.
            signatureData.UserName = Environment.UserName;
            signatureData.Filename = signatureDataFileName;


            string content = signatureContent;
            var doc = new XmlDocument();
            // With no resolver, LoadXml does not fetch external DTDs or entities referenced by the
            // content.
            doc.XmlResolver = null;
            doc.LoadXml(content);

            //DeviceID
            var node = doc.SelectSingleNode(hv.ij.he());
            // DeviceID has no null check, so a document without that node throws
            // NullReferenceException, while Tag and CreateTime have fallbacks.
            signatureData.DeviceID = node.Value;

            //Tag
            node = doc.SelectSingleNode(hv.ij.hF());
            signatureData.Tag = node == null ? hv.ij.a() : node.Value;

            //CreateTime
            node = doc.SelectSingleNode(hv.ij.hf());
            if (node != null)
            {
                // The value must parse as an Int32 before ConversionUtil.ConvertFromTime converts
                // it; a missing node falls back to the local current time.
                signatureData.CreateTime = ConversionUtil.ConvertFromTime(Convert.ToInt32(node.Value));
            }
            else
            {
                signatureData.CreateTime = DateTime.Now;
            }

            //Type
            node = doc.SelectSingleNode(hv.ij.hG());
            // The type comes from the matched element's name via TransformTypePortfolio. Its inner
            // XML is saved now because the LoadXml below discards the source document.
            string type = TransformTypePortfolio(node.Name);
            string innerXml = node.InnerXml;

            // doc is reused: loading the template replaces all earlier content, so every later
            // selection runs against the template.
            string xml = hv.ij.hg();
            doc.LoadXml(xml);
            node = doc.SelectSingleNode(hv.ij.hH());
            node.Attributes[hv.ij.Fk()].Value = type;
            // The saved test XML is pasted under the template node whose type attribute was just
            // set to the mapped type.
            node.InnerXml = innerXml;

            // The settings are built from the pasted tests and inserted after the node chosen by
            // Fi(). That node must be a child of node for InsertAfter to succeed.
            XmlNode innerNode = TransformSignatureSetting(doc);
            XmlNode insertNode = doc.SelectSingleNode(hv.ij.Fi());
            node.InsertAfter(innerNode, insertNode);

            // TransformResult runs after the insert because it reads the pressure unit from the
            // new settings element.
            TransformResult(doc, innerNode, type);
            signatureData.Data = doc.OuterXml;

            signatureData.Type = SignatureInformationExtractUtil.ExtractType(doc);
            signatureList.Add(signatureData);

            // The list always holds exactly one SignatureData.
            return signatureList;
        }

        /// <summary>
        /// Same as the two-argument overload; loadType is written into the guid attribute of each
        /// Test element, as the fixed-width importer does.
        /// </summary>
        protected override List<SignatureData> TransformFrom(string signatureDataFileName, string signatureContent, string loadType)
        {
            return WriteTestGuid(TransformFrom(signatureDataFileName, signatureContent), loadType);
        }

        private void TransformResult(XmlDocument doc, XmlNode settingsNode, string type)
        {
            XmlNodeList list = doc.SelectNodes(hv.ij.Hs());
            foreach (XmlNode stepTestNode in list)
            {
                // Trailing commas and empty items are dropped, and values are read in pairs. An
                // odd count makes datas[i + 1] throw IndexOutOfRangeException.
                string[] datas = stepTestNode.InnerText.TrimEnd(',').Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                var temp = new List<string>();
                for (int i = 0; i < datas.Length; i += 2)
                {
                    // The first value of each pair is scaled from a 0 to 16384 range to percent,
                    // so 8192 becomes 50.
                    temp.Add((ToolUtility.FloatCultureParse(datas[i]) / 16384f * 100).ToString(System.Globalization.CultureInfo.InvariantCulture));
                    if (type == hv.ij.Cu())
                    {
                        // For the Cu() type the second value is multiplied by a full-scale factor
                        // chosen by the EN attribute of the settings element, so 1000 with the
                        // 0.005 factor gives 5. EN must be present there, or Attributes returns
                        // null here.
                        string pressureUnit = settingsNode.Attributes[hv.ij.EN()].Value;
                        float pressureFullScale = GetHartPressureUnitFullScale(pressureUnit);
                        temp.Add((ToolUtility.FloatCultureParse(datas[i + 1]) * pressureFullScale).ToString(System.Globalization.CultureInfo.InvariantCulture));
                    }
                    else
                    {
                        // For every other type, the second value is scaled to percent in the same
                        // way as the first.
                        temp.Add((ToolUtility.FloatCultureParse(datas[i + 1]) / 16384f * 100).ToString(System.Globalization.CultureInfo.InvariantCulture));
                    }
                }
                stepTestNode.InnerText = string.Join(hv.ij.cw(), temp.ToArray());
            }

            XmlNodeList list1 = doc.SelectNodes(hv.ij.ht());
            foreach (XmlNode stepCountNode in list1)
            {
                // Each matched count must be an integer and is multiplied by five, so 12 becomes
                // 60.
                int count = int.Parse(stepCountNode.Value);
                stepCountNode.Value = (count * 5).ToString();
            }
            // For Cu() a second pass swaps each pair, so the converted pressure comes first and
            // the percent value second.
            if (type == hv.ij.Cu())
            {
                foreach (XmlNode stepTestNode in doc.SelectNodes(hv.ij.Hs()))
                {
                    string[] datas = stepTestNode.InnerText.TrimEnd(',').Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                    var temp = new List<string>();
                    for (int i = 0; i < datas.Length; i += 2)
                    {
                        temp.Add(ToolUtility.FloatCultureParse(datas[i + 1]).ToString(System.Globalization.CultureInfo.InvariantCulture));
                        temp.Add(ToolUtility.FloatCultureParse(datas[i]).ToString(System.Globalization.CultureInfo.InvariantCulture));
                    }
                    stepTestNode.InnerText = string.Join(hv.ij.cw(), temp.ToArray());
                }
            }
        }

        private XmlNode TransformSignatureSetting(XmlDocument doc)
        {
            doc.SelectSingleNode(hv.ij.hh());
            var newSettingNode = doc.CreateElement(hv.ij.Gd());
            var pressures = new List<float>();
            var nodes = doc.SelectNodes(hv.ij.Gg());
            if (nodes == null)
            {
                return newSettingNode;
            }
            // The pressure unit is copied only from the first matched node, and only if that node
            // has it.
            var attribut = nodes[0].Attributes[hv.ij.EN()];
            if (attribut != null)
            {
                newSettingNode.SetAttribute(hv.ij.EN(), attribut.Value.Trim());
            }

            // Eo and Ep must exist on the first node and on every node in the loop, or reading
            // Value throws.
            attribut = nodes[0].Attributes[hv.ij.Eo()];
            float start = ToolUtility.FloatCultureParse(attribut.Value.Trim());

            attribut = nodes[0].Attributes[hv.ij.Ep()];
            float p = ToolUtility.FloatCultureParse(attribut.Value.Trim());

            foreach (XmlNode node in nodes)
            {
                attribut = node.Attributes[hv.ij.Eo()];
                float start1 = ToolUtility.FloatCultureParse(attribut.Value.Trim());
                attribut = node.Attributes[hv.ij.Ep()];
                float p1 = ToolUtility.FloatCultureParse(attribut.Value.Trim());
                // Distinct Eo and Ep values from all nodes are collected in order of first
                // appearance.
                if (!pressures.Contains(start1))
                {
                    pressures.Add(start1);
                }
                if (!pressures.Contains(p1))
                {
                    pressures.Add(p1);
                }
            }

            // start2 and p2 become the smallest and largest collected pressures.
            float start2 = pressures[0];
            float p2 = pressures[0];

            foreach (float t in pressures)
            {
                if (t < start2)
                {
                    start2 = t;
                }
                if (t > p2)
                {
                    p2 = t;
                }
            }

            // If the first node's Eo is the minimum, Ep becomes the maximum; otherwise Ep becomes
            // the minimum. With values 0, 50 and 100, a first Eo of 0 gives Ep 100, and a first Eo
            // of 100 gives Ep 0.
            if (start == start2)
            {
                p = p2;
            }
            else
            {
                p = start2;
            }

            // The format string comes from hv.ij.bx(); ToString(string) formats with the current
            // culture.
            newSettingNode.SetAttribute(hv.ij.Eo(), start.ToString(hv.ij.bx()));
            newSettingNode.SetAttribute(hv.ij.Ep(), p.ToString(hv.ij.bx()));

            return newSettingNode;
        }

        /// <summary>
        /// hI() maps to CT() and hU() to Ct(); every other element name maps to Cu().
        /// </summary>
        private string TransformTypePortfolio(string name)
        {
            if (name == hv.ij.hI())
            {
                return hv.ij.CT();
            }
            if (name == hv.ij.hU())
            {
                return hv.ij.Ct();
            }
            return hv.ij.Cu();
        }

        /// <summary>
        /// The unit is matched without regard to case, and any unmatched unit gets the 0.005
        /// factor.
        /// </summary>
        private float GetHartPressureUnitFullScale(string pressureUnit)
        {
            float fullScale = 0f;
            if (String.Compare(pressureUnit, hv.ij.cN(), true) == 0)
            {
                fullScale = 0.00034475f;
            }
            else if (String.Compare(pressureUnit, hv.ij.cM(), true) == 0)
            {
                fullScale = 0.034475f;
            }
            else
            {
                fullScale = 0.005f;
            }
            return fullScale;
        }
        #endregion
    }
}
