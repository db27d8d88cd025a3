/*
 * Imports AP signature data into SignatureData records from two formats. Paths containing the DDF
 * extension are read as XML holding many Test elements, including those under a Files element
 * whose inner markup is reparsed. Other files and raw content are first tried as XML with one Test
 * element. When loading or conversion throws, the content is treated as fixed-width text instead.
 * GetSingsList cuts the text at $ markers into five-section entries. TransformSignaturesTo then
 * builds each entry into a Test document from a template, reading settings by column and points
 * through GetTestPoints or AttachSensorValues.
 */
using System;
using System.IO;
using System.Xml;
using System.Collections.Generic;
using System.Globalization;
using SytaNix;
using SytaNix.Signature;

namespace DataAnalysisModule
{
    public class SVI2APSignatureImporter : BaseSignatureImporter
    {
        public SVI2APSignatureImporter()
        {
            this.Calculator = new SVI2APSignatureCalculator();
        }
        
        protected override List<SignatureData> TransformFrom(string signatureDataFile)
        {
            // The DDF extension text may appear anywhere in the path, not only at its end, to
            // select the multi-test branch.
            if (signatureDataFile.IndexOf(ConstValue.EXT_DDF) >= 0)
            {
                return this.TransformFromDDF(signatureDataFile);
            }
            else
            {
                string name = Path.GetFileName(signatureDataFile);
                string txtContent = File.ReadAllText(signatureDataFile);
                return this.TransformFrom(name, txtContent);
            }
        }

        /// <summary>
        /// Template for text-format entries: TransformSignaturesTo fills the Header attributes and
        /// appends Points and result elements to GeneralResults. The _WITH_ATTR form adds the guid
        /// attribute that the loadType overload writes.
        /// </summary>
        private const string AP_SIG_INITIAL_TEXT = "<?xml version='1.0'?><Test type=''><Header date ='' started='' deviceId='' time_t='' deviceTag=''/><GeneralResults /></Test>";
        private const string AP_SIG_INITIAL_TEXT_WITH_ATTR = "<?xml version='1.0'?><Test type='' guid=''><Header date ='' started='' deviceId='' time_t='' deviceTag=''/><GeneralResults /></Test>";

        protected override List<SignatureData> TransformFrom(string signatureDataFileName, string signatureContent)
        {
            bool isSvi3 = false;
            List<SignatureData> signatureList = new List<SignatureData>();
            // Any exception in this block falls through to the text path, whose result replaces
            // the list. That covers malformed XML and failures in TransformFromOne, such as a
            // missing Test node, Header or time_t.
            try
            {
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.XmlResolver = null;
                xmlDoc.LoadXml(signatureContent);
                if (xmlDoc.DocumentElement != null)
                {
                    // Only the first Test element is imported from a single file; DDF files go
                    // through TransformFromDDF, which takes all of them.
                    XmlNode node = xmlDoc.SelectSingleNode("//Test");
                    Dictionary<string, string> dic = new Dictionary<string, string>();
                    this.TransformFromOne(node, signatureDataFileName, dic, signatureList);
                }
                else
                {
                    //不是xml格式的文件，则作为旧的GRAPH文件处理
                    isSvi3 = true;
                }
            }
            catch
            {
                isSvi3 = true;
            }

            if (isSvi3)
            {
                // Fixed-width header: columns 0–7 go on as deviceIdString and select the layout in
                // GetSingsList and ExtractSignatureSettings. Columns 16–23 are the tag, and 24–31
                // become the record's DeviceID and Header deviceId. Content shorter than 32
                // characters throws here, outside the try block.
                string deviceIdString = signatureContent.Substring(0, 8).Trim();
                string tagString = signatureContent.Substring(16, 8).Trim();
                string typeString = signatureContent.Substring(24, 8).Trim();
                List<SignatureEntry> contents = this.GetSingsList(signatureContent, signatureDataFileName, deviceIdString);
                signatureList = this.TransformSignaturesTo(contents, typeString, deviceIdString, tagString, signatureDataFileName);
            }

            return signatureList;
        }

