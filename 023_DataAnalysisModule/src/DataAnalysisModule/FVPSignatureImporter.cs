/*
 * Turns a signature XML document, read from a file or given as text, into one SignatureData record
 * with the user name, file name, creation time, type, validation tag and document XML. For step,
 * hysteresis, ramp and pressure steep ramp signatures, the document is first rewritten in place.
 * The Data element holding one comma-separated Values list is removed and replaced by PressureFlow
 * elements under the root, each with its own Values list. If a rewrite cannot find the nodes it
 * needs, no record is returned for that document; other types pass through without a rewrite.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using SytaNix;
using SytaNix.Signature;
namespace DataAnalysisModule
{
    public class FVPSignatureImporter : BaseSignatureImporter
    {
        public FVPSignatureImporter()
        {
            // Gives the base importer the FVP calculator.
            Calculator = new FVPSignatureCalculator();
        }
        /// <summary>
        /// The whole file is read as one document and the loop runs once, so a continue after a
        /// failed rewrite yields an empty list.
        /// </summary>
        protected override List<SignatureData> TransformFrom(string signatureDataFile)
        {
            string[] xmlDatas = new string[1];
            xmlDatas[0] = System.IO.File.ReadAllText(signatureDataFile);
            List<SignatureData> signatureDatas = new List<SignatureData>();
            string fileName = System.IO.Path.GetFileName(signatureDataFile);
            foreach (string dataXml in xmlDatas)
            {
                SignatureData signatureData = new SignatureData();
                signatureData.UserName = Environment.UserName;
                signatureData.Filename = fileName;
                XmlDocument dataDocument = new XmlDocument();
                // With no resolver, loading the XML fetches no external entities or DTDs.
                dataDocument.XmlResolver = null ;
                dataDocument.LoadXml(dataXml);
                // Creation time is read from the document as loaded, before any rewrite.
                signatureData.CreateTime = SignatureInformationExtractUtil.ExtractTime(dataDocument);
                XmlNode typeNode = dataDocument.SelectSingleNode("/DMGSignature/SignatureType/text()");
                // The type text must match an enum name exactly, including case; it is not
                // trimmed.
                if (typeNode.Value == SignatureType.StepTest.ToString())
                {
                    bool success = BuildStepTestResult(dataDocument);
                    if (!success)
                    {
                        continue;
                    }
                    signatureData.Data = dataDocument.OuterXml;
                }
                else if (typeNode.Value == SignatureType.HysteresisTest.ToString())
                {
                    bool success = BuildHysteresisTestResult(dataDocument);
                    if (!success)
                    {
                        continue;
                    }
                    signatureData.Data = dataDocument.OuterXml;
                }
                else if (typeNode.Value == SignatureType.RampTest.ToString() || typeNode.Value == SignatureType.PressureSteepRampTest.ToString())
                {
                    bool success = BuildRampTestResult(dataDocument);
                    if (!success)
                    {
                        continue;
                    }
                    signatureData.Data = dataDocument.OuterXml;
                }
                else
                {
                    // Types without a rewrite keep the raw file text rather than the re-serialized
                    // document.
                    signatureData.Data = dataXml;
                }
                signatureData.Type = SignatureInformationExtractUtil.ExtractType(dataDocument);
                // Tag becomes empty when Validation has no Tag attribute; without a Validation
                // element the Tag property is not assigned here.
                XmlNode validNode = dataDocument.SelectSingleNode("/DMGSignature/Validation");
                if (validNode != null)
                {
                    XmlAttribute tagAttr = validNode.Attributes["Tag"];
                    signatureData.Tag = tagAttr == null ? string.Empty : tagAttr.Value;
                }
                signatureDatas.Add(signatureData);
            }
            return signatureDatas;
        }
        /// <summary>
        /// Reads the signature document in the content, as the file overload reads a file.
        /// </summary>
        protected override List<SignatureData> TransformFrom(string signatureDataFileName, string signatureContent)
        {
            List<SignatureData> signatureDatas = new List<SignatureData>();
            SignatureData signatureData = new SignatureData();
            signatureData.UserName = Environment.UserName;
            signatureData.Filename = System.IO.Path.GetFileName(signatureDataFileName);
            XmlDocument dataDocument = new XmlDocument();
            dataDocument.XmlResolver = null;
            dataDocument.LoadXml(signatureContent);
            signatureData.CreateTime = SignatureInformationExtractUtil.ExtractTime(dataDocument);
            XmlNode typeNode = dataDocument.SelectSingleNode("/DMGSignature/SignatureType/text()");
            // Starting at true lets types without a rewrite fall through to storing; unlike the
            // file overload, their Data is the re-serialized OuterXml, not the raw content.
            bool success = true;
            if (typeNode.Value == SignatureType.StepTest.ToString())
            {
                success = BuildStepTestResult(dataDocument);
            }
            else if (typeNode.Value == SignatureType.HysteresisTest.ToString())
            {
                success = BuildHysteresisTestResult(dataDocument);
            }
            else if (typeNode.Value == SignatureType.RampTest.ToString() || typeNode.Value == SignatureType.PressureSteepRampTest.ToString())
            {
                success = BuildRampTestResult(dataDocument);
            }
            if (!success)
            {
                return signatureDatas;
            }
            signatureData.Data = dataDocument.OuterXml;
            signatureData.Type = SignatureInformationExtractUtil.ExtractType(dataDocument);
            XmlNode validNode = dataDocument.SelectSingleNode("/DMGSignature/Validation");
            if (validNode != null)
            {
                XmlAttribute tagAttr = validNode.Attributes["Tag"];
                signatureData.Tag = tagAttr == null ? string.Empty : tagAttr.Value;
            }
            signatureDatas.Add(signatureData);
            return signatureDatas;
        }

        /// <summary>
        /// The load type has no place in these documents; the content is read as by the
        /// two-argument overload.
        /// </summary>
        protected override List<SignatureData> TransformFrom(string signatureDataFileName, string signatureContent, string loadType)
        {
            return TransformFrom(signatureDataFileName, signatureContent);
        }

        /// <summary>
        /// Splits step test data into one PressureFlow element per run of equal pressure, with
        /// entries alternating pressure and flow. Example: Values 10,1,10,2,20,3,20,4 gives a first
        /// PressureFlow with Values 10,1,10,2 and no attributes, then one with PressureFrom 10,
        /// PressureTo 20, the StepTest setting attributes and Values 20,3,20,4.
        /// </summary>
        private bool BuildStepTestResult(XmlDocument dataDocument)
        {
            // Both lookups happen before the Data element is removed, so a false return leaves the
            // document untouched.
            XmlNode stepTestNode = dataDocument.SelectSingleNode("/DMGSignature/Setting/StepTest");
            if (stepTestNode == null)
            {
                return false;
            }
            XmlNode dataNode = dataDocument.SelectSingleNode("/DMGSignature/Data/Values");
            if (dataNode == null)
            {
                return false;
            }
            // Empty entries are dropped, so a doubled comma does not shift the pressure/flow
            // pairing.
            string[] values = dataNode.InnerText.Trim().Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            float currentPressure = ToolUtility.FloatCultureParse(values[0].Trim());
            // The grandparent of Values is the DMGSignature root, so the whole Data element is
            // removed and the new PressureFlow elements are appended to the root.
            XmlNode resultsNode = dataNode.ParentNode.ParentNode;
            resultsNode.RemoveChild(dataNode.ParentNode);
            XmlElement pressureFlowNode = dataDocument.CreateElement("PressureFlow");
            XmlElement valuesNode = dataDocument.CreateElement("Values");
            List<string> stepValues = new List<string>();
            // The loop stops at the last full pair; an unpaired trailing entry is ignored.
            for (int i = 0; i < values.Length && i + 1 < values.Length; i += 2)
            {
                string pressureStr = values[i].Trim();
                string flowStr = values[i + 1].Trim();
                float pressure = 0f;
                float flow = 0f;
                ToolUtility.FloatCultureParse(pressureStr, out pressure);
                ToolUtility.FloatCultureParse(flowStr, out flow);
                // Pressures are compared as floats for exact equality; any change, however small,
                // closes the current run.
                if (pressure != currentPressure)
                {
                    // The finished run goes into the current element before a fresh element is
                    // started for the new pressure.
                    valuesNode.InnerText = string.Join(",", stepValues.ToArray());
                    resultsNode.AppendChild(pressureFlowNode);
                    pressureFlowNode.AppendChild(valuesNode);
                    stepValues.Clear();
                    pressureFlowNode = dataDocument.CreateElement("PressureFlow");
                    // PressureFrom is the previous pressure formatted by float.ToString, while
                    // PressureTo keeps the entry's raw text.
                    pressureFlowNode.SetAttribute("PressureFrom", currentPressure.ToString());
                    pressureFlowNode.SetAttribute("PressureTo", pressureStr);
                    // Setting attributes are written after PressureFrom and PressureTo, so a
                    // StepTest attribute of the same name replaces them.
                    foreach (XmlAttribute settingAttr in stepTestNode.Attributes)
                    {
                        pressureFlowNode.SetAttribute(settingAttr.Name, settingAttr.Value);
                    }
                    valuesNode = dataDocument.CreateElement("Values");
                    currentPressure = pressure;
                }
                stepValues.Add(pressureStr);
                stepValues.Add(flowStr);
            }
            // The last run has no later change to close it, so it is flushed here.
            if (stepValues.Count > 0)
            {
                valuesNode.InnerText = string.Join(",", stepValues.ToArray());
                resultsNode.AppendChild(pressureFlowNode);
                pressureFlowNode.AppendChild(valuesNode);
            }
            return true;
        }
        /// <summary>
        /// Splits hysteresis data into two overlapping PressureFlow lists around the middle and
        /// needs no setting element. Example: with 8 entries, the first list takes entries 0 to 4
        /// and the second entries 3 to 7, so both contain entries 3 and 4.
        /// </summary>
        private bool BuildHysteresisTestResult(XmlDocument dataDocument)
        {
            XmlNode dataNode = dataDocument.SelectSingleNode("/DMGSignature/Data/Values");
            if (dataNode == null)
            {
                return false;
            }
            string[] values = dataNode.InnerText.Trim().Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            XmlNode resultsNode = dataNode.ParentNode.ParentNode;
            resultsNode.RemoveChild(dataNode.ParentNode);
            XmlElement pressureFlowNode = dataDocument.CreateElement("PressureFlow");
            XmlElement valuesNode = dataDocument.CreateElement("Values");
            valuesNode.InnerText = string.Join(",", values, 0, values.Length / 2 + 1);
            resultsNode.AppendChild(pressureFlowNode);
            pressureFlowNode.AppendChild(valuesNode);
            pressureFlowNode = dataDocument.CreateElement("PressureFlow");
            valuesNode = dataDocument.CreateElement("Values");
            valuesNode.InnerText = string.Join(",", values, values.Length / 2 - 1, values.Length / 2 + 1);
            resultsNode.AppendChild(pressureFlowNode);
            pressureFlowNode.AppendChild(valuesNode);
            return true;
        }
        /// <summary>
        /// Splits ramp data into two PressureFlow lists at the pair whose second entry is largest
        /// when PressureTo exceeds PressureFrom, or smallest otherwise; that pair ends the first
        /// list.
        /// </summary>
        private bool BuildRampTestResult(XmlDocument dataDocument)
        {
            XmlNode dataNode = dataDocument.SelectSingleNode("/DMGSignature/Data/Values");
            if (dataNode == null)
            {
                return false;
            }
            string[] values = dataNode.InnerText.Trim().Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            XmlNode resultsNode = dataNode.ParentNode.ParentNode;
            resultsNode.RemoveChild(dataNode.ParentNode);
            XmlElement pressureFlowNode = dataDocument.CreateElement("PressureFlow");
            XmlElement valuesNode = dataDocument.CreateElement("Values");
            XmlNode rampTestNode = dataDocument.SelectSingleNode("/DMGSignature/Setting/RampTest");
            float? pressureFrom = XMLExtractUtil.ExtractFloatObjectValue(rampTestNode, "PressureFrom");
            float? pressureTo = XMLExtractUtil.ExtractFloatObjectValue(rampTestNode, "PressureTo");
            // When the RampTest setting lacks either bound, both are taken from the data as entry
            // 1 and entry Length/2+1, for example entries 1 and 5 of 8.
            if (!pressureFrom.HasValue || !pressureTo.HasValue)
            {
                pressureFrom = ToolUtility.FloatCultureParse(values[1]);
                pressureTo = ToolUtility.FloatCultureParse(values[values.Length / 2 + 1]);
            }
            int splitIndex = GetMaxOrMinIndex(pressureFrom.Value, pressureTo.Value, values);
            // The first list ends just after the split pair. Example: 10 entries with the extreme
            // at index 4 give entries 0 to 5 in the first list and 6 to 9 in the second.
            valuesNode.InnerText = string.Join(",", values, 0, splitIndex + 2);
            resultsNode.AppendChild(pressureFlowNode);
            pressureFlowNode.AppendChild(valuesNode);
            pressureFlowNode = dataDocument.CreateElement("PressureFlow");
            valuesNode = dataDocument.CreateElement("Values");
            valuesNode.InnerText = string.Join(",", values, splitIndex + 2, values.Length - splitIndex - 2);
            resultsNode.AppendChild(pressureFlowNode);
            pressureFlowNode.AppendChild(valuesNode);
            return true;
        }
        /// <summary>
        /// Returns the even index of the pair whose second entry is largest when p2 is above p1,
        /// and smallest otherwise. Strict comparisons keep the first pair on ties, and both indexes
        /// start at 0.
        /// </summary>
        private int GetMaxOrMinIndex(float p1, float p2, string[] values)
        {
            bool mode = p2 > p1;
            float maxFlow = -9999999f;
            float minFlow = 9999999f;
            int maxIndex = 0;
            int minIndex = 0;
            for (int i = 0; i < values.Length; i += 2)
            {
                float tempValue = ToolUtility.FloatCultureParse(values[i + 1]);
                ToolUtility.FloatCultureParse(values[i]);
                if (maxFlow < tempValue)
                {
                    maxFlow = tempValue;
                    maxIndex = i;
                }
                if (minFlow > tempValue)
                {
                    minFlow = tempValue;
                    minIndex = i;
                }
            }
            int maxOrMinIndex = 0;
            if (mode)
            {
                maxOrMinIndex = maxIndex;
            }
            else
            {
                maxOrMinIndex = minIndex;
            }
            return maxOrMinIndex;
        }
    }
}