        /// <summary>
        /// Mirrors the two-argument overload; loadType reaches only entries built on the text path,
        /// as the guid attribute of their Test element.
        /// </summary>
        protected override List<SignatureData> TransformFrom(string signatureDataFileName, string signatureContent, string loadType)
        {
            bool isSvi3 = false;
            List<SignatureData> signatureList = new List<SignatureData>();
            try
            {
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.XmlResolver = null;
                xmlDoc.LoadXml(signatureContent);
                if (xmlDoc.DocumentElement != null)
                {
                    XmlNode node = xmlDoc.SelectSingleNode("//Test");
                    Dictionary<string, string> dic = new Dictionary<string, string>();
                    this.TransformFromOne(node, signatureDataFileName, dic, signatureList);
                }
                else
                {
                    //不是xml格式的文件，则作为旧的GRAPH文件处理
                    isSvi3 = true;
                }
            }
            catch
            {
                isSvi3 = true;
            }

            if (isSvi3)
            {
                string deviceIdString = signatureContent.Substring(0, 8).Trim();
                string tagString = signatureContent.Substring(16, 8).Trim();
                string typeString = signatureContent.Substring(24, 8).Trim();
                List<SignatureEntry> contents = this.GetSingsList(signatureContent, signatureDataFileName, deviceIdString);
                signatureList = this.TransformSignaturesTo(contents, typeString, deviceIdString, tagString, signatureDataFileName, loadType);
            }

            return signatureList;
        }

        /// <summary>
        /// Reads the whole file as XML. Unlike the content overloads, a load failure here is not
        /// caught and has no text fallback.
        /// </summary>
        protected List<SignatureData> TransformFromDDF(string signatureDataFile)
        {
            List<SignatureData> signatureList = new List<SignatureData>();

            string name = Path.GetFileName(signatureDataFile);
            string txtContent = File.ReadAllText(signatureDataFile);

            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            xmlDoc.LoadXml(txtContent);
            // One dictionary serves both passes, so a test found both at top level and under Files
            // with the same type and creation time is kept once.
            XmlNodeList nodeList = xmlDoc.SelectNodes("//Test");
            Dictionary<string, string> dic = new Dictionary<string, string>();
            if (nodeList != null)
            {
                foreach (XmlNode node in nodeList)
                {
                    this.TransformFromOne(node, name, dic, signatureList);
                }
            }

            // The inner markup of Files is passed through ToolUtility.EncodeStringToXmlString and
            // parsed as a second document, whose Test elements are imported the same way.
            XmlNode root = xmlDoc.SelectSingleNode("//Files");
            if (root != null)
            {
                string caseXml = ToolUtility.EncodeStringToXmlString(root.InnerXml);
                XmlDocument xmlDoc1 = new XmlDocument();
                xmlDoc1.XmlResolver = null;
                xmlDoc1.LoadXml(caseXml);
                XmlNodeList nodeList1 = xmlDoc1.SelectNodes("//Test");
                if (nodeList1 != null)
                {
                    foreach (XmlNode node in nodeList1)
                    {
                        this.TransformFromOne(node, name, dic, signatureList);
                    }
                }
            }

            return signatureList;
        }

        /// <summary>
        /// Appends one record for a Test node unless dic already holds its type and creation time.
        /// The type attribute, Header child, deviceId and time_t are required and throw when
        /// absent. deviceTag, userName and SerialNumber default to an empty string, and
        /// taskExecutionUID is parsed only when not blank.
        /// </summary>
        private void TransformFromOne(XmlNode node, string signatureDataFileName, Dictionary<string, string> dic, List<SignatureData> signatureList)
        {
            SignatureData data = new SignatureData();
            data.Type = node.Attributes["type"].Value;
            data.Filename = signatureDataFileName;
            XmlNode headerNode = node.SelectSingleNode("Header");
            data.ManufacturerID = "17";
            data.DeviceID = headerNode.Attributes["deviceId"].Value;
            XmlAttribute tagNode = headerNode.Attributes["deviceTag"];
            data.Tag = tagNode == null ? string.Empty : tagNode.Value;
            tagNode = headerNode.Attributes["taskExecutionUID"];
            string temp = tagNode == null ? string.Empty : tagNode.Value;
            if (!string.IsNullOrWhiteSpace(temp))
            {
                // long.Parse throws on a value that is not blank but not numeric.
                data.SequencerTaskExecutionID = long.Parse(temp);
            }

            tagNode = headerNode.Attributes["userName"];
            data.UserName = tagNode == null ? string.Empty : tagNode.Value;

            // time_t is trimmed and parsed as a long; a non-numeric value throws FormatException.
            long time = long.Parse(headerNode.Attributes["time_t"].Value.Trim());
            data.CreateTime = ConversionUtil.ConvertFromTime(time);
            // The key joins the type with CreateTime formatted by the current culture. Two
            // StepTest nodes that convert to the same time therefore share a key, and the later
            // one is dropped. Only the keys are read; the stored tag is not.
            if (dic.ContainsKey(data.Type + data.CreateTime))
            {
                return;
            }
            else
            {
                dic.Add(data.Type + data.CreateTime, data.Tag);
            }

            tagNode = headerNode.Attributes["SerialNumber"];
            data.SerialNumber = tagNode == null ? string.Empty : tagNode.Value;
            // Data keeps the Test element's own markup unchanged.
            data.Data = node.OuterXml;
            signatureList.Add(data);
        }

        /// <summary>
        /// Builds one XML test per text entry from the template, filling its attributes.
        /// </summary>
        private List<SignatureData> TransformSignaturesTo(List<SignatureEntry> contents, string typeString, string deviceIdString, string tagString, string signatureDataFileName)
        {
            List<SignatureData> signatureList = new List<SignatureData>();
            foreach (SignatureEntry content in contents)
            {
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.XmlResolver = null;
                xmlDoc.LoadXml(AP_SIG_INITIAL_TEXT);

                // The first eight characters of the entry's first section give the test type; the
                // AP and SVI2 type tags both map to the extended signature test.
                string type = content.data[0].Substring(0, 8).Trim().ToUpper();
                if (type == ConstValue.TAG_SIGNATURE_TYPE_AP || type == ConstValue.SIGNATURE_TYPE_SVI2)
                {
                    type = SignatureTestType.EXTENDED_SIGNATURE_TEST;
                }

                xmlDoc.SelectSingleNode("//Test/@type").Value = type;
                xmlDoc.SelectSingleNode("//Header/@date").Value = content.timestamp.ToString(ConstValue.DATE_TIME_FORMAT);
                xmlDoc.SelectSingleNode("//Header/@started").Value = content.timestamp.ToString(ConstValue.TIME3_FORMAT);
                XmlNode timeNode = xmlDoc.SelectSingleNode("//Header/@time_t");
                // time_t treats the parsed timestamp as local time and converts it to UTC, while
                // date and started are written from the value as parsed.
                long time = ConversionUtil.ConvertFromDateTime(content.timestamp.ToUniversalTime());
                timeNode.Value = time.ToString();
                // The Header deviceId and the record's DeviceID receive typeString (columns
                // 24–31), not deviceIdString.
                xmlDoc.SelectSingleNode("//Header/@deviceId").Value = typeString;
                xmlDoc.SelectSingleNode("//Header/@deviceTag").Value = tagString;

                XmlNode generalNode = xmlDoc.SelectSingleNode("//GeneralResults");
                // Points must be appended before UpdateSignatureStartPoints runs, because that
                // method finds it by XPath.
                XmlElement points = this.ExtractSignatureSettings(xmlDoc, content.data[0], type, deviceIdString);
                generalNode.AppendChild(points);
                // Standard signatures get TestPoint elements. Every other type gets range
                // attributes (only for extended signatures on SIGNATURE_196) and two Communication
                // lists.
                if (type == StandardSignature)
                {
                    this.GetTestPoints(content, xmlDoc);
                }
                else
                {
                    this.UpdateSignatureStartPoints(content, xmlDoc, deviceIdString, type);
                    this.AttachSensorValues(content, xmlDoc);
                }

                SignatureData data = new SignatureData();
                data.UserName = Environment.UserName;
                // The document's InnerXml, XML declaration included, becomes Data. Type is read
                // back from the built document rather than from the local type variable.
                data.Data = xmlDoc.InnerXml;
                data.Filename = signatureDataFileName;
                data.DeviceID = typeString;
                data.Tag = tagString;
                data.CreateTime = content.timestamp;
                data.Type = SignatureInformationExtractUtil.ExtractType(xmlDoc);
                signatureList.Add(data);
            }

            return signatureList;
        }

        /// <summary>
        /// Same as the five-argument overload, except the template carries a guid attribute that
        /// receives loadType.
        /// </summary>
        private List<SignatureData> TransformSignaturesTo(List<SignatureEntry> contents, string typeString, string deviceIdString, string tagString, string signatureDataFileName, string loadType)
        {
            List<SignatureData> signatureList = new List<SignatureData>();
            foreach (SignatureEntry content in contents)
            {
                XmlDocument xmlDoc = new XmlDocument();

                xmlDoc.XmlResolver = null;
                xmlDoc.LoadXml(AP_SIG_INITIAL_TEXT_WITH_ATTR);

                string type = content.data[0].Substring(0, 8).Trim().ToUpper();
                if (type == ConstValue.TAG_SIGNATURE_TYPE_AP || type == ConstValue.SIGNATURE_TYPE_SVI2)
                {
                    type = SignatureTestType.EXTENDED_SIGNATURE_TEST;
                }

                xmlDoc.SelectSingleNode("//Test/@type").Value = type;
                xmlDoc.SelectSingleNode("//Test/@guid").Value = loadType;
                xmlDoc.SelectSingleNode("//Header/@date").Value = content.timestamp.ToString(ConstValue.DATE_TIME_FORMAT);
                xmlDoc.SelectSingleNode("//Header/@started").Value = content.timestamp.ToString(ConstValue.TIME3_FORMAT);
                XmlNode timeNode = xmlDoc.SelectSingleNode("//Header/@time_t");
                long time = ConversionUtil.ConvertFromDateTime(content.timestamp.ToUniversalTime());
                timeNode.Value = time.ToString();
                xmlDoc.SelectSingleNode("//Header/@deviceId").Value = typeString;
                xmlDoc.SelectSingleNode("//Header/@deviceTag").Value = tagString;

                XmlNode generalNode = xmlDoc.SelectSingleNode("//GeneralResults");
                XmlElement points = this.ExtractSignatureSettings(xmlDoc, content.data[0], type, deviceIdString);
                generalNode.AppendChild(points);
                if (type == StandardSignature)
                {
                    this.GetTestPoints(content, xmlDoc);
                }
                else
                {
                    this.UpdateSignatureStartPoints(content, xmlDoc, deviceIdString, type);
                    this.AttachSensorValues(content, xmlDoc);
                }

                SignatureData data = new SignatureData();
                data.UserName = Environment.UserName;
                data.Data = xmlDoc.InnerXml;
                data.Filename = signatureDataFileName;
                data.DeviceID = typeString;
                data.Tag = tagString;
                data.CreateTime = content.timestamp;
                data.Type = SignatureInformationExtractUtil.ExtractType(xmlDoc);
                signatureList.Add(data);
            }

            return signatureList;
        }

        /// <summary>
        /// Builds the Points element from fixed columns of the first section; for devices other
        /// than SIGNATURE_196 it stays empty. Otherwise common columns give appVersion (26–34),
        /// isFloatUnit (45–54), the HART unit (55–64) and the pressure type (65–74), and
        /// type-specific columns follow. A line too short for the columns its type needs throws
        /// ArgumentOutOfRangeException from Substring.
        /// </summary>
        protected virtual XmlElement ExtractSignatureSettings(XmlDocument doc, string content, string signatureType, string deviceType)
        {
            XmlElement points = doc.CreateElement("Points");

            if (deviceType != ConstValue.SIGNATURE_196)
            {
                return points;
            }

            points.SetAttribute("appVersion", content.Substring(26, 9).Trim());
            points.SetAttribute("isFloatUnit", content.Substring(45, 10).Trim());
            // The unit code becomes a unit system through GetHartPressureUnit, and the pressure
            // type is inverted by Revert.
            points.SetAttribute("hartPrimaryUnit", this.GetHartPressureUnit(content.Substring(55, 10).Trim()));
            points.SetAttribute("pressureType", this.Revert(content.Substring(65, 10).Trim()));
            // Standard signatures read through column 122, so their first section must be at least
            // 123 characters long.
            if (signatureType == StandardSignature)
            {
                points.SetAttribute("primaryUnit", content.Substring(75, 10).Trim());
                points.SetAttribute("currentUnit", content.Substring(85, 10).Trim());
                points.SetAttribute("pressureLowLimit", content.Substring(95, 10).Trim());
                points.SetAttribute("pressureHighLimit", content.Substring(105, 10).Trim());
                points.SetAttribute("secondaryUnit", content.Substring(115, 8).Trim());
            }
            else if (signatureType == ConstValue.DATA_TYPE_RAMP_TEST)
            {
                points.SetAttribute("primaryUnit", content.Substring(75, 10).Trim());
                points.SetAttribute("currentUnit", content.Substring(85, 10).Trim());
                points.SetAttribute("rampTypeName", SignatureRampType.Gradual);
                points.SetAttribute("rampRange", content.Substring(95, 8).Trim());
            }
            else if (signatureType == ConstValue.STEP_TEST)
            {
                points.SetAttribute("primaryUnit", content.Substring(75, 10).Trim());
                points.SetAttribute("currentUnit", content.Substring(85, 8).Trim());
                // When columns 42–44 hold non-blank text, the range is only the seven characters
                // 35–41, so that text is not merged into it. Otherwise all ten characters 35–44
                // are taken.
                if (content.Substring(42, 3).Trim().Length > 0)
                {
                    points.SetAttribute("stepTestRange", content.Substring(35, 7).Trim());
                }
                else
                {
                    points.SetAttribute("stepTestRange", content.Substring(35, 10).Trim());
                }
            }
            else//PFC
            {
                // Reached by every type not matched above, the extended signature test included.
                points.SetAttribute("stepTestRange", content.Substring(35, 10).Trim());
            }
            return points;
        }

        /// <summary>
        /// Adds primary, secondary and current range attributes to the Points element that
        /// ExtractSignatureSettings appended. This happens only for extended signatures from
        /// SIGNATURE_196 devices whose first section runs past column 115.
        /// </summary>
        private void UpdateSignatureStartPoints(SignatureEntry content, XmlDocument xmlDoc, string deviceType, string singnatureType)
        {
            XmlElement points = xmlDoc.SelectSingleNode("//Points") as XmlElement;
            if (deviceType == ConstValue.SIGNATURE_196 && singnatureType == SignatureTestType.EXTENDED_SIGNATURE_TEST)
            {
                if (content.data[0].Length > 115)
                {
                    points.SetAttribute("primaryUpperRange", content.data[0].Substring(75, 10).Trim());
                    points.SetAttribute("primaryLowerRange", content.data[0].Substring(85, 10).Trim());
                    points.SetAttribute("secondaryUpperRange", content.data[0].Substring(95, 10).Trim());
                    points.SetAttribute("secondaryLowerRange", content.data[0].Substring(105, 10).Trim());
                    points.SetAttribute("currentRange", content.data[0].Substring(115, 8).Trim());
                }
            }
        }

        /// <summary>
        /// Interleaves the whitespace-separated tokens of sections 1 and 2 into one comma list, and
        /// those of sections 3 and 4 into another. Each list goes under its own
        /// Instrument/Communication element in GeneralResults. For example, sections "1.0 2.0" and
        /// "5 6" give "1.0,5,2.0,6". The count comes from the first section of each pair, so the
        /// second must have at least as many tokens or indexing throws.
        /// </summary>
        private void AttachSensorValues(SignatureEntry content, XmlDocument xmlDoc)
        {
            string[] sensorValue = content.data[1].Split(new char[] { ' ', ' ', ' ', ' ', ' ' }, StringSplitOptions.RemoveEmptyEntries);
            string[] sendValue = content.data[2].Split(new char[] { ' ', ' ', ' ', ' ', ' ' }, StringSplitOptions.RemoveEmptyEntries);
            List<string> command = new List<string>();
            for (int i = 0; i < sensorValue.Length; i++)
            {
                if (!sensorValue[i].Trim().Equals(string.Empty))
                {
                    command.Add(sensorValue[i].Trim());
                }

                if (!sendValue[i].Trim().Equals(string.Empty))
                {
                    command.Add(sendValue[i].Trim());
                }
            }

            string[] sensorOtherValue = content.data[3].Split(new char[] { ' ', ' ', ' ', ' ', ' ' }, StringSplitOptions.RemoveEmptyEntries);
            string[] sendOhterValue = content.data[4].Split(new char[] { ' ', ' ', ' ', ' ', ' ' }, StringSplitOptions.RemoveEmptyEntries);
            List<string> otherCommand = new List<string>();
            for (int i = 0; i < sensorOtherValue.Length; i++)
            {
                if (!sensorOtherValue[i].Trim().Equals(string.Empty))
                {
                    otherCommand.Add(sensorOtherValue[i].Trim());
                }

                if (!sendOhterValue[i].Trim().Equals(string.Empty))
                {
                    otherCommand.Add(sendOhterValue[i].Trim());
                }
            }

            XmlNode generalNode = xmlDoc.SelectSingleNode("//GeneralResults");

            XmlElement instrument = xmlDoc.CreateElement("Instrument");
            XmlElement devCom = xmlDoc.CreateElement("Communication");
            devCom.InnerText = string.Join(",", command.ToArray());
            // The first Instrument holds the list from sections 1 and 2, and the second the list
            // from sections 3 and 4, in that order.
            generalNode.AppendChild(instrument);
            instrument.AppendChild(devCom);

            instrument = xmlDoc.CreateElement("Instrument");
            devCom = xmlDoc.CreateElement("Communication");
            devCom.InnerText = string.Join(",", otherCommand.ToArray());
            generalNode.AppendChild(instrument);
            instrument.AppendChild(devCom);
        }

        /// <summary>
        /// Splits standard-signature data into TestPoint elements. Each point takes step token
        /// pairs from sections 1 and 2 into Instrument, and four pairs from sections 3 and 4 into
        /// Checkout. Its primaryStartPoint and primaryStopPoint are the first and third section-4
        /// tokens of its group.
        /// </summary>
        private void GetTestPoints(SignatureEntry content, XmlDocument xmlDoc)
        {
            string[] sensorValue = content.data[1].Split(new char[] { ' ', ' ', ' ', ' ', ' ' }, StringSplitOptions.RemoveEmptyEntries);
            string[] sendValue = content.data[2].Split(new char[] { ' ', ' ', ' ', ' ', ' ' }, StringSplitOptions.RemoveEmptyEntries);
            string[] sensorOtherValue = content.data[3].Split(new char[] { ' ', ' ', ' ', ' ', ' ' }, StringSplitOptions.RemoveEmptyEntries);
            string[] sendOhterValue = content.data[4].Split(new char[] { ' ', ' ', ' ', ' ', ' ' }, StringSplitOptions.RemoveEmptyEntries);
            int length = sensorValue.Length;
            // step spreads section 1 over one point per four section-3 tokens, using integer
            // division. For example, 40 section-1 tokens and 16 section-3 tokens give step =
            // 40*4/16 = 10, so four points of ten pairs each. An empty section 3 throws
            // DivideByZeroException.
            int step = length * 4 / sensorOtherValue.Length;

            XmlNode generalNode = xmlDoc.SelectSingleNode("//GeneralResults");
            int stepT = 0;
            int stepO = 0;
            // The loop stops once fewer than step tokens remain, so a leftover shorter than step
            // is not emitted.
            while (stepT < length && (stepT + step) <= length)
            {
                string start = sendOhterValue[stepO];
                // For the second point stepO is 4, so start is sendOhterValue[4] and stop is
                // sendOhterValue[6].
                string current = sendOhterValue[stepO + 2];
                XmlElement testPoint = xmlDoc.CreateElement("TestPoint");
                XmlElement instrument = xmlDoc.CreateElement("Instrument");
                XmlElement checkout = xmlDoc.CreateElement("Checkout");

                testPoint.SetAttribute("primaryStartPoint", start.Trim());
                testPoint.SetAttribute("primaryStopPoint", current.Trim());
                testPoint.SetAttribute("Status", "0");
                List<string> temp = new List<string>();
                for (int i = 0; i < step; i++)
                {
                    int srcIndex = stepT + i;
                    ToolUtility.FloatCultureParse(sensorValue[srcIndex]);
                    temp.Add(sensorValue[srcIndex].Trim());
                    temp.Add(sendValue[srcIndex].Trim());
                }

                List<string> tempOther = new List<string>();
                for (int i = 0; i < 4; i++)
                {
                    int srcIndex = stepO + i;
                    ToolUtility.FloatCultureParse(sensorOtherValue[srcIndex]);
                    tempOther.Add(sensorOtherValue[srcIndex].Trim());
                    tempOther.Add(sendOhterValue[srcIndex].Trim());
                }

                stepT = stepT + step;
                stepO = stepO + 4;
                instrument.InnerText = string.Join(",", temp.ToArray());
                checkout.InnerText = string.Join(",", tempOther.ToArray());
                generalNode.AppendChild(testPoint);
                testPoint.AppendChild(instrument);
                testPoint.AppendChild(checkout);
            }
        }

        /// <summary>
        /// Cuts text content into SignatureEntry records. After CRLF is normalised, the content is
        /// split at $ markers and empty pieces are dropped. Piece 0 is the file header, and each
        /// run of five following pieces forms one entry whose first piece supplies the type and
        /// timestamp. The entry count is pieces / 5 with integer division, so 11 pieces give two
        /// entries: pieces 1–5 and 6–10.
        /// </summary>
        private List<SignatureEntry> GetSingsList(string content, string name, string deviceID)
        {
            content = content.Replace("\r\n", "\n");
            List<SignatureEntry> contents = new List<SignatureEntry>();
            string[] str;
            // The $$$ marker is listed as a separator only when the content contains it. Longer
            // markers come first in each list, so each marker is cut as one separator.
            if (content.IndexOf("$$$") >= 0)
            {
                str = content.Split(new string[] { "$$$", "$$", "$" }, StringSplitOptions.RemoveEmptyEntries);
            }
            else
            {
                str = content.Split(new string[] { "$$", "$" }, StringSplitOptions.RemoveEmptyEntries);
            }

            for (int i = 0; i < str.Length / 5; i++)
            {
                SignatureEntry entry = new SignatureEntry();
                entry.filename = name;
                // The type is the first eight characters of the entry's first piece, and the same
                // piece is stored as data[0].
                entry.type = str[i * 5 + 1].Substring(0, 8).Trim();
                entry.timestamp = GetTime(str[i * 5 + 1], deviceID);
                entry.data = new string[5];
                for (int j = 0; j < entry.data.Length; j++)
                {
                    entry.data[j] = str[i * 5 + j + 1];
                }

                contents.Add(entry);
            }

            return contents;
        }

        /// <summary>
        /// Reads 16 characters of the first piece as a date and time in invariant-culture format.
        /// It starts at column 9 for SIGNATURE_196 devices and at column 11 for others. A value
        /// that does not parse throws FormatException.
        /// </summary>
        private DateTime GetTime(string time, string deviceID)
        {
            DateTime timestamp = DateTime.Now;
            if (deviceID == ConstValue.SIGNATURE_196)
            {
                timestamp = DateTime.Parse(time.Substring(9, 16), CultureInfo.InvariantCulture.DateTimeFormat);
            }
            else
            {
                timestamp = DateTime.Parse(time.Substring(11, 16), CultureInfo.InvariantCulture.DateTimeFormat);
            }

            return timestamp;
        }

        /// <summary>
        /// HART unit codes map to unit systems: inch H2O to English, mm H2O to metric, and any
        /// other code, blank included, to SI.
        /// </summary>
        protected string GetHartPressureUnit(string unitCode)
        {
            if (unitCode == ConstValue.UNIT_INCH_H2O)
            {
                return ConstValue.ENGLISH_UNIT;
            }
            else if (unitCode == ConstValue.UNIT_MM_H2O)
            {
                return ConstValue.METRIC_UNIT;
            }

            return ConstValue.SI_UNIT;
        }

        /// <summary>
        /// Inverts the pressure type: DOUBLE_ACTING becomes SINGLE_ACTING, and any other value,
        /// blank included, becomes DOUBLE_ACTING.
        /// </summary>
        protected string Revert(string isDouble)
        {
            if (isDouble == ConstValue.DOUBLE_ACTING)
            {
                return ConstValue.SINGLE_ACTING;
            }
            else
            {
                return ConstValue.DOUBLE_ACTING;
            }
        }
    }
}
